using System.Collections.Generic;
using System.Data;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA
{
    /// <summary>
    /// 账户与权限管理服务
    /// </summary>
    public interface ICAService
    {
        /// <summary>
        /// 查询指定菜单下的数据权限中所有的数据对象（核算要素）代码
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        List<string> FindAllElementCodesOfDataRightFieldInOneMenu(int menuId);

        
        #region 用户信息相关

        /// <summary>
        /// 查询当前用户信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        CAUser FindUser(int userID);
        /// <summary>
        /// Lookup by user code, the counterpart of lookup by ID.
        /// </summary>
        CAUser FindUser(string userCode);
        /// <summary>
        /// 修改用户登录密码
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="newPWD"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        bool UpdateUserPWD(int userID, string newPWD, ref string errMsg);
        
        /// <summary>
        /// 根据用户类型查询所有的操作员
        /// 操作员的类型常量在GFMIS.CA.Model.CA.UserType中定义,通过UserType.Operator查询
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        List<CAUser> FindUsersByType(int type);

        /// <summary>
        /// 查询某个用户的一级节点所包含的子节点
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        List<string> GetSuperDepListByUserID(int userID);
        #endregion

        #region 权限相关
        /// <summary>
        /// 查询授权业务类型List(用于过滤)
        /// (目前大多数情况下，也可用于判断某个业务类型是否已经获得授权)
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        List<int> FindUserAppTypeRight(int userID);

        /// <summary>
        /// 查询账户权限
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        List<CAAccRight> FindAcctRight(int userID);

        #endregion


        #region 账户设置
        /// <summary>
        /// 根据当前登录用户ID来查询可以选择的账户
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        string GetCaAccount(int userID);

        /// <summary>
        /// 设置操作员银行账户
        /// </summary>
        /// <param name="caAccUB"></param>
        void InsertUserAccount(List<CAAccUBnk> caAccUB);

        #endregion

        #region 菜单、按钮封装
        /// <summary>
        /// 系统管理菜单
        /// </summary>
        /// <returns></returns>
        DataTable FindSystemManageMenu();
        /// <summary>
        /// 查询会计菜单(账务菜单)
        /// </summary>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        DataTable FindUseableMenu(int appTypeID);
        /// <summary>
        /// 查询用户菜单(业务菜单)
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        DataTable FindUseableMenu(int userID, int appTypeID);
        /// <summary>
        /// Overload that also takes an account. The account check affects the result only for the
        /// account app type or at the Menu and Button levels.
        /// </summary>
        DataTable FindUseableMenu(int userID, int appTypeID, int acctID);
        /// <summary>
        /// 根据账户功能找到可用按钮
        /// </summary>
        /// <param name="acFuncID"></param>
        /// <returns></returns>
        DataTable FindUseableButtonByACFuncID(int acFuncID);
        /// <summary>
        /// 根据菜单找到可用按钮
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        DataTable FindUseableButtonByMenuID(int menuID);
        /// <summary>
        /// Takes no arguments, so the result does not depend on a particular user.
        /// </summary>
        DataTable FindUserRight();
        /// <summary>
        /// Overload without acctID. It does not say which account applies.
        /// </summary>
        string FindDataRight(int userID, int menuID, string elementCode);
        /// <summary>
        /// 查询数据权限
        /// </summary>
        /// <param name="userID">用户id</param>
        /// <param name="acctID">当前账务id</param>
        /// <param name="menuID">菜单id</param>
        /// <param name="elementCode">要素明细</param>
        /// <returns>主表可用要素语句组成的字符串</returns>
        string FindDataRight(int userID, int acctID, int menuID, string elementCode);

        /// <summary>
        /// 将当前要素独立包装一层，并重新添加已经成信息项的字段，使获取到的要素的信息项名与字段名相等
        /// </summary>
        /// <param name="dataRight">右键数据权限字符串</param>
        /// <param name="elementCode">要素表代码</param>
        /// <param name="aliasName">验证表存放描述名称的字段名</param>
        /// <param name="fieldName">验证表存放代码的字段名</param>
        /// <returns>主表可用要素语句拼成的字符串</returns>
        string DealwithDataRightString(string dataRight, string elementCode, string aliasName, string fieldName);
        /// <summary>
        /// Takes an element table code and one item ID, and returns a string.
        /// </summary>
        string FindElementInfo(string tableCode, int itemID);
        /// <summary>
        /// 判断当前账务的账号是否受管理
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <returns></returns>
        bool JudgeAccRight(int userID, int acctID);
        #endregion
    }
}
