/*
 * Applies user business rules before handing storage to a DAO taken from the factory once, in the
 * constructor. Create and update first run ValidateUser, then lower-case the user code so codes
 * compare without regard to case, then ask the DAO whether the code is already taken before
 * writing. Expected rule failures come back as false, with the reason written to the ref errMsg
 * parameter. Unexpected exceptions are tagged with the relevant key values through
 * AddExceptionData and rethrown. The query, relation and right methods pass their arguments to the
 * DAO and return its result unchanged.
 */
using System;
using System.Collections.Generic;

using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.IDAL.User;

using System.Data;

namespace LANDANEX.CA.BLL.User
{
    /// <summary>
    /// 业务逻辑类【用户】
    /// </summary>
    public class UserBO : CABaseBO, IUserService
    {
        #region 变量
        /// <summary>
        /// Assigned once in the constructor and never replaced; the methods use this field
        /// directly, and the UserDAO property only exposes the same reference.
        /// </summary>
        private IUserDAO userDAO;//用户DAO
        #endregion

        #region 属性
        /// <summary>
        /// 用户DAO
        /// </summary>
        private IUserDAO UserDAO
        {
            get
            {
                return this.userDAO;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UserBO()
        {
            // The DAO is fetched eagerly here rather than on first use, so a factory failure
            // surfaces when the object is constructed.
            this.userDAO = LANDANEX.CA.DAL.CADAOFactory.GetUserDAO();
        }
        #endregion 构造函数

        #region 方法
        /// <summary>
        /// 功  能：检验用户信息
        /// 参  数：user：用户信息
        /// 返回值：true:检验成功;false:检验失败
        /// </summary>
        public bool ValidateUser(CAUser user, ref string errMsg)
        {
            try
            {
                // The checks run in a fixed order and the first failure wins, so errMsg holds only
                // one message. For example, a user with an empty code and an empty name reports
                // only the code.
                if (user == null)
                {
                    errMsg = "用户信息对象为空值！";
                    return false;
                }
                if (string.IsNullOrEmpty(user.Code) == true)
                {
                    errMsg = "用户编码为空！";
                    return false;
                }
                if (string.IsNullOrEmpty(user.Name) == true)
                {
                    errMsg = "用户名称为空！";
                    return false;
                }
                // An OnlineNum of 1 passes; 0, the value left by an unselected drop-down, and any
                // negative number are rejected.
                if (user.OnlineNum < 1)//非列表中信息下拉框,无值时默认为0
                {
                    errMsg = "在线用户数不能小于1！";
                    return false;
                }                
                // errMsg is cleared on success, so a message left over from an earlier call does
                // not survive a passing validation.
                errMsg = "";
                return true;
            }
            catch (Exception e)
            {
                // user.Code is attached only when the user object exists, so building the
                // exception data cannot itself throw a NullReferenceException.
                if (user != null)
                {
                    this.AddExceptionData(this, e, "user.Code", user.Code);
                }
                throw e;
            }
        }

        /// <summary>
        /// 功  能：创建用户对象
        /// 参  数：user：用户对象；errMsg：错误信息
        /// 返回值：true:成功；false：失败
        /// </summary>
        public bool CreateUser(CAUser user, ref string errMsg)
        {
            try
            {
                // Validation runs first because it guarantees a non-empty Code, which the ToLower
                // call below needs.
                if (ValidateUser(user, ref errMsg) == false)
                {
                    return false;
                }
                // The code is lower-cased on the caller's own object before the existence check,
                // so "Admin" and "admin" count as the same code. The caller's object keeps the
                // lower-cased code even when false is returned.
                user.Code = user.Code.ToLower();
                // The existence check and the insert are two separate DAO calls made in that
                // order; the insert runs only after the check reports no match.
                if (userDAO.ExistUserCode(user.Code) == true)
                {
                    errMsg = "用户编码已存在！";
                    return false;
                }
                this.userDAO.InsertUser(user);
                return true;
            }
            catch (Exception e)
            {
                if (user != null)
                {
                    this.AddExceptionData(this, e, "user.Code", user.Code);
                }
                throw e;
            }
        }

        /// <summary>
        /// 功  能：更新用户信息
        /// 参  数：user：用户信息
        /// </summary>
        public bool UpdateUser(CAUser user, ref string errMsg)
        {
            try
            {
                if (ValidateUser(user, ref errMsg) == false)
                {
                    return false;
                }
                user.Code = user.Code.ToLower();
                // The repeat check is given the user's own ID along with the lower-cased code,
                // whereas CreateUser's check takes only the code.
                if (userDAO.RepeatUserCode(user.UserID, user.Code) == true)
                {
                    errMsg = "用户编号与现有记录重复！";
                    return false;
                }
                this.userDAO.UpdateUser(user);
                return true;
            }
            catch (Exception e)
            {
                if (user != null)
                {
                    this.AddExceptionData(this, e, "user.UserID", user.UserID);
                    this.AddExceptionData(this, e, "user.Code", user.Code);
                }
                throw e;
            }
        }

        /// <summary>
        /// 功  能：删除用户信息
        /// 参  数：user：用户信息；errMsg：错误信息
        /// </summary>
        public bool DeleteUser(CAUser user, ref string errMsg)
        {
            try
            {
                // Only a null object is rejected; unlike create and update, neither code nor name
                // is validated before the DAO delete.
                if (user == null)
                {
                    errMsg = "用户信息对象为空值！";
                    return false;
                }
                // The whole object is passed to the DAO, and its UserID is the value recorded if
                // the delete throws.
                this.userDAO.DeleteUser(user);
                return true;
            }
            catch (Exception e)
            {
                if (user != null)
                {
                    this.AddExceptionData(this, e, "user.UserID", user.UserID);                    
                }
                throw e;
            }
        }

        /// <summary>
        /// 功  能：删除用户信息
        /// 参  数：userCode：用户编码；errMsg：错误信息
        /// </summary>
        public bool DeleteUser(string userCode, ref string errMsg)
        {
            try
            {
                if (string.IsNullOrEmpty(userCode))
                {
                    errMsg = "用户编码为空值！";
                    return false;
                }
                // The code is lower-cased to match the form that CreateUser and UpdateUser store,
                // so a mixed-case argument still targets the same record.
                this.userDAO.DeleteUser(userCode.ToLower());
                return true;
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userCode", userCode);
                throw e;
            }
        }

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>用户信息</returns>
        public CAUser FindUser(int userID)
        {
            try
            {
                // The DAO's result is passed through unchanged; only exceptions are tagged, with
                // the ID.
                return this.userDAO.SelectUser(userID);    
            }
            catch(Exception e)
            {
                this.AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }
        
        /// <summary>
        /// 查询用户
        /// </summary>
        /// <param name="userCode">用户编码</param>
        /// <returns>用户</returns>
        public CAUser FindUser(string userCode)
        {
            try
            {
                // The lookup code is lower-cased to match stored codes. A null userCode throws
                // inside the try, so the exception is tagged with a null value and rethrown rather
                // than the method returning null.
                return userDAO.SelectUser(userCode.ToLower());
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userCode", userCode);
                throw e;
            }
        }
        
        /// <summary>
        /// 功  能：根据用户类型从数据库中获取用户数据.
        /// 参  数：type：用户类型
        /// 返回值：List:型对象,包括用户类型为特定类型的所有用户数据
        /// </summary>
        public List<CAUser> FindUsersByType(int type)
        {
            try
            {
                return this.userDAO.SelectUsersByType(type);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "type", type);
                throw e;
            }
        }
        
        /// <summary>
        /// 功  能：根据菜单编码从数据库中获取对应的用户数据.
        /// 参  数：menucode：菜单编码
        /// 返回值：List:型对象,包括用户类型的所有用户数据
        /// </summary>
        public List<CAUser> FindUsersByMenuCode(string menucode)
        {
            try
            {
                return this.userDAO.SelectUsersByMenuCode(menucode);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "菜单号", menucode);
                throw e;
            }
        }

        /// <summary>
        /// 功  能：根据菜单编码以及用户类别从数据库中获取对应的用户数据.
        /// 参  数：menucode：菜单编码,userCLSID 用户类别
        /// 返回值：List:型对象,包括用户类型的所有用户数据
        /// </summary>
        public List<CAUser> FindUsersByMenuCodeAndUserCLS(string menucode, int userCLSID)
        {
            try
            {
                // Only the menu code is added to the exception data; userCLSID is not recorded
                // when this call fails.
                return this.userDAO.SelectUsersByMenuCodeAndUserCLS(menucode, userCLSID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "菜单号", menucode);
                throw e;
            }
        }
        
        /// <summary>
        /// 功 能：按用户类别获取属于该用户类别的用户
        /// 参 数：userCLSID：用户类别ID
        /// 返回值：属于该用户类别的用户集合
        /// </summary>
        public List<CAUser> FindUserByUserClass(int userCLSID)
        {
            try
            {
                return this.userDAO.SelectUserByUserClass(userCLSID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userCLSID", userCLSID);
                throw e;
            }
        }
        
        /// <summary>
        /// 根据用户类别获取用户表
        /// </summary>
        /// <param name="userCLSID"></param>
        /// <returns></returns>
        public System.Data.DataTable FindUserByUserClassDT(int userCLSID)
        {
            try
            {
                return this.userDAO.SelectUserByUserClassDT(userCLSID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userCLSID", userCLSID);
                throw e;
            }
        }
        
        /// <summary>
        /// 功 能：按管理员获取由该管理员管理的用户
        /// 参 数：managerID：管理员ID
        /// 返回值：用户集
        /// </summary>
        public List<CAUser> FindUsersByManagerID(int managerID)
        {
            try
            {
                return this.userDAO.SelectUsersByManagerID(managerID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "managerID", managerID);
                throw e;
            }
        }
        
        /// <summary>
        /// 功 能：按用户状态获取用户数据
        /// 参 数：userState：<see cref="LANDANEX.CA.Model.UserState"/>用户状态
        /// 返回值：用户集
        /// </summary>        
        public List<CAUser> FindUsersByUserState(UserState userState)
        {
            try
            {
                return this.userDAO.SelectUsersByUserState(userState);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userState", userState);
                throw e;
            }
        }
        
        /// <summary>
        /// 获取业务模式
        /// </summary>
        /// <returns>0是集中式，1是分布式</returns>
        public int GetBusinessModeCode()
        {
            try
            {
                // Failures here are rethrown without any exception data, since the call has no
                // arguments to record.
                return this.userDAO.GetBusinessModeCode();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 根据用户ID获取该用户允许登录的上级单位ID集合
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>上级单位ID集合</returns>
        public List<int> GetSuperDepByUserID(int userID)
        {
            try
            {
                return this.userDAO.GetSuperDepByUserID(userID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }

        /// <summary>
        /// 根据用户ID删除关联表里的与上级单位的关联信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        public void DeleteSuperDepRelationByUserID(int userID)
        {
            try
            {
                 // Removes all of the user's superior-unit links in one DAO call. Together with
                 // InsertSuperDepRelationByUserID this lets a caller replace a user's set, but the
                 // two are separate calls and this class does not group them.
                 this.userDAO.DeleteSuperDepRelationByUserID(userID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }
        /// <summary>
        /// 根据用户ID在关联表里增加与上级单位的关联信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        public void InsertSuperDepRelationByUserID(int userID, List<int> superDepIDList)
        {
            try
            {
                // Only userID is recorded on failure; the superDepIDList contents go to the DAO as
                // given, with no null or duplicate checks here.
                this.userDAO.InsertSuperDepRelationByUserID(userID, superDepIDList);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }
        /// <summary>
        /// 根据用户ID获取该用户允许登录的上级单位信息集合
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>上级单位信息集合</returns>
        public List<string> GetSuperDepListByUserID(int userID)
        {
            try
            {
                // Returns the unit information as strings, in contrast to GetSuperDepByUserID,
                // which returns unit IDs as integers.
                return this.userDAO.GetSuperDepListByUserID(userID);
            }
            catch (Exception e)
            {
                this.AddExceptionData(this, e, "userID", userID);
                throw e;
            }
        }
        #endregion 方法

        #region 普通菜单权限_数据权限
        /// <summary>
        /// 获取用户权限列表
        /// </summary>
        /// <returns></returns>
        public DataTable FindUserRight()
        {
            try
            {
                // Passes through the DAO's rights table; failures are rethrown with no exception
                // data attached.
                return this.userDAO.FindUserRight();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion 普通菜单权限_数据权限

        #region  档案概要

        /// <summary>
        /// 获取元素信息 
        /// </summary>
        /// <param name="tableCode"></param>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public string FindElementInfo(string tableCode, int itemID)
        {
            try
            {
                // tableCode and itemID are handed to the DAO unchanged and are not recorded in the
                // exception when the call fails.
                return this.userDAO.FindElementInfo(tableCode,itemID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
