/*
 * Holds one coefficient of configurable data rights: its own ID, the scope item it applies to and
 * its integer value. It is a plain property bag with no checks, so every field starts at 0.
 */
namespace LANDANEX.CA.Model.Rule
{
    /// <summary>
    /// 【可配置数据权限系数】类
    /// </summary>
    public class RUBaseValue
    {
        #region 变量
        private int baseValueID;        //系数ID
        private int scopeItemID;        //作用范围项目ID
        private int baseValue;          //系数值
        #endregion

        #region 属性
        /// <summary>
        /// 系数ID
        /// </summary>
        public int BaseValueID
        {
            get { return baseValueID; }
            set { baseValueID = value; }
        }
        /// <summary>
        /// 作用范围项目ID
        /// </summary>
        public int ScopeItemID
        {
            get { return scopeItemID; }
            set { scopeItemID = value; }
        }
        /// <summary>
        /// 系数值
        /// </summary>
        public int BaseValue
        {
            get { return baseValue; }
            set { baseValue = value; }
        }
        #endregion
    }
}
