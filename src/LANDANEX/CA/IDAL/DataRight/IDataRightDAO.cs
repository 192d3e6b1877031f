using System.Data;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model.Rule;

namespace LANDANEX.CA.IDAL.DataRight
{
    /// <summary>
    /// 数据权限接口定义
    /// </summary>
    interface IDataRightDAO
    {
        #region 数据权限业务

        /// <summary>
        /// 数据访问声明
        /// </summary>
        string Schema { get; }

        /// <summary>
        /// 增加数据权限值
        /// </summary>
        /// <param name="dataRight">CADataRight</param>
        /// <param name="scopeMain">是否是由数据权限设置界面调用方法可为空</param>
        void InsertUserDataRight(CADataRight dataRight,RUScopeMain scopeMain);

        /// <summary>
        /// 修改数据权限设置
        /// </summary>
        /// <param name="dataRight">CADataRight</param>
        /// <param name="scopeMain">是否是由数据权限设置界面调用方法可为空</param>
        void UpdateUserDataRight(CADataRight dataRight,RUScopeMain scopeMain);

        /// <summary>
        ///  删除数据权限设置
        /// </summary>
        /// <param name="acFuncID">cadataright中的主键</param>
        void DeleteUserDataRight(int acFuncID);

        /// <summary>
        /// 先判断是否存在该菜单项对应的数据权限信息，如果存在则删除
        /// </summary>
        void DeleteInvalidationDataRightRule();

        /// <summary>
        /// 查询指定的数据权限设置
        /// </summary>
        /// <param name="acFuncID">主键值</param>
        /// <returns>符合要求的权限</returns>
        CADataRight SelectDataRight(int acFuncID);

        /// <summary>
        /// 查询指定的数据权限配置(用户详细权限界面的rulescopemain)
        /// </summary>
        /// <param name="acFuncID">主键值</param>
        /// <returns>符合要求的权限</returns>
        RUScopeMain SelectDataRightRule(int acFuncID);
        /// <summary>
        /// 获取用户包含的数据权限
        /// </summary>
        /// <param name="userID">当前用户编号</param>
        /// <param name="acctID">账套编号</param>
        /// <param name="menuID">当前页面编号</param>
        /// <param name="elementCode">被查询要素表名称（数据项目）</param>
        /// <returns>DataTable对象</returns>
        DataTable SelectDataRight(int userID, int acctID, int menuID, string elementCode, int acctAppTypeID);

        /// <summary>
        /// 查询当前菜单相关的用于数据权限控制的数据项数目
        /// </summary>
        /// <param name="menuId">当前菜单项ID</param>
        /// <param name="elementCode">被查询要素表名称（数据项目）</param>
        /// <returns>数据项数目</returns>
        int SelectCountOfRuFieldInOneDatasourceTypeByMenuId(int menuId, string elementCode);

        /// <summary>
        /// 根据菜单代码取菜单ID
        /// </summary>
        /// <param name="menuCode">菜单代码</param>
        /// <returns>菜单ID</returns>
        int GetMenuID(string menuCode);

        #endregion
    }
}
