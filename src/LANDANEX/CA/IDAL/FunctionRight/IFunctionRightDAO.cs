using System.Collections.Generic;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.DTO;
using System.Data;

namespace LANDANEX.CA.IDAL.FunctionRight
{
    /// <summary>
    /// 用户功能权限设置接口
    /// </summary>
    interface IFunctionRightDAO
    {
        #region 新增修改删除

        /// <summary>
        /// 增加用户功能权限
        /// </summary>
        /// <param name="userRight">CAUser</param>
        void InsertUserFunctionRight(CAUser userRight);

        /// <summary>
        /// 修改用户功能权限
        /// </summary>
        /// <param name="userRight">CAUser</param>
        void UpdateUserFunctionRight(CAUser userRight);

        /// <summary>
        /// 删除用户功能权限
        /// </summary>
        /// <param name="user">CAUser</param>
        void DeleteUserFunctionRight(CAUser user);

        #endregion

        #region 功能权限查询

        /// <summary>
        /// 查询功能权限
        /// </summary>
        /// <param name="acFuncID">主键值</param>
        /// <returns>符合要求的功能权限</returns>
        CAAccFunc SelectOneAccFunction(int acFuncID);

        /// <summary>
        /// 查询某用户可以使用哪些应用
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <returns>应用权限</returns>
        List<CAAppRight> SelectAppTypeRight(int userID);

        /// <summary>
        /// 查询某用户可以使用哪些应用
        /// </summary>
        /// <param name="userCode">用户代码</param>
        /// <returns>应用权限</returns>
        List<CAAppRight> SelectAppTypeRight(string userCode);


        /// <summary>
        /// 查询某用户在某一账套下，可以使用哪些应用
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <param name="acctSysTypeID">账套编号</param>
        /// <returns>应用权限</returns>
        List<CAAccFunc> SelectFunctionRight(string userID, int acctSysTypeID, int appTypeID);

        /// <summary>
        /// Overload taking a CAAccRight, which carries the user and account-set pair that the other
        /// overloads pass as separate values.
        /// </summary>
        List<CAAccFunc> SelectFunctionRight(CAAccRight accRight);
        /// <summary>
        /// 按账套、用户查找账套下的菜单
        /// </summary>
        List<CAAccFunc> SelectFunctionRight(int userID, int acctSysTypeID);


        /// <summary>
        /// 查询某用户可以进行哪些操作
        /// </summary>
        /// <param name="acFuncID">功能权限编号</param>
        /// <returns>操作权限</returns>
        List<CAOperRight> SelectOperationRight(int acFuncID);

        /// <summary>
        /// 获取账套信息
        /// </summary>
        DataTable SelectAccountInfo();
        /// <summary>
        /// 取得用户账套关系
        /// </summary>
        /// <param name="acctID">账套ID</param>
        /// <param name="userID">用户ID</param>
        /// <returns>
        /// CAAccRigth类</returns>
        CAAccRight SelectAccRight(int userID, int acctID);

        /// <summary>
        /// Lists every account-set right of the user, where SelectAccRight returns the one for a
        /// single account set.
        /// </summary>
        List<CAAccRight> SelectListAccRight(int userID);

        /// <summary>
        /// 查询当前Level等级对应的菜单（或者页面）
        /// </summary>
        /// <param name="caCtrlLevel">权限控制的等级</param>
        /// <returns>菜单页面</returns>
        List<PubMenu> SelectMenusByAppType(CACtrlLevel caCtrlLevel);

        /// <summary>
        /// 查询菜单页面下的按钮信息
        /// </summary>
        /// <param name="menuID">菜单Id</param>
        /// <returns>按钮</returns>
        List<PubButton> SelectButtonByMenu(int menuID);

        /// <summary>
        /// 查询当前的系统菜单
        /// </summary>
        /// <returns>菜单页面</returns>
        DataTable SelectSystemMenu();

        /// <summary>
        /// 查询当前Level等级对应的菜单（或者页面）
        /// </summary>
        /// <param name="appTypeID">权限控制的等级</param>
        /// <returns>菜单页面</returns>
        DataTable SelectMenusByAppTypeID(int appTypeID);

        /// <summary>
        /// 查询当前Level等级对应的菜单按钮（或者页面）
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <param name="appTypeID">应用类别编码</param>
        /// <returns>菜单或按钮权限表</returns>
        DataTable SelectMenuByAppTypeIDAndAcctID(int userID, int acctID, int appTypeID);
        /// <summary>
        /// True when the user holds rights on the given account set; can serve as a check before
        /// the account-set menu queries below.
        /// </summary>
        bool JudgeAcctRight(int userID, int acctID);

        /// <summary>
        /// 在用户详细权限界面中查询当前用户功能权限中菜单包含的按钮
        /// </summary>
        /// <param name="acFuncID">功能权限编号</param>
        /// <returns>按钮权限表</returns>
        DataTable SelectUseableButtonByACFuncID(int acFuncID);
        /// <summary>
        /// Buttons available on a menu, keyed by menu rather than by a function-right ID as in
        /// SelectUseableButtonByACFuncID.
        /// </summary>
        DataTable SelectUseableButtonByMenuID(int menuID);

        /// <summary>
        /// 在用户详细权限界面中查询当前用户的可用功能权限
        /// </summary>
        /// <param name="userID">功能用户编号</param>
        /// <returns>功能权限表</returns>
        DataTable SelectUseableMenu(int userID);

        /// <summary>
        /// Menus the user can use at the given control level, as PubMenu objects rather than a
        /// DataTable.
        /// </summary>
        List<PubMenu> SelectUseableMenuByUserID(int userID,CACtrlLevel caCtrlLevel);

        /// <summary>
        /// Menus the user can use within one account set and application type; the three IDs must
        /// refer to the same context.
        /// </summary>
        List<PubMenu> SelectUseableAccMenuByUserID(int userID, int acctID, int apptypeID);
        /// <summary>
        /// 在新增按钮时，通过查询功能权限主键值来区分当前按钮的新增对象是属于哪个数据范围
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <param name="acctID">账套编号</param>
        /// <param name="menuID">菜单编号</param>
        int SelectAcFuncId(int userID, int acctID, int menuID);

        /// <summary>
        /// 在权限中选择用户
        /// </summary>
        /// <returns>CAUser表信息</returns>
        CAUser SelectUserFunction(int userID);
        #endregion

        /// <summary>
        /// 根据应用类别代码取得应用类别内码
        /// </summary>
        /// <param name="code">应用类别代码</param>
        int GetAppTypeItemID(string code);
    }
}
