using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model.Rule;

namespace LANDANEX.CA.BLL.DataRight
{
    /// <summary>
    /// 数据权限管理服务
    /// </summary>
    public interface IDataRightService
    {
        /// <summary>
        /// 创建用户数据权限
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="scopeMain"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        bool CreateUserDataRight(CADataRight dataRight, RUScopeMain scopeMain, ref string errMsg);

        /// <summary>
        /// 修改用户数据权限
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="scopeMain"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        bool UpdateUserDataRight(CADataRight dataRight, RUScopeMain scopeMain, ref string errMsg);

        /// <summary>
        /// 删除用户数据权限
        /// </summary>
        /// <param name="dataRight"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        bool DeleteUserDataRight(CADataRight dataRight, ref string errMsg);

        /// <summary>
        /// 根据账务功能ID删除用户数据权限
        /// </summary>
        /// <param name="acFuncID"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        bool DeleteUserDataRight(int acFuncID, ref string errMsg);

        /// <summary>
        /// 根据账务功能ID查询数据权限规则
        /// </summary>
        /// <param name="accFuncID"></param>
        /// <returns></returns>
        RUScopeMain FindDataRightRule(int accFuncID);

        /// <summary>
        /// 查询数据权限
        /// </summary>
        /// <param name="userID">用户id</param>
        /// <param name="acctID">当前账务id</param>
        /// <param name="menuID">菜单id</param>
        /// <param name="elementCode">要素明细</param>
        /// <returns></returns>
        string FindDataRight(int userID, int acctID, int menuID, string elementCode);

        /// <summary>
        /// 根据菜单代码查询菜单ID
        /// </summary>
        /// <param name="menuCode"></param>
        /// <returns></returns>
        int GetMenuID(string menuCode);
    }
}
