using System.Collections.Generic;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.IDAL.AppType
{
    /// <summary>
    /// AppType业务层接口定义
    /// </summary>
    interface IAppTypeDAO
    {
        /// <summary>
        /// 查询指定的AppType
        /// </summary>
        /// <param name="appTypeID">AppType主键值</param>
        /// <returns>符合查询要求的AppType</returns>
        CACtrlLevel SelectAppTypeLevel(int appTypeID);
        /// <summary>
        /// 更新AppType
        /// </summary>
        /// <param name="caCtrlLevel">AppType</param>
        void UpdateAppTypeLevel(CACtrlLevel caCtrlLevel);

        /// <summary>
        /// Returns the control level of every application type, with no filter.
        /// </summary>
        List<CACtrlLevel> SelectAllAppTypeLevel();

        /// <summary>
        /// 通过菜单编号查询需要进行控制的应用类别信息
        /// </summary>
        /// <param name="menuID">菜单编号</param>
        /// <returns>应用类别（如预算、会计信息采集等应用信息）</returns>
        CACtrlLevel SelectAppTypeLevelOnMenu(int menuID);

        /// <summary>
        /// True when the application type is still referenced, which callers can check before
        /// changing or removing it.
        /// </summary>
        bool SelectAppTypeLevelIsUsed(int appTypeID);
    }
}
