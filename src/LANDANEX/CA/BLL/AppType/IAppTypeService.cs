using System.Collections.Generic;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.BLL.AppType
{
	/// <summary>
	/// 业务类型管理服务
	/// </summary>
	public interface IAppTypeService
	{
		/// <summary>
		/// 虚拟账套ID
		/// </summary>
		int VirtualACCTID
		{
			// Read-only ID of the virtual account set. Only a getter is declared, so
			// implementations decide where the value comes from.
			get;
		}

		/// <summary>
		/// 账务业务类型ID
		/// </summary>
		int AcctAppTypeID
		{
			// App type ID that FunctionRightBO compares against to decide whether an account right
			// check is needed.
			get;
		}

		/// <summary>
		/// 根据业务类型ID查询业务类型权限控粒度管理记录
		/// </summary>
		/// <param name="appTypeID"></param>
		/// <returns></returns>
		CACtrlLevel FindAppTypeLevel(int appTypeID);

		/// <summary>
		/// 保存业务类型权限控粒度
		/// </summary>
		/// <param name="caCtrlLevel"></param>
		/// <param name="errMsg"></param>
		/// <returns></returns>
		bool SaveAppTypeLevel(CACtrlLevel caCtrlLevel, ref string errMsg);

		/// <summary>
		/// 查询所有业务类型权限控粒度
		/// </summary>
		/// <returns></returns>
		List<CACtrlLevel> FindAllAppTypeLevel();

		/// <summary>
		/// 根据菜单ID查询菜单业务控制粒度
		/// </summary>
		/// <param name="menuID"></param>
		/// <returns></returns>
		CACtrlLevel FindAppTypeLevelOnMenu(int menuID);

		/// <summary>
		/// 根据业务类型ID查询业务类型的控制力度是否已经被使用
		/// </summary>
		/// <param name="appTypeID"></param>
		/// <returns></returns>
		bool FindAppTypeLevelIsUsed(int appTypeID);
	}
}
