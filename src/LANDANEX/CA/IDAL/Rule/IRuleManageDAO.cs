using System.Collections.Generic;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.IDAL.Rule
{
    /// <summary>
    /// 规则管理功能接口
    /// </summary>
    interface IRuleManageDAO
    {
        #region 规则业务

        /// <summary>
        /// 通过菜单编号获取数据来源Bean
        /// 判断当前页面的数据来源是属于单数据数据权限十三个方面中的哪一种
        /// </summary>
        /// <param name="menuID">菜单编号</param>
        /// <returns>RUDataSourceType实体对象</returns>
        RUDataSourceType SelectRUDataSourceTypeByMenuID(int menuID);

        /// <summary>
        /// 查询所有匹配方式
        /// </summary>
        /// <returns>RUMatchType实体对象</returns>
        List<RUMatchType> SelectRUMatchTypes();

        /// <summary>
        /// 查询当前菜单相关的用于数据权限控制的数据项
        /// </summary>
        /// <param name="menuId">当前菜单项ID</param>
        /// <returns>
        /// 当前菜单拥有控制权的数据项集合（如单据表中的用户部门字段对应的元数据项编号）
        /// </returns>
        List<string> SelectAllElementCodesOfDataRightFieldInOneMenu(int menuId);

        /// <summary>
        /// 查询当前菜单相关的用于数据权限控制的数据来源
        /// </summary>
        /// <param name="menuID">当前菜单项ID</param>
        /// <param name="acctID">账套编号</param>
        /// <returns>
        /// 当前菜单的数据来源实体
        /// </returns>
        RUDataSourceType SelectRuDataSourceTypeByMenuId(int menuID, int acctID);

        /// <summary>
        /// 查询当前菜单相关的用于数据权限控制的数据项数目
        /// </summary>
        /// <param name="rufield">RuField</param>
        /// <returns>数据项数目</returns>
        int SelectRuleFieldUsingCount(RUField rufield);

        /// <summary>
        /// 更新数据权限菜单设置信息（业务特殊性导致存在同时有两个规则类存在）
        /// </summary>
        /// <param name="ruDataSourceType">RUDataSourceType</param>
        void UpdateDataSourceType(List<RUDataSourceType> ruDataSourceType);

        /// <summary>
        /// 更新数据权限菜单设置信息
        /// </summary>
        /// <param name="ruDataSourceType">RUDataSourceType</param>
        void UpdateDataSourceType(RUDataSourceType ruDataSourceType);

        /// <summary>
        /// 更新触发权限的字段表（业务特殊性导致存在同时有两个规则类存在）
        /// </summary>
        /// <param name="ruDataSourceType">RUDataSourceType</param>
        void UpdateDataRuField(RUDataSourceType ruDataSourceType);
        #endregion

        #region
        /// <summary>
        /// 查询当前要素中的值及名称
        /// </summary>
        /// <returns>SortedDictionary&lt;string, string&gt;</returns>
        SortedDictionary<string, string> SelectCurElement(int menuID);

        /// <summary>
        /// Menus eligible for data-right rules at the given control level.
        /// </summary>
        List<PubMenu> SelectMenusForDataRightRule(CACtrlLevel caCtrlLevel); 
        #endregion
    }
}
