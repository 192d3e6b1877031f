/*
 * A plain data holder for one match type: an integer ID, a display name and two integer flags,
 * each behind a property with no checks. DataRightCtrl compares these objects by reference, so two
 * instances with equal IDs still count as different match types.
 */
using System.Data;

namespace LANDANEX.CA.Model.Rule
{
    /// <summary>
    /// 匹配类型
    /// </summary>
    public class RUMatchType
    {
        private int matchTypeID;
        /// <summary>
        /// 匹配类型的ID
        /// </summary>
        public int MatchTypeID
        {
            get { return matchTypeID; }
            set { matchTypeID = value; }
        }

        private string matchTypeName;
        /// <summary>
        /// 匹配类型的名称
        /// </summary>
        public string MatchTypeName
        {
            get { return matchTypeName; }
            set { matchTypeName = value; }
        }

        /// <summary>
        /// The setter stores any integer, not only 0 or 1.
        /// </summary>
        private int isEnum;
        /// <summary>
        /// 是否值集类型：0不是，1是
        /// </summary>
        public int IsEnum
        {
            get { return isEnum; }
            set { isEnum = value; }
        }

        private int matchTypeAppScope;
        /// <summary>
        /// 匹配类型应用范围：1值-输入范围，2：值集
        /// </summary>
        public int MatchTypeAppScope
        {
            get { return matchTypeAppScope; }
            set { matchTypeAppScope = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RUMatchType()
        {
            
        }
    }
}
