/*
 * Answers questions about user rights over business types, account sets, menus and buttons. Most
 * methods hand their arguments to the function-right DAO and return its rows or objects unchanged.
 * On failure they pass the inputs to AddExceptionData and rethrow. FindUseableMenu and
 * FindUseableButtonByACFuncID do more: each first reads the business type's control level through
 * the AppTypeService, then picks which DAO query answers the request. Only DeleteUserFunctionRight
 * runs inside an explicit DBAccess transaction. Several overloads throw at once, so callers must
 * use the ID-based variants.
 */
using System;
using System.Collections.Generic;
using LANDANEX.Framework.DTO;
using System.Data;
using Raltetec.Tools.DAC;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.BLL.FunctionRight
{
    public class FunctionRightBO : CABaseBO, IFunctionRightService
    {

        /// <summary>
        /// Set once in the constructor from CADAOFactory and read both directly and through the
        /// FunctionRightDAO property, which return the same object.
        /// </summary>
        private LANDANEX.CA.IDAL.FunctionRight.IFunctionRightDAO functionRightDAO;
        private LANDANEX.CA.IDAL.FunctionRight.IFunctionRightDAO FunctionRightDAO
        {
            get { return functionRightDAO; }
        }

		/// <summary>
		/// The control-level lookups in FindUseableMenu and FindUseableButtonByACFuncID go through
		/// this service. Assigning null through the setter makes those two methods throw on their
		/// first call.
		/// </summary>
		private LANDANEX.CA.BLL.AppType.IAppTypeService appTypeService;
		/// <summary>
		/// 业务类型管理业务类
		/// </summary>
		public LANDANEX.CA.BLL.AppType.IAppTypeService AppTypeService
		{
			get
			{
				return appTypeService;
			}
			set
			{
				appTypeService = value;
			}
		}

		/// <summary>
		/// 构造方法
		/// </summary>
        public FunctionRightBO()
        {
            this.functionRightDAO = LANDANEX.CA.DAL.CADAOFactory.GetFunctionRightDAO();
			// The DAO must be assigned before the service, but neither depends on the other. The
			// factory-supplied service can later be replaced through the AppTypeService setter.
			this.appTypeService = LANDANEX.CA.BLL.CABOFactory.GetAppTypeService();
        }

        #region IFunctionRightService Members

        /// <summary>
        /// 创建AppType、账务、功能权限的关系
        /// </summary>
        /// <param name="userRight"></param>
        /// <returns></returns>
        public bool CreateUserFunctionRight(LANDANEX.CA.Model.CA.CAUser userRight, ref string errMsg)
        {
            try
            {
                // A null user is reported through errMsg with a false result instead of an
                // exception, and the DAO is never called.
                if (userRight == null)
                {
                    errMsg = "用户信息对象为空！";
                    return false;
                }

                // The insert runs without an explicit transaction. If it throws, the catch passes
                // the user's ID, code, class ID and name to AddExceptionData before rethrowing.
                functionRightDAO.InsertUserFunctionRight(userRight);

                return true;
            }
            catch (Exception ex)
            {

                if (userRight != null)
                {
                    AddExceptionData(this, ex, "userRight.UserID", userRight.UserID);
                    AddExceptionData(this, ex, "userRight.UserCode", userRight.Code);
                    AddExceptionData(this, ex, "userRight.UserCLSID", userRight.UserCLSID);
                    AddExceptionData(this, ex, "userRight.UserName", userRight.Name);
                }


                throw ex;
            }
        }


        /// <summary>
        /// 修改AppType、账务、功能权限的关系
        /// </summary>
        /// <param name="userRight"></param>
        /// <returns></returns>
        public bool UpdateUserFunctionRight(LANDANEX.CA.Model.CA.CAUser userRight, ref string errMsg)
        {
            try
            {
                if (userRight == null)
                {
                    errMsg = "用户信息对象为空！";
                    return false;
                }

                // Same pattern as the create path, but only UserID is passed to AddExceptionData
                // on failure.
                functionRightDAO.UpdateUserFunctionRight(userRight);

                return true;
            }
            catch (Exception ex)
            {
                if (userRight != null)
                {
                    AddExceptionData(this, ex, "userRight.UserID", userRight.UserID);
                }

                throw ex;
            }
        }


        /// <summary>
        /// 删除AppType、账务、功能权限的关系
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool DeleteUserFunctionRight(LANDANEX.CA.Model.CA.CAUser user, ref string errMsg)
        {
            // The null check runs before the transaction is opened, so a null user returns false
            // without touching DBAccess.
            if (user == null)
            {
                errMsg = "用户信息对象为空值！";
                return false;
            }
            // The delete is wrapped in its own transaction. Commit is reached only if the DAO call
            // returns normally.
            DBAccess.BeginTransaction();
            try
            {

                functionRightDAO.DeleteUserFunctionRight(user);
                DBAccess.CommitTransaction();

                return true;
            }
            catch (Exception ex)
            {
                // The rollback happens before the exception data is added and the exception
                // rethrown. Both the success path and the failure path therefore end the
                // transaction opened above.
                DBAccess.RollbackTransaction();

                if (user != null)
                {
                    AddExceptionData(this, ex, "user.UserID", user.UserID);
                }

                throw ex;
            }
        }


        /// <summary>
        /// 根据用户信息查询经过用户授权的业务类型AppType权限
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public List<CAAppRight> FindAppTypeRight(CAUser user)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 根据用户ID查询经过用户授权的业务类型AppType权限
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<CAAppRight> FindAppTypeRight(int userID)
        {
            try
            {
                // Returns the DAO's list as is. FindUseableAppTypeRight reuses the same query and
                // keeps only the type IDs.
                return functionRightDAO.SelectAppTypeRight(userID);
            }
            catch (Exception e)
            {
                AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }


        /// <summary>
        /// 根据用户代码(userCode)查询经过用户授权的业务类型AppType权限
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public List<LANDANEX.CA.Model.CA.CAAppRight> FindAppTypeRight(string userCode)
        {
            throw new Exception("The method or operation is not implemented.");
        }



        /// <summary>
        /// 根据用户ID查询经过用户授权的账务AccountItem权限。账服务
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<CAAccRight> FindAcctRight(int userID)
        {
            try
            {
                return functionRightDAO.SelectListAccRight(userID);
            }
            catch (Exception e)
            {
                AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }

        /// <summary>
        /// 查询用户在某账套和某业务类型下所拥有的功能权限
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctSysTypeID"></param>
        /// <returns></returns>
        public List<CAAccFunc> FindFunctionRight(int userID, int acctSysTypeID)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// 查询用户在某账套和某业务类型下所拥有的功能权限
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="appType"></param>
        /// <returns></returns>
        public List<CAAccFunc> FindFunctionRight(string userCode, int appType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 获得功能权限
        /// </summary>
        /// <param name="accRight"></param>
        /// <returns></returns>
        public List<CAAccFunc> FindFunctionRight(CAAccRight accRight)
        {
            throw new Exception("The method or operation is not implemented.");
        }




        /// <summary>
        /// 查询当前菜单权限的操作权限（按钮权限）
        /// </summary>
        /// <param name="accFunc"></param>
        /// <returns></returns>
        public List<CAOperRight> FindOperationRight(CAAccFunc accFunc)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 根据ID查询操作功能权限
        /// </summary>
        /// <param name="acFuncID"></param>
        /// <returns></returns>
        public List<CAOperRight> FindOperationRight(int acFuncID)
        {
            try
            {
                return functionRightDAO.SelectOperationRight(acFuncID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有账套信息
        /// </summary>
        /// <returns></returns>
        public DataTable FindAccountInfo()
        {
            try
            {
                // No parameters are involved, so a failure is rethrown without calling
                // AddExceptionData.
                return FunctionRightDAO.SelectAccountInfo();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
		/// <summary>
		/// 查询业务类型下的菜单
		/// </summary>
		/// <param name="caCtrlLevel"></param>
		/// <returns></returns>
		public List<PubMenu> FindMenusByAppType(CACtrlLevel caCtrlLevel)
		{
			try
			{
				List<PubMenu> pubMenuList = new List<PubMenu>();
				pubMenuList = this.functionRightDAO.SelectMenusByAppType(caCtrlLevel);
				return pubMenuList;
			}
			catch (Exception ex)
			{
				// caCtrlLevel may be null when the DAO call fails. This guard keeps the catch
				// block from raising a NullReferenceException of its own and losing the original
				// error.
				if (caCtrlLevel != null)
				{
					AddExceptionData(this, ex, "caCtrlLevel.AppTypeID", caCtrlLevel.AppTypeID);
				}
				throw ex;
			}
		}

        /// <summary>
        /// 查询菜单下的按钮
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public List<PubButton> FindButtonByMenu(int menuID)
        {
			try
			{
				List<PubButton> pubButtonList = new List<PubButton>();
				pubButtonList = this.functionRightDAO.SelectButtonByMenu(menuID);
				return pubButtonList;
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "menuID", menuID);
				throw ex;
			}
		}

		/// <summary>
		/// 根据用户id查询菜单
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		public DataTable FindUsableMenu(int userID)
		{

			try
			{
				return this.functionRightDAO.SelectUseableMenu(userID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "userID", userID);
				throw ex;
			}
		}

		/// <summary>
		/// 查询当前user用有的菜单集合
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		public List<PubMenu> FindUsableMenuByUserId(int userID, CACtrlLevel caCtrlLevel)
		{
			try
			{
				// Only userID is passed to AddExceptionData on failure, even though the level
				// object is also sent to the DAO.
				return functionRightDAO.SelectUseableMenuByUserID(userID, caCtrlLevel);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "userID", userID);
				throw ex;
			}
		}
		/// <summary>
		/// 查询当前user用有的菜单集合
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		public List<PubMenu> FindUsableAccMenuByUserId(int userID, int acctId, int apptypeID)
		{
			try
			{
				return functionRightDAO.SelectUseableAccMenuByUserID(userID, acctId, apptypeID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "userID", userID);
				throw ex;
			}
		}

		/// <summary>
		/// 通过用户权限
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		public int FindacFuncId(int userID, int acctID, int menuID)
		{
			try
			{
				// All three keys that identify the account function are passed to
				// AddExceptionData, because any of them may explain a failed lookup.
				return functionRightDAO.SelectAcFuncId(userID, acctID, menuID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "userID", userID);
				AddExceptionData(this, ex, "acctID", acctID);
				AddExceptionData(this, ex, "menuID", menuID);
				throw ex;
			}
		}

		/// <summary>
		/// 根据用户ID查询用户的功能权限
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		public CAUser FindUserFunction(int userID)
		{
			try
			{
				return functionRightDAO.SelectUserFunction(userID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "userID", userID);
				throw ex;
			}
		}



		#endregion

		/// <summary>
		/// 根据业务类型代码查询业务类型id
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public int FindAppTypeItemID(string code)
		{
			try
			{
				return functionRightDAO.GetAppTypeItemID(code);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "code", code);
				throw ex;
			}
		}

        /// <summary>
        /// 根据userID查询授权业务类型List(用于过滤)
        /// (目前大多数情况下，也可用于判断某个业务类型是否已经获得授权)
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<int> FindUseableAppTypeRight(int userID)
        {
            try
            {
                // The DAO list is projected to bare AppTypeIDs in the same order. Duplicates are
                // kept, and an empty list gives an empty result.
                List<CAAppRight> appTypeRightList = FunctionRightDAO.SelectAppTypeRight(userID);

                List<int> retlist = new List<int>();
                for (int i = 0; i < appTypeRightList.Count; i++)
                {
                    retlist.Add(appTypeRightList[i].AppTypeID);
                }

                return retlist;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询系统管理菜单
        /// </summary>
        /// <returns></returns>
        public DataTable FindSystemMenu()
        {
            try
            {
                return FunctionRightDAO.SelectSystemMenu();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 查询可以使用的菜单
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="appTypeID"></param>
        /// <param name="acctID"></param>
        /// <returns></returns>
        public DataTable FindUseableMenu(int userID, int appTypeID, int acctID)
        {
            try
            {
                // The control level decides which query answers the request. The lookup must
                // therefore succeed before either branch below can run.
                CACtrlLevel level = AppTypeService.FindAppTypeLevel(appTypeID);
                // AcctAppTypeID marks the accounting business type. Only that type adds an
                // account-right check at the AppType level; below that level both branches run the
                // same query.
                if (appTypeID != AcctAppTypeID)
                {

                    switch (level.CtrlLevel)
                    {
                        case RightCtrlLevel.AppType:
                            // At AppType granularity, menus depend only on the business type, so
                            // userID and acctID are not sent to the DAO.
                            return FunctionRightDAO.SelectMenusByAppTypeID(appTypeID);
                        case RightCtrlLevel.Menu:
                        case RightCtrlLevel.Button:
                            // At Menu or Button granularity, rights are held per user and account
                            // set, so all three IDs go to the per-user query.
                            return FunctionRightDAO.SelectMenuByAppTypeIDAndAcctID(userID, acctID, appTypeID);
                        default:
                            // A control level outside the three listed values yields null rather
                            // than an exception, so callers must handle a null table.
                            return null;
                    }
                }
                else
                {
                    CAAccRight accright;
                    switch (level.CtrlLevel)
                    {
                        case RightCtrlLevel.AppType:
                            // Example: appTypeID equals AcctAppTypeID and the level is AppType. If
                            // SelectAccRight finds no right for this user and account set, the
                            // method returns null. Otherwise it returns every menu of the business
                            // type.
                            accright = FunctionRightDAO.SelectAccRight(userID, acctID);
                            if (accright != null)
                            {
                                return FunctionRightDAO.SelectMenusByAppTypeID(appTypeID);
                            }
                            else
                            {
                                return null;
                            }
                        case RightCtrlLevel.Menu:
                        case RightCtrlLevel.Button:
                            return FunctionRightDAO.SelectMenuByAppTypeIDAndAcctID(userID, acctID, appTypeID);
                        default:
                            return null;
                    }
                }
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "appTpeID", appTypeID);
                AddExceptionData(this, ex, "acctID", acctID);
                throw ex;
            }
        }

        /// <summary>
        /// 根据业务类型查询可以使用的菜单
        /// </summary>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        public DataTable FindUseableMenu(int appTypeID)
        {
            try
            {
                return FunctionRightDAO.SelectMenusByAppTypeID(appTypeID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "appTpeID", appTypeID);
                throw ex;
            }
        }
        /// <summary>
        /// 判断当前账务的账号是否受管理
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <returns></returns>
        public bool JudgeAccRight(int userID, int acctID)
        {
            try
            {

                return FunctionRightDAO.JudgeAcctRight(userID, acctID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                throw ex;
            }
        }
		/// <summary>
		/// 根据acFuncID查询可用的按钮
		/// </summary>
		/// <param name="acFuncID"></param>
		/// <returns></returns>
		public DataTable FindUseableButtonByACFuncID(int acFuncID)
		{
			try
			{
				// The account function supplies the MenuID from which the button rule is found. A
				// missing record raises an ApplicationException, which the catch below also tags
				// with acFuncID.
				CAAccFunc caAF = FunctionRightDAO.SelectOneAccFunction(acFuncID);
				if (caAF == null)
					throw new ApplicationException("无法查询到功能权限：" + acFuncID);

				// The control level is looked up by the function's menu rather than by a
				// business-type ID.
				CACtrlLevel caCL = AppTypeService.FindAppTypeLevelOnMenu(caAF.MenuID);
				if (caCL == null)
					throw new ApplicationException("无法查询到菜单：" + caAF.MenuID + "的业务类型控制粒度。");
				
				switch (caCL.CtrlLevel)
				{
					case RightCtrlLevel.AppType:
					case RightCtrlLevel.Menu:
						// At AppType or Menu granularity buttons are not granted individually, so
						// every usable button of the menu is returned through
						// FindUseableButtonByMenuID.
						return FindUseableButtonByMenuID(caAF.MenuID);
					case RightCtrlLevel.Button:
						// Only Button granularity narrows the result to the buttons granted to
						// this particular account function.
						return FunctionRightDAO.SelectUseableButtonByACFuncID(acFuncID);
					default:
						// An unlisted level throws here, unlike FindUseableMenu, which returns
						// null for the same case.
						throw new ApplicationException("未知的业务应用类型控制粒度。");
				}
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "acFuncID", acFuncID);
				throw ex;
			}
		}
		
		/// <summary>
		/// 根据menuID查询可用的按钮
		/// </summary>
		/// <param name="menuID"></param>
		/// <returns></returns>
		public DataTable FindUseableButtonByMenuID(int menuID)
		{
			try
			{
				return FunctionRightDAO.SelectUseableButtonByMenuID(menuID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "menuID", menuID);
				throw ex;
			}
		}
}
}
