/*
 * Holds one account data-right record. It links an account function (AcFuncID) to a data-scope
 * rule (ScopeRuleID), along with the manager who created it and when. It only stores values and
 * applies no checks of its own.
 */
namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 账务数据权限
    /// 账务权限范围是存放于规则模块, 在创建账务数据权限时需要进行必要的判断.
    /// </summary>
    public class CADataRight
    {
        private int dataRightID;
        private int acFuncID;
        /// <summary>
        /// Refers to a scope rule held in the rule module. Nothing here checks that the rule
        /// exists.
        /// </summary>
        private int scopeRuleID;
        private int managerID;
        /// <summary>
        /// The creation time is held as a string, so its format is whatever the caller or the data
        /// layer supplies.
        /// </summary>
        private string createDate;
        /// <summary>
        /// 数据权限ID
        /// </summary>
        public int DataRightID
        {
            get
            {
                return dataRightID;
            }
            set
            {
                dataRightID = value;
            }
        }
        /// <summary>
        /// 账务功能ID
        /// </summary>
        public int AcFuncID
        {
            get
            {
                return acFuncID;
            }
            set
            {
                acFuncID = value;
            }
        }
        /// <summary>
        /// 数据权限范围ID
        /// </summary>
        public int ScopeRuleID 
        {
            get { return scopeRuleID; }
            set { scopeRuleID = value; }
        }
        /// <summary>
        /// 管理人ID
        /// </summary>
        public int ManagerID
        {
            get
            {
                return managerID;
            }
            set
            {
                managerID = value;
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDate
        {
            get
            {
                return createDate;
            }
            set
            {
                createDate = value;
            }
        }

        public CADataRight()
        {
        }
    }
}
