/*
 * Holds one function permission in the accrual-basis application rights model: the menu it applies
 * to, its owning right and manager, and the business operation rights and data right attached to
 * it. The constructor fills OperRight with an empty list and DataRight with a new CADataRight. A
 * freshly built object can therefore be read without null checks until a setter assigns null.
 */
using System.Collections.Generic;

namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 【权责发生制应用功能权限】类
    /// 已经将表【CA_ACC_FUNC】和【CA_ACC_OPER_RIGHT】合并为一个类
    /// </summary>
    public class CAAccFunc
    {
        #region 变量
        private int acFuncID;               //权责发生制应用功能权限ID
        private int accRightID;             //权责发生制应用权限ID
        private int menuID;                 //菜单ID
        private int managerID;              //管理员ID
        /// <summary>
        /// The creation date is kept as a string, so this class enforces no date format or range.
        /// </summary>
        private string createDate;          //创建日期
        private List<CAOperRight> operRight;//业务操作权限
        private CADataRight dataRight;      //数据权限
        #endregion

        #region 属性
        /// <summary>
        /// 权责发生制应用功能权限ID
        /// </summary>
        public int ACFuncID
        {
            get { return acFuncID; }
            set { acFuncID = value; }
        }
        /// <summary>
        /// 权责发生制应用权限ID
        /// </summary>
        public int AccRightID
        {
            get { return accRightID; }
            set { accRightID = value; }
        }
        /// <summary>
        /// 菜单ID
        /// </summary>
        public int MenuID
        {
            get { return menuID; }
            set { menuID = value; }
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
        /// 业务操作权限
        /// </summary>
        public List<CAOperRight> OperRight
        {
            get { return operRight; }
            set { operRight = value; }
        }
        /// <summary>
        /// 数据权限
        /// </summary>
        public CADataRight DataRight
        {
            get { return dataRight; }
            set { dataRight = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Creating the child objects here lets code add operation rights straight to OperRight
        /// without first assigning a list.
        /// </summary>
        public CAAccFunc()
        {
            this.operRight = new List<CAOperRight>();
            this.dataRight = new CADataRight();
        }
        #endregion

    }
}
