/*
 * Holds one user's accrual-basis application right for an accounting system type, with the
 * function permissions that belong to it kept in AccFunction. The constructor pre-creates an empty
 * AccFunction list, so callers can add CAAccFunc items directly.
 */
using System.Collections.Generic;

namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 【权责发生制应用权限】类
    /// </summary>
    public class CAAccRight
    {
        #region 变量
        private int accRightID;          //权责发生制应用权限ID
        private int acctSysTypeID;       //账务系统类型ID
        private int userID;              //用户ID
        private int managerID;           //管理员ID
        /// <summary>
        /// Stored as a string, like CAAccFunc.CreateDate, with no format enforced.
        /// </summary>
        private string createDate;       //创建日期
        private List<CAAccFunc> accFunction;     //功能权限
        #endregion

        #region 属性
        /// <summary>
        /// 权责发生制应用权限ID
        /// </summary>
        public int AccRightID
        {
            get { return accRightID; }
            set { accRightID = value; }
        }
        /// <summary>
        /// 账务系统类型ID
        /// </summary>
        public int AcctID
        {
            // The AcctID property reads and writes the acctSysTypeID field; the two names refer to
            // the same value.
            get { return acctSysTypeID; }
            set { acctSysTypeID = value; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        /// <summary>
        /// 管理员ID
        /// </summary>
        public int ManagerID
        {
            get { return managerID; }
            set { managerID = value; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }
        /// <summary>
        /// 功能权限
        /// </summary>
        public List<CAAccFunc> AccFunction
        {
            get { return accFunction; }
            set { accFunction = value; }
        }
        #endregion

        #region 构造函数
        public CAAccRight()
        {
            // The list starts empty rather than null; assigning null through the setter undoes
            // this.
            this.accFunction = new List<CAAccFunc>();
        }
        #endregion

    }
}
