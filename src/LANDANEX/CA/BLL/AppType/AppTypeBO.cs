/*
 * Serves the business-type control-level operations of IAppTypeService by passing each call to the
 * DAO taken from CADAOFactory in the constructor. Every method wraps exactly one DAO call. On
 * failure, the methods that take arguments first hand those arguments and the exception to
 * AddExceptionData and then rethrow. Callers therefore see the DAO's exception rather than a false
 * or null result. The DAO reference is the only state this class holds.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.AppType;

namespace LANDANEX.CA.BLL.AppType
{
	/// <summary>
	/// 业务类型管理业务类
	/// 实现IAppTypeService中定义的业务类型管理业务规则
	/// </summary>
	public class AppTypeBO : CABaseBO, IAppTypeService
	{

		#region 变量
		private IAppTypeDAO appTypeDAO;
		#endregion
		/// <summary>
		/// 获取业务类型管理的数据访问层对象
		/// </summary>
		private IAppTypeDAO AppTypeDAO
		{
			get
			{
				return appTypeDAO;
			}
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		public AppTypeBO()
		{
			// The DAO is fetched once per instance, and every method reaches it through the
			// AppTypeDAO property, so construction must succeed before any lookup or save can run.
			appTypeDAO = LANDANEX.CA.DAL.CADAOFactory.GetAppTypeDAO();
		}



		/// <summary>
		/// 根据业务类型ID查询业务类型权限控粒度管理记录
		/// </summary>
		/// <param name="appTypeID"></param>
		/// <returns></returns>
		public LANDANEX.CA.Model.CA.CACtrlLevel FindAppTypeLevel(int appTypeID)
		{
			try
			{
				return AppTypeDAO.SelectAppTypeLevel(appTypeID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "appTypeID", appTypeID);
				throw ex;
			}
		}


		/// <summary>
		/// 保存业务类型权限控粒度
		/// </summary>
		/// <param name="caCtrlLevel"></param>
		/// <param name="errMsg"></param>
		/// <returns></returns>
		public bool SaveAppTypeLevel(LANDANEX.CA.Model.CA.CACtrlLevel caCtrlLevel, ref string errMsg)
		{
			try
			{
				AppTypeDAO.UpdateAppTypeLevel(caCtrlLevel);

				// Reaching this line means the update call returned without throwing. Any DAO
				// failure jumps to the catch below, so this method never returns false.
				return true;
			}
			catch (Exception ex)
			{
				// Both fields that identify the level record, the type ID and its control level,
				// go to AddExceptionData before the rethrow, so a failed save can be traced to a
				// specific pair.
				AddExceptionData(this, ex, "caCtrlLevel.AppTypeID", caCtrlLevel.AppTypeID);
				AddExceptionData(this, ex, "caCtrlLevel.CtrlLevel", caCtrlLevel.CtrlLevel);
				throw ex;
			}
		}
		/// <summary>
		/// 查询所有当前账户下已经做的业务类型
		/// </summary>
		/// <returns></returns>

		public List<LANDANEX.CA.Model.CA.CACtrlLevel> FindAllAppTypeLevel()
		{
			try
			{
				return AppTypeDAO.SelectAllAppTypeLevel();
			}
			catch (Exception e)
			{
				// No arguments exist for this query, so the exception is rethrown without any
				// extra data.
				throw e;
			}
		}

		/// <summary>
		/// 根据菜单ID查询菜单业务控制粒度
		/// </summary>
		/// <param name="menuID"></param>
		/// <returns></returns>
		public LANDANEX.CA.Model.CA.CACtrlLevel FindAppTypeLevelOnMenu(int menuID)
		{
			try
			{
				return AppTypeDAO.SelectAppTypeLevelOnMenu(menuID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "menuID", menuID);
				throw ex;
			}
		}
		/// <summary>
		/// 根据业务类型ID查询业务类型的控制力度是否已经被使用
		/// </summary>
		/// <param name="appTypeID"></param>
		/// <returns></returns>
		public bool FindAppTypeLevelIsUsed(int appTypeID)
		{
			try
			{
				return AppTypeDAO.SelectAppTypeLevelIsUsed(appTypeID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "appTypeID", appTypeID);
				throw ex;
			}
		}
	}
}
