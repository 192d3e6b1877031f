/*
 * Manages user classes with the DAO obtained from CADAOFactory. Create and update first call
 * ValidateUserClass, which rejects a null object or an empty name and reports the reason in
 * errMsg. Delete refuses a class that still has child classes or is in use, checking in that
 * order. The ID-based delete loads the class and delegates to the object overload. Expected rule
 * failures come back as false with a message, while DAO failures are passed to AddExceptionData
 * and rethrown.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.UserClass;
using LANDANEX.CA.Model.CA;


namespace LANDANEX.CA.BLL.UserClass
{
	/// <summary>
	/// 用户类别管理业务类
	/// </summary>
	public class UserClassBO : CABaseBO, IUserClassService
	{
		private IUserClassDAO userClassDAO; 
		
		private IUserClassDAO UserClassDAO
		{
			get
			{
				return userClassDAO;
			}
		}



		/// <summary>
		/// 无参数的构造方法
		/// </summary>
		public UserClassBO()
		{
			// The DAO is assigned once here. Methods reach it both through the userClassDAO field
			// and the UserClassDAO property, which return the same object.
			userClassDAO = LANDANEX.CA.DAL.CADAOFactory.GetUserClassDAO();
		}
		/// <summary>
		/// 验证用户类别的合法性
		/// </summary>
		/// <param name="userClass"></param>
		/// <returns></returns>
		public bool ValidateUserClass(CAUserCLS userClass, ref string errMsg)
		{
			try
			{
				//参数合法性
				if (userClass == null)
				{
					errMsg="用户类别信息对象为空值！";
					return false;
				}
				// IsNullOrEmpty rejects both null and "", but a name of only spaces passes this
				// check.
				if (string.IsNullOrEmpty(userClass.Name))
				{
					errMsg="用户类别名称为空！";
					return false;
				}

				// errMsg is cleared on success, so a message left over from an earlier call does
				// not reach the caller.
				errMsg="";

				return true;
			}
			catch (Exception ex)
			{
				if (userClass != null)
				{
					AddExceptionData(this, ex, "userClass.Name", userClass.Name);
				}
				throw ex;
			}
		}


		/// <summary>
		/// 创建用户类别
		/// </summary>
		/// <param name="userClass"></param>
		/// <returns></returns>
		public bool CreateUserClass(CAUserCLS userClass, ref string errMsg)
		{
			try
			{
				#region 验证
				// Validation failure returns false with errMsg already set by ValidateUserClass,
				// and the DAO is not called.
				if (!this.ValidateUserClass(userClass, ref errMsg))
				{
					return false;
				}
				#endregion

				UserClassDAO.InsertUserClass(userClass);

				return true;
			}
			catch (Exception ex)
			{
				if (userClass != null)
				{
					AddExceptionData(this, ex, "userClass.Name", userClass.Name);
				}
				throw ex;
			}
		}


		/// <summary>
		/// 修改用户类别
		/// </summary>
		/// <param name="userClass"></param>
		/// <returns></returns>
		public bool UpdateUserClass(CAUserCLS userClass, ref string errMsg)
		{
			try
			{
				#region 验证
				if (!this.ValidateUserClass(userClass, ref errMsg))
				{
					return false;
				}
				#endregion

				UserClassDAO.UpdateUserClass(userClass);

				return true;
			}
			catch (Exception ex)
			{
				if (userClass != null)
				{
					AddExceptionData(this, ex, "userClass.UserCLSID", userClass.UserCLSID);
					AddExceptionData(this, ex, "userClass.Name", userClass.Name);
				}
				throw ex;
			}
		}


		/// <summary>
		/// 删除用户类别
		/// </summary>
		/// <param name="userClass"></param>
		/// <returns></returns>
		public bool DeleteUserClass(CAUserCLS userClass, ref string errMsg)
		{
			try
			{
				//参数合法性
				if (userClass == null)
				{
					errMsg = "用户类别信息对象为空值！";
					return false;
				}

				//验证是否允许删除
				//验证下级
				if (userClassDAO.IfExistChild(userClass))
				{
                    // Children are checked before usage, so a class that has both gets only this
                    // message.
                    errMsg = "请先删除当前用户类别的下级节点！";
					return false;
				}
				//验证是否使用
				if (userClassDAO.ifUsed(userClass))
				{
                    errMsg = "当前用户类别已经使用，不允许删除！";
					return false;
				}

				// The delete is keyed only by UserCLSID and runs only after both the child check
				// and the usage check have passed.
				UserClassDAO.DeleteUserClass(userClass.UserCLSID);

				return true;
			}
			catch (Exception ex)
			{
				if (userClass != null)
				{
					AddExceptionData(this, ex, "userClass.UserCLSID", userClass.UserCLSID);
					AddExceptionData(this, ex, "userClass.Name", userClass.Name);
				}
				throw ex;
			}
		}


        /// <summary>
        /// 删除用户类别
        /// </summary>
        /// <param name="userCLSID"></param>
        /// <returns></returns>
        public bool DeleteUserClass(int userCLSID, ref string errMsg)
        {
            try
            {
                // This overload loads the class by ID and applies the same child and usage checks
                // as the object overload.
                CAUserCLS userClass = UserClassDAO.SelectUserClass(userCLSID);
                if (userClass != null)
                {
                    // Delegating keeps the checks and error messages in a single place.
                    return DeleteUserClass(userClass, ref errMsg);
                }
                UserClassDAO.DeleteUserClass(userCLSID);

                return true;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "uerCLSID", userCLSID);
                throw ex;
            }
        }

		/// <summary>
		/// 根据类别ID查询用户类别
		/// </summary>
		/// <param name="userCLSID"></param>
		/// <param name="errMsg"></param>
		/// <returns></returns>
		public CAUserCLS FindUserClass(int userCLSID)
		{
			try
			{
				return UserClassDAO.SelectUserClass(userCLSID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "uerCLSID", userCLSID);
				throw ex;
			}
		}


		/// <summary>
		/// 查询当前用户类别及父级用户类别
		/// </summary>
		/// <param name="userCLSID"></param>
		/// <param name="errMsg"></param>
		/// <returns></returns>
		public List<CAUserCLS> FindUserClassWithChieldClasses(int userCLSID)
		{
			try
			{
				return UserClassDAO.SelectUserClassWithChieldClasses(userCLSID);
			}
			catch (Exception ex)
			{
				AddExceptionData(this, ex, "uerCLSID", userCLSID);
				throw ex;
			}
		}


		/// <summary>
		/// 查询所有用户类别
		/// </summary>
		/// <param name="errMsg"></param>
		/// <returns></returns>
		public List<CAUserCLS> FindAllUserClasses()
		{
			try
			{
				return UserClassDAO.SelectAllUserClasses();
			}
			catch (Exception e)
			{
				// No argument exists to attach, so the exception is rethrown unchanged.
				throw e;
			}
		}


		/// <summary>
		/// 查询当前菜单下所有操作员可用的用户类别
		/// </summary>
		/// <param name="menuCode"></param>
		/// <returns></returns>
		public List<CAUserCLS> FindAllUserClasses(string menuCode)
		{
			try
			{
				return UserClassDAO.SelectAllUserClasses(menuCode);
			}
			catch (Exception e)
			{
				throw e;
			}
		}



	}
}
