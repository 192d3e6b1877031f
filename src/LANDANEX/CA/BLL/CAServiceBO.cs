/*
 * Acts as a facade implementing ICAService, forwarding user, menu, account-right and data-right
 * queries to business services obtained from CABOFactory. The constructor builds four of those
 * services once and reuses them for the object's lifetime, while the account service is fetched
 * anew on each use. Most methods wrap a single call, attach their arguments to any exception
 * through AddExceptionData from CABaseBO, and rethrow. UpdateUserPWD instead reports failure
 * through errMsg and a false result. DealwithDataRightString is the one method that transforms
 * data itself: it rewrites stored filter text by putting the caller's table alias and column name
 * in place of the placeholder and the element code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

using LANDANEX.CA.Model.CA;
using LANDANEX.CA.BLL.AppType;
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.BLL.DataRight;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.CA.BLL.CaAccount;

namespace LANDANEX.CA.BLL
{
    public class CAServiceBO : CABaseBO, ICAService
    {
        #region "Fields"

        /// <summary>
        /// Set once in the constructor and read through the DataRightService property. The instance
        /// is kept for the life of this object.
        /// </summary>
        private IDataRightService dataRightService;
        private IUserService userService;
        private IFunctionRightService functionRightService;
        private IRuleManageService ruleManageService;
        private ICaAccountService caAccountService;

        private IUserService UserService
        {
            get
            {
                return userService;
            }
        }
        private IFunctionRightService FunctionRightService
        {
            get
            {
                return functionRightService;
            }
        }
        private IDataRightService DataRightService
        {
            get
            {
                return dataRightService;
            }
        }
        private IRuleManageService RuleManageService
        {
            get
            {
                return ruleManageService;
            }
        }
        /// <summary>
        /// Unlike the private properties above, this one asks CABOFactory on every read. As a
        /// result, GetCaAccount and InsertUserAccount each work with a new account service instance
        /// rather than a stored one.
        /// </summary>
        public ICaAccountService CaAccountService
        {
            get
            {
                return (CABOFactory.GetCaAccountService());
            }
        }

        /// <summary>
        /// This is the alias token that DealwithDataRightString swaps for the caller's table alias.
        /// An "x" that stands as a whole word in stored filter text is treated as this token.
        /// </summary>
        public string DataRightPlaceholder
        {
            // The value goes through Regex.Escape before use, so a token containing regex symbols
            // would still match literally.
            get { return "x"; }
        }

        #endregion


        #region "构造函数"
        /// <summary>
        /// All four services are created eagerly here, so building a CAServiceBO constructs each of
        /// those BOs even if only one method is later used.
        /// </summary>
        public CAServiceBO()
        {
            userService = CABOFactory.GetUserService();
            functionRightService = CABOFactory.GetFunctionRightService();
            dataRightService = CABOFactory.GetDataRightService();
            ruleManageService = CABOFactory.GetRuleManageService();
        }

        /// <summary>
        /// Like most methods below, this forwards to one service, and on failure records the
        /// argument on the exception with AddExceptionData before rethrowing it to the caller.
        /// </summary>
        public List<string> FindAllElementCodesOfDataRightFieldInOneMenu(int menuId)
        {
            try
            {
                return RuleManageService.FindAllElementCodesOfDataRightFieldInOneMenu(menuId);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuId", menuId);
                throw ex;
            }
        }

        public List<int> FindUserAppTypeRight(int userID)
        {
            try
            {
                return FunctionRightService.FindUseableAppTypeRight(userID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);

                throw ex;
            }

        }

        /// <summary>
        /// 查询用户账户权限！
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<CAAccRight> FindAcctRight(int userID)
        {
            try
            {
                return FunctionRightService.FindAcctRight(userID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);

                throw ex;
            }
        }

        public string GetCaAccount(int userID)
        {
            try
            {
                return CaAccountService.FindCaAccountSql(userID);
            }
            catch (Exception ex)
            {
                // A zero user ID is not recorded on the exception; any other value, including a
                // negative one, is.
                if (userID != 0)
                {
                    AddExceptionData(this, ex, "user.UserID", userID);
                }

                throw ex;
            }
        }

        /// <summary>
        /// Failures here are rethrown without attaching the account list to the exception.
        /// </summary>
        public void InsertUserAccount(List<CAAccUBnk> caAccUB)
        {
            try
            {
                CaAccountService.InsertUserAccount(caAccUB);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public CAUser FindUser(int userID)
        {
            try
            {
                return UserService.FindUser(userID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }

        /// <summary>
        /// 登录界面登录验证用户登录！
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public CAUser FindUser(string userCode)
        {
            // A null or empty code returns null without touching the user service, so callers must
            // handle a null result here as well as on a lookup miss.
            if (string.IsNullOrEmpty(userCode)) return null;
            try
            {
                // ToLower uses the current culture, so "ADMIN" and "Admin" both reach the service
                // as "admin".
                return UserService.FindUser(userCode.ToLower());
            }
            catch (System.Exception ex)
            {
                AddExceptionData(this, ex, "userCode", userCode);
                throw ex;
            }
        }

        /// <summary>
        /// 按用戶類型檢索！
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<CAUser> FindUsersByType(int type)
        {
            try
            {
                return UserService.FindUsersByType(type);
            }
            catch (System.Exception ex)
            {
                AddExceptionData(this, ex, "type", type);
                throw ex;
            }
        }

        /// <summary>
        /// 修改职员密码信息！
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="newPWD"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool UpdateUserPWD(int userID, string newPWD, ref string errMsg)
        {
            try
            {
                // The password change is read-modify-write: the full user record is fetched, only
                // Password is replaced with the value exactly as given, and the whole record is
                // saved through UpdateUser, which reports its own failures in errMsg.
                CAUser user = UserService.FindUser(userID);
                if (user == null)
                {
                    errMsg = "无法取得用户信息！";
                    return false;
                }
                user.Password = newPWD;
                return UserService.UpdateUser(user, ref errMsg);

            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one does not rethrow. The arguments are still
                // attached, the message goes to errMsg, and the caller gets false, the same signal
                // as a missing user.
                AddExceptionData(this, ex, "userID", userID);
                errMsg = ex.Message;
                return false;
            }
        }

        public List<string> GetSuperDepListByUserID(int userID)
        {
            try
            {
                return UserService.GetSuperDepListByUserID(userID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        /// <summary>
        /// 系统菜单绑定
        /// </summary>
        /// <returns></returns>
        public DataTable FindSystemManageMenu()
        {
            try
            {
                return FunctionRightService.FindSystemMenu();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 按系统类型
        /// </summary>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        public DataTable FindUseableMenu(int appTypeID)
        {
            try
            {
                return FunctionRightService.FindUseableMenu(appTypeID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "appTypeID", appTypeID);
                throw ex;
            }
        }

        /// <summary>
        /// This overload supplies VirtualACCTID from CABaseBO as the account, so it behaves like
        /// calling the three-argument overload with that value.
        /// </summary>
        public DataTable FindUseableMenu(int userID, int appTypeID)
        {
            try
            {
                return FunctionRightService.FindUseableMenu(userID, appTypeID, VirtualACCTID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "appTpeID", appTypeID);

                throw ex;
            }
        }
        /// <summary>
        /// 按系统类型
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="appTpeID"></param>
        /// <param name="acctID">账户ID</param>
        /// <returns></returns>
        public DataTable FindUseableMenu(int userID, int appTpeID, int acctID)
        {
            try
            {
                return FunctionRightService.FindUseableMenu(userID, appTpeID, acctID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "appTpeID", appTpeID);
                AddExceptionData(this, ex, "acctID", acctID);

                throw ex;

            }
        }

        /// <summary>
        /// 判断用户对当前账户是否具有权限
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="acctID">账户ID</param>
        /// <returns>True：具有权限 False：无权限</returns>
        public bool JudgeAccRight(int userID, int acctID)
        {
            try
            {
                return FunctionRightService.JudgeAccRight(userID, acctID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                throw ex;
            }
        }


        /// <summary>
        /// 检索可用按钮
        /// </summary>
        /// <param name="acFuncID"></param>
        /// <returns></returns>
        public DataTable FindUseableButtonByACFuncID(int acFuncID)
        {
            try
            {
                return FunctionRightService.FindUseableButtonByACFuncID(acFuncID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }

        /// <summary>
        /// 检索当前菜单型按钮
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public DataTable FindUseableButtonByMenuID(int menuID)
        {
            try
            {
                return FunctionRightService.FindUseableButtonByMenuID(menuID);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }

        /// <summary>
        /// 检索该菜单可用数据权限【运算符或数值比较】！
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="menuID"></param>
        /// <param name="elementCode"></param>
        /// <returns></returns>
        public string FindDataRight(int userID, int menuID, string elementCode)
        {
            try
            {
                // As with the two-argument menu overload, the account here comes from
                // VirtualACCTID; the four-argument overload below takes it explicitly.
                return DataRightService.FindDataRight(userID, VirtualACCTID, menuID, elementCode);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "menuID", menuID);
                AddExceptionData(this, ex, "elementCode", elementCode);
                throw ex;
            }
        }

        public string FindDataRight(int userID, int acctID, int menuID, string elementCode)
        {
            try
            {
                return DataRightService.FindDataRight(userID, acctID, menuID, elementCode);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                AddExceptionData(this, ex, "menuID", menuID);
                AddExceptionData(this, ex, "elementCode", elementCode);
                throw ex;
            }
        }

        /// <summary>
        /// 处理数据权限字符串
        /// </summary>
        /// <param name="elementCode"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string DealwithDataRightString(string dataRight, string elementCode, string aliasName, string fieldName)
        {
            try
            {
                // An empty string or the exact text "(1=1)" is returned untouched. Any other
                // value, including "( 1=1 )" with spaces, goes through both substitutions. A null
                // dataRight throws here and is rethrown with all four arguments attached.
                if (dataRight.Length > 0 && dataRight != "(1=1)")
                {
                    // Each Replace matches only whole tokens, not text inside longer words. The
                    // second Replace also sees text the first one inserted. For example, with
                    // alias "t" and element code "AG", "x.AG = 5" becomes "t.AG = 5" and then
                    // "t.agency_id = 5" when the field is "agency_id".
                    string aliased = Regex.Replace(dataRight, @"(?<!\w)" + Regex.Escape(DataRightPlaceholder) + @"(?!\w)", aliasName.Replace("$", "$$"));
                    // Doubling each "$" makes Regex.Replace insert the alias and field names
                    // literally, so a name such as "a$1" is not read as a group reference.
                    // Regex.Escape likewise lets an element code containing regex symbols match as
                    // plain text.
                    return Regex.Replace(aliased, @"(?<!\w)" + Regex.Escape(elementCode) + @"(?!\w)", fieldName.Replace("$", "$$"));
                }
                // Only the empty or "(1=1)" input reaches this line, and it is returned exactly as
                // received.
                return dataRight;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "dataRight", dataRight);
                AddExceptionData(this, ex, "elementCode", elementCode);
                AddExceptionData(this, ex, "aliasName", aliasName);
                AddExceptionData(this, ex, "fieldName", fieldName);
                throw ex;
            }
        }
        #endregion

        #region ICAService 成员


        public DataTable FindUserRight()
        {
            try
            {
                // This method and FindElementInfo read the userService field directly rather than
                // through the UserService property, which returns the same instance. No input data
                // is attached to the exception on failure.
                return userService.FindUserRight();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ICAService 成员

        /// <summary>
        /// 查询对应编码！
        /// </summary>
        /// <param name="tableCode"></param>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public string FindElementInfo(string tableCode, int itemID)
        {
            try
            {
                // tableCode and itemID are passed through unchanged, and neither is recorded on
                // the exception if the lookup fails.
                return userService.FindElementInfo(tableCode, itemID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
