using System.Collections.Generic;
using System.Data;

namespace LANDANEX.CA.BLL.Rule
{
    /// <summary>
    /// 规则管理服务
    /// </summary>
    public interface IRuleManageService
    {
        /// <summary>
        /// Looks up the data source type by menu only. FindRuDataSourceTypeByMenuId below also
        /// takes an account.
        /// </summary>
        LANDANEX.CA.Model.Rule.RUDataSourceType FindRUDataSourceTypeByMenuID(int menuID);

        /// <summary>
        /// 查询所有的匹配方式
        /// </summary>
        /// <returns></returns>
        List<LANDANEX.CA.Model.Rule.RUMatchType> FindRUMatchTypes();

        /// <summary>
        /// 查询指定菜单下的数据权限中所有的数据对象（核算要素）代码
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        List<string> FindAllElementCodesOfDataRightFieldInOneMenu(int menuId);

        #region 用户数据权限

        /// <summary>
        /// 根据菜单Id新建数据权限设置
        /// </summary>
        /// <param name="ruDataSourceType"></param>
        /// <returns></returns>
        bool CreateMenuRuDataSourceType(List<LANDANEX.CA.Model.Rule.RUDataSourceType> ruDataSourceType, ref string errMsg);
        
        /// <summary>
        /// 根据菜单Id新建数据权限设置
        /// </summary>
        /// <param name="ruDataSourceType"></param>
        /// <returns></returns>
        bool CreateMenuRuDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType, ref string errMsg);

        /// <summary>
        /// 修改菜单的数据权限设置
        /// </summary>
        /// <param name="ruDataSourceType"></param>
        /// <returns></returns>
        bool UpdateMenuRuDataSourceType(List<LANDANEX.CA.Model.Rule.RUDataSourceType> ruDataSourceType, ref string errMsg);
        
        /// <summary>
        /// 修改菜单的数据权限设置
        /// </summary>
        /// <param name="ruDataSourceType"></param>
        /// <returns></returns>
        bool UpdateMenuRuDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType, ref string errMsg);

        /// <summary>
        /// 修改菜单的数据权限设置
        /// </summary>
        /// <param name="ruDataSourceType"></param>
        /// <returns></returns>
        bool UpdateMenuRuField(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType, ref string errMsg);


        /// <summary>
        /// 删除菜单的数据权限设置
        /// </summary>
        /// <returns></returns>
        bool DeleteMenuRuDataSourceType(ref string errMsg);
        
        /// <summary>
        /// 删除菜单的数据权限设置
        /// </summary>
        /// <returns></returns>
        bool DeleteMenuRuDataSourceType(LANDANEX.CA.Model.Rule.RUDataSourceType ruDataSourceType, ref string errMsg);

        /// <summary>
        /// 通过菜单ID查询菜单的数据权限设置
        /// </summary>
        /// <param name="menuID"></param>
        /// <param name="acctID"></param>
        /// <returns></returns>
        LANDANEX.CA.Model.Rule.RUDataSourceType FindRuDataSourceTypeByMenuId(int menuID, int acctID);

        /// <summary>
        /// 当前数据权限的要素是否有配置
        /// </summary>
        /// <param name="rufield"></param>
        /// <returns></returns>
        bool RuleFieldUsed(LANDANEX.CA.Model.Rule.RUField rufield);

        #endregion


        /// <summary>
        /// 获得指定菜单的列表
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        System.Collections.Generic.SortedDictionary<string, string> GetCurElement(int menuID);

		/// <summary>
		/// 根据业务类型控制粒度，查询授权菜单
		/// </summary>
		/// <param name="caCtrlLevel"></param>
		/// <returns></returns>
		List<LANDANEX.Framework.DTO.PubMenu> FindMenusForDataRightRule(LANDANEX.CA.Model.CA.CACtrlLevel caCtrlLevel);

    }
}
