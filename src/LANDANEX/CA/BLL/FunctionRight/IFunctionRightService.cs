using System.Collections.Generic;
using System.Data;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.BLL.FunctionRight
{
    /// <summary>
    /// 功能权限管理服务
    /// </summary>
    public interface IFunctionRightService
    {
        /// <summary>
        /// 创建AppType、账务、功能权限的关系
        /// </summary>
        bool CreateUserFunctionRight(CAUser userRight, ref string errMsg);

        /// <summary>
        /// 修改AppType、账务、功能权限的关系
        /// </summary>
        bool UpdateUserFunctionRight(CAUser userRight, ref string errMsg);

        /// <summary>
        /// 删除AppType、账务、功能权限的关系
        /// </summary>
        bool DeleteUserFunctionRight(CAUser user, ref string errMsg);

        /// <summary>
        /// 根据用户信息查询经过用户授权的业务类型AppType权限
        /// </summary>
        List<CAAppRight> FindAppTypeRight(CAUser user);

        /// <summary>
        /// 根据用户ID查询经过用户授权的业务类型AppType权限
        /// </summary>
        List<CAAppRight> FindAppTypeRight(int userID);

        /// <summary>
        /// 根据用户代码查询经过用户授权的业务类型AppType权限
        /// </summary>
        List<CAAppRight> FindAppTypeRight(string userCode);

        /// <summary>
        /// 根据用户ID查询经过用户授权的账务权限
        /// </summary>
        List<CAAccRight> FindAcctRight(int userID);

        /// <summary>
        /// 查询用户在某业务类型下所拥有的功能权限
        /// </summary>
        List<CAAccFunc> FindFunctionRight(int userID, int appType);

        /// <summary>
        /// 查询用户在某业务类型下所拥有的功能权限
        /// </summary>
        List<CAAccFunc> FindFunctionRight(string userCode, int acctSysTypeID);

        /// <summary>
        /// 获得功能权限
        /// </summary>
        List<CAAccFunc> FindFunctionRight(CAAccRight accRight);

        /// <summary>
        /// 查询业务类型下的菜单
        /// </summary>
        List<PubMenu> FindMenusByAppType(CACtrlLevel caCtrlLevel);

        /// <summary>
        /// 查询当前菜单权限的操作权限（按钮权限）
        /// </summary>
        List<CAOperRight> FindOperationRight(CAAccFunc accFunc);

        /// <summary>
        /// 根据ID查询操作功能权限
        /// </summary>
        List<CAOperRight> FindOperationRight(int acFuncID);

        /// <summary>
        /// 查询菜单下的按钮
        /// </summary>
        List<PubButton> FindButtonByMenu(int menuID);

        /// <summary>
        /// 查询所有账套信息
        /// </summary>
        DataTable FindAccountInfo();

        /// <summary>
        /// 根据用户id查询菜单
        /// </summary>
        DataTable FindUsableMenu(int userID);

        /// <summary>
        /// 查询当前user用有的菜单集合
        /// </summary>
        List<PubMenu> FindUsableMenuByUserId(int userID, CACtrlLevel caCtrlLevel);

        /// <summary>
        /// 查询当前user在账套下用有的菜单集合
        /// </summary>
        List<PubMenu> FindUsableAccMenuByUserId(int userID, int acctId, int apptypeID);

        /// <summary>
        /// 查询账务功能ID
        /// </summary>
        int FindacFuncId(int userID, int acctID, int menuID);

        /// <summary>
        /// 根据用户ID查询用户的功能权限
        /// </summary>
        CAUser FindUserFunction(int userID);

        /// <summary>
        /// 根据业务类型代码查询业务类型id
        /// </summary>
        int FindAppTypeItemID(string code);

        /// <summary>
        /// 根据userID查询授权业务类型List
        /// </summary>
        List<int> FindUseableAppTypeRight(int userID);

        /// <summary>
        /// 查询系统管理菜单
        /// </summary>
        DataTable FindSystemMenu();

        /// <summary>
        /// 根据业务类型查询可以使用的菜单
        /// </summary>
        DataTable FindUseableMenu(int appTypeID);

        /// <summary>
        /// 查询可以使用的菜单
        /// </summary>
        DataTable FindUseableMenu(int userID, int appTypeID, int acctID);

        /// <summary>
        /// 判断当前账务的账号是否受管理
        /// </summary>
        bool JudgeAccRight(int userID, int acctID);

        /// <summary>
        /// 根据acFuncID查询可用的按钮
        /// </summary>
        DataTable FindUseableButtonByACFuncID(int acFuncID);

        /// <summary>
        /// 根据menuID查询可用的按钮
        /// </summary>
        DataTable FindUseableButtonByMenuID(int menuID);
    }
}
