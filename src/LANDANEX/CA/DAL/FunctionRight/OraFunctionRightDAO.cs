/*
 * Reads and writes a user's permission tree in an Oracle schema: application-type rights, account
 * rights, the functions (menus) granted under each account right, and for each function its
 * button-level operation rights and one data right. Saving walks the tree from the top down. Each
 * row gets a new key from a named sequence, and each parent's key is passed to its children.
 * Deleting builds PL/SQL blocks that remove child rows before parent rows. An update re-reads
 * stored data rights into the incoming object, deletes everything, reinserts the object, and then
 * purges invalid data-right rules in a second transaction.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using DDTek.Oracle;
using Raltetec.Tools.DAC;

using LANDANEX.Framework.DTO;
using LANDANEX.CA.IDAL;
using LANDANEX.CA.IDAL.FunctionRight;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.DAL.FunctionRight
{
    /// <summary>
    /// 管理员角色/用户授权数据访问操作类
    /// </summary>
    internal class OraFunctionRightDAO : CAOraBaseDAO, IFunctionRightDAO
    {
        #region 三层之间传递对象方法
        /// <summary>
        /// 保存用户功能权限
        /// </summary>
        /// <param name="userRight">
        /// 用户及其权限信息
        /// </param>
        public void InsertUserFunctionRight(CAUser userRight)
        {
            // The whole insert runs in one transaction, so a failure in any nested save rolls back
            // every row already written for this user in this call.
            DBAccess.BeginTransaction();
            try
            {
                // No delete runs first, so rows already stored for the user stay and these are
                // added to them; InsertFunction also writes the new keys and creation dates back
                // into the objects inside userRight.
                InsertFunction(userRight);
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                // A null userRight makes InsertFunction throw on its first list access; this guard
                // keeps the catch from raising a second NullReferenceException that would replace
                // the original one.
                if (userRight != null)
                {
                    AddExceptionData(this, ex, "userRight.UserID", userRight.UserID);
                }
                // The same exception object is rethrown, now carrying the user ID in its attached
                // data.
                throw ex;
            }
        }

        /// <summary>
        /// Replaces a user's whole permission set with the one in userRight. The delete and the
        /// reinsert share one transaction, so a failed insert leaves the old rights in place.
        /// userRight must hold the complete new state, because anything missing from it is gone
        /// once the commit succeeds.
        /// </summary>
        public void UpdateUserFunctionRight(CAUser userRight)
        {
            DBAccess.BeginTransaction();
            try
            {
                // This must run before InsertFunction. DeleteFunction calls GetDataRight, which
                // copies the stored data rights into userRight so that InsertFunction saves them
                // again under the new function keys. Both deletes are keyed by USERID, so running
                // the insert first would lead to the new rows being removed as well.
                DeleteFunction(userRight);
                //传入的对象应该是最新的
                InsertFunction(userRight);
                // After this commit the new rights stand, whatever happens in the cleanup
                // transaction below.
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                if (userRight != null)
                {
                    AddExceptionData(this, ex, "userRight.UserID", userRight.UserID);
                    AddExceptionData(this, ex, "userRight.Code", userRight.Code);
                }
                // When the first transaction fails, this throw leaves the method before the
                // cleanup transaction is started.
                throw ex;
            }

            //删除无效的数据授权关系(修改权限后进行此操作)
            //如果修改权限和删除无效的数据授权关系不在同一个事务，需要捕获更新权限过程中出现的异常
            DBAccess.BeginTransaction();
            try
            {
               
                // This is reached only after the replacement has committed, so the purge runs
                // against the rights as just stored.
                CADAOFactory.GetDataRightDAO().DeleteInvalidationDataRightRule();
                DBAccess.CommitTransaction();

            }
            catch (Exception ex)
            {
                // This rolls back only the cleanup. The permission update committed above stays,
                // yet the caller still gets the exception, so an error from this method does not
                // mean the rights are unchanged.
                DBAccess.RollbackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// 删除用户功能权限
        /// </summary>
        /// <param name="user">
        /// 用户及其权限信息
        /// </param>
        public void DeleteUserFunctionRight(CAUser user)
        {
            // Unlike the insert and update methods, this one begins no transaction. DeleteFunction
            // issues several statements (the app-right delete, then one or more PL/SQL blocks),
            // and each runs under whatever transaction state DBAccess currently holds.
            try
            {
                // Before deleting, DeleteFunction runs GetDataRight, which overwrites AccRightID,
                // ACFuncID and DataRight in user's objects with the values from the stored rows.
                DeleteFunction(user);
            }
            catch (Exception ex)
            {
                if (user != null)
                {
                    AddExceptionData(this, ex, "user.UserID", user.UserID);
                    AddExceptionData(this, ex, "user.Code", user.Code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 根据菜单编号查询上属功能权限对象
        /// </summary>
        /// <param name="acFuncID">菜单编号</param>
        /// <returns>功能权限</returns>
        public CAAccFunc SelectOneAccFunction(int acFuncID)
        {
            try
            {
                CAAccFunc accFunc = null;

                // The integer acFuncID is formatted straight into the statement text, and Schema
                // prefixes the table name.
                String strSql = String.Format("Select ACFUNCID, ACCRIGHTID, MENUID, MANAGERID, CREATEDATE From {0}T_CAACCFUNC WHERE ACFUNCID={1}",
                    Schema, acFuncID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CAACCFUNC");
                // Exactly one row is required. Zero rows and several rows both leave accFunc null,
                // so a null result means "not found or not unique".
                if (dt.Rows.Count == 1)
                {
                    accFunc = new CAAccFunc();

                    // GetIntFieldValue reads by column position, so indexes 0 to 4 must stay
                    // aligned with the order of the select list above.
                    accFunc.ACFuncID = GetIntFieldValue(dt.Rows[0], 0);
                    accFunc.AccRightID = GetIntFieldValue(dt.Rows[0], 1);
                    accFunc.MenuID = GetIntFieldValue(dt.Rows[0], 2);
                    accFunc.ManagerID = GetIntFieldValue(dt.Rows[0], 3);
                    // CreateDate is kept as the text of the database value and is not parsed.
                    accFunc.CreateDate = dt.Rows[0][4].ToString();

                    // Two more queries fill the child rights, so a single lookup costs three round
                    // trips.
                    accFunc.OperRight = SelectOperationRight(accFunc.ACFuncID);
                    // SelectDataRight never returns null. When the function has no data right,
                    // this is an object whose fields are all left at their defaults.
                    accFunc.DataRight = SelectDataRight(accFunc.ACFuncID);
                }

                return accFunc;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询应用系统功能权限
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<CAAppRight> SelectAppTypeRight(Int32 userID)
        {
            try
            {
                // Ordering by APPTYPEID returns the list sorted by application type. Unlike the
                // string overload, this query needs no join.
                String strSql = String.Format("Select APPRIGHTID, USERID, APPTYPEID, MANAGERID, CREATEDATE FROM {0}T_CAAPPRIGHT Where USERID = {1} ORDER BY APPTYPEID",
                    Schema, userID);

                // When there are no rows the method returns an empty list, not null.
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CAAPPRIGHT");

                List<CAAppRight> appList = new List<CAAppRight>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // CreateAppRight maps by position, in the order APPRIGHTID, USERID, APPTYPEID,
                    // MANAGERID, CREATEDATE, which this select list follows.
                    appList.Add(this.CreateAppRight(dt.Rows[i]));
                }

                return appList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户菜单权限
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public List<CAAppRight> SelectAppTypeRight(string userCode)
        {
            try
            {
            
                // The join through T_CAUSER resolves the user code to USERID. The '?' marker is
                // bound from DbParas. There is no ORDER BY here, so the row order is whatever
                // Oracle returns.
                String strSql = String.Format("SELECT a.APPRIGHTID, a.USERID, a.APPTYPEID, a.MANAGERID, a.CREATEDATE " +
                    "FROM {0}T_CAAPPRIGHT a, {0}T_CAUSER b WHERE a.USERID = b.USERID AND b.CODE = ?", Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = new OracleParameter("@CODE", OracleDbType.NVarChar);
                // A null userCode is bound as DBNull. In SQL "b.CODE = NULL" is never true, so the
                // method then returns an empty list.
                param.Value = (object)userCode ?? DBNull.Value;
                DbParas.Add(param);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, DbParas, "T_CAAPPRIGHT");

                List<CAAppRight> appList = new List<CAAppRight>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    appList.Add(this.CreateAppRight(dt.Rows[i]));
                }

                return appList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userCode", userCode);
                throw ex;
            }
        }

        /// <summary>
        /// 查询账务功能权限
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctSysTypeID"></param>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        public List<CAAccFunc> SelectFunctionRight(String userID, Int32 acctSysTypeID, Int32 appTypeID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 查询账务权限下具体的功能权限
        /// </summary>
        /// <param name="accRight">
        /// 账务权限信息 CAAccRight
        /// </param>
        /// <returns></returns>
        public List<CAAccFunc> SelectFunctionRight(CAAccRight accRight)
        {
            try
            {
                List<CAAccFunc> list = new List<CAAccFunc>();
                // Rows are sorted by ACFUNCID, and every function row under this account right is
                // returned.
                String strSql = String.Format("Select ACFUNCID, ACCRIGHTID, MENUID, MANAGERID, CREATEDATE From {0}T_CAACCFUNC WHERE ACCRIGHTID={1} Order By ACFUNCID",
                    Schema, accRight.AccRightID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CAACCFUNC");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CAAccFunc accFunc = new CAAccFunc();
                    // Each integer column is checked for DBNull before Convert.ToInt32, because
                    // that conversion throws on DBNull; a null column leaves the property at its
                    // default.
                    if (dt.Rows[i][0] != DBNull.Value)
                    {
                        accFunc.ACFuncID = Convert.ToInt32(dt.Rows[i][0]);
                    }
                    if (dt.Rows[i][1] != DBNull.Value)
                    {
                        accFunc.AccRightID = Convert.ToInt32(dt.Rows[i][1]);
                    }
                    if (dt.Rows[i][2] != DBNull.Value)
                    {
                        accFunc.MenuID = Convert.ToInt32(dt.Rows[i][2]);
                    }
                    if (dt.Rows[i][3] != DBNull.Value)
                    {
                        accFunc.ManagerID = Convert.ToInt32(dt.Rows[i][3]);
                    }
                    accFunc.CreateDate = dt.Rows[i][4].ToString();


                    // Each function row adds two queries, so n functions cost 1 + 2n round trips
                    // in total (for example, 4 functions cost 9).
                    accFunc.OperRight = SelectOperationRight(accFunc.ACFuncID);
                    accFunc.DataRight = SelectDataRight(accFunc.ACFuncID);
                    list.Add(accFunc);
                }
                return list;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "accRigth.AccRightID", accRight.AccRightID);
                throw ex;
            }
        }

        /// <summary>
        /// Loads the data right of one function. With no rows, every field stays at its default.
        /// With several rows the loop overwrites the same object, so the values of the last row
        /// returned are kept.
        /// </summary>
        private CADataRight SelectDataRight(int acFuncID)
        {
            try
            {
                // The object is created before the query so that an empty result still returns an
                // object and not null.
                CADataRight dataRight = new CADataRight();
                String strSql = String.Format("Select DATARIGHTID, ACFUNCID, SCOPERULEID, MANAGERID, CREATEDATE From {0}T_CADATARIGHT where ACFUNCID={1}",
                    Schema, acFuncID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CADATARIGHT");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][0] != DBNull.Value)
                    {
                        dataRight.DataRightID = Convert.ToInt32(dt.Rows[i][0]);
                    }
                    if (dt.Rows[i][1] != DBNull.Value)
                    {
                        dataRight.AcFuncID = Convert.ToInt32(dt.Rows[i][1]);
                    }
                    if (dt.Rows[i][2] != DBNull.Value)
                    {
                        dataRight.ScopeRuleID = Convert.ToInt32(dt.Rows[i][2]);
                    }
                    if (dt.Rows[i][3] != DBNull.Value)
                    {
                        dataRight.ManagerID = Convert.ToInt32(dt.Rows[i][3]);
                    }
                    // CreateDate is taken with ToString on each row without a DBNull check.
                    dataRight.CreateDate = dt.Rows[i][4].ToString();
                }
                return dataRight;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询账务功能权限
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctSysTypeID"></param>
        /// <returns></returns>
        public List<CAAccFunc> SelectFunctionRight(Int32 userID, Int32 acctSysTypeID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 根据功能权限ID查询操作权限
        /// </summary>
        /// <param name="acFuncID"></param>
        public List<CAOperRight> SelectOperationRight(Int32 acFuncID)
        {
            try
            {
                String strSql = String.Format("SELECT OPERRIGHTID, ACFUNCID, BUTTONID, MANAGERID, CREATEDATE " +
                    "FROM {0}T_CAOPERRIGHT WHERE ACFUNCID = {1}", Schema, acFuncID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CAOPERRIGHT");

                List<CAOperRight> operRightList = new List<CAOperRight>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CAOperRight operRight = new CAOperRight();
                    // OPERRIGHTID goes through Convert.ToInt32 directly, while the other integer
                    // columns go through GetIntFieldValue.
                    operRight.OperRightID = Convert.ToInt32(dt.Rows[i][0]);
                    operRight.ACFuncID = GetIntFieldValue(dt.Rows[i], 1);
                    operRight.ButtonID = GetIntFieldValue(dt.Rows[i], 2);
                    operRight.ManagerID = GetIntFieldValue(dt.Rows[i], 3);
                    operRight.CreateDate = dt.Rows[i][4].ToString();
                    operRightList.Add(operRight);
                }
                // A function with no button rights yields an empty list.
                return operRightList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询账务权限信息
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        public CAAccRight SelectAccRight(Int32 userID, Int32 acctID)
        {
            try
            {
                // Both IDs are formatted into the text. If more than one row matches, only row 0
                // is used below.
                String strSql = String.Format("Select ACCRIGHTID, ACCTID, USERID, MANAGERID, CREATEDATE From {0}T_CAACCRIGHT Where USERID = {1} AND ACCTID = {2}",
                    Schema, userID, acctID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CAACCRIGHT");
                // A null return means the user holds no right for that account.
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                CAAccRight acc = new CAAccRight();
                acc.AccRightID = Convert.ToInt32(dt.Rows[0][0]);
                // AcctID and UserID are copied from the arguments instead of being read from
                // columns 1 and 2; the WHERE clause makes them equal anyway.
                acc.AcctID = acctID;
                acc.UserID = userID;
                acc.ManagerID = GetIntFieldValue(dt.Rows[0], 3);
                acc.CreateDate = dt.Rows[0][4].ToString();
                // AccFunction is not loaded here, unlike the path through CreateAccRight that
                // SelectListAccRight uses.
                return acc;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                throw ex;
            }
        }

        /// <summary>
        /// Loads every account right of a user, ordered by ACCRIGHTID. Each row comes with its full
        /// function subtree, because CreateAccRight calls SelectFunctionRight for that row.
        /// </summary>
        public List<CAAccRight> SelectListAccRight(Int32 userID)
        {
            try
            {
                String strSql = String.Format("Select ACCRIGHTID, ACCTID, USERID, MANAGERID, CREATEDATE FROM {0}T_CAACCRIGHT Where USERID = {1} ORDER BY ACCRIGHTID",
                    Schema, userID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "T_CAACCRIGHT");

                List<CAAccRight> accList = new List<CAAccRight>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // For each account right, CreateAccRight issues 1 + 2n further queries, where
                    // n is the number of functions under it.
                    accList.Add(this.CreateAccRight(dt.Rows[i]));
                }
                return accList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }

        /// <summary>
        /// 根据管理员级别查找菜单权限
        /// </summary>
        /// <param name="caCtrlLevel"></param>
        /// <returns></returns>
        public List<PubMenu> SelectMenusByAppType(CACtrlLevel caCtrlLevel)
        {
            try
            {
                String strSql = "";

                // A null caCtrlLevel throws here. The null guard in the catch then stops a second
                // exception from replacing the first.
                RightCtrlLevel curLevel = caCtrlLevel.CtrlLevel;
                // Only RightCtrlLevel.AppType gets the restricted query; every other level falls
                // through to default.
                switch (curLevel)
                {
                    case RightCtrlLevel.AppType:
                        // The inner subquery filters first (app type, non-null name, appsystem=1,
                        // and at this level only two-character codes). CONNECT BY then builds the
                        // tree from the parentid=0 rows of that filtered set, so a menu whose
                        // parent was filtered out is dropped. The outer ORDER BY code sorts the
                        // final rows by code rather than in tree order.
                        strSql = string.Format("select menuid,apptypeid,code,name,parentid from (select menuid,apptypeid,code,name,parentid from {0}t_pubmenu where apptypeid={1} and name is not null and appsystem=1 and length(code)=2 order by menuid ) connect by prior menuid=parentid start with parentid=0 order by code",
                            Schema, caCtrlLevel.AppTypeID);
                        break;
                    default:
                        // This is the same tree as above without the code-length filter: every
                        // named appsystem=1 menu of the type that can be reached from a root
                        // inside the filtered set.
                        strSql = string.Format("select menuid,apptypeid,code,name,parentid from (select menuid,apptypeid,code,name,parentid from {0}t_pubmenu where apptypeid={1} and name is not null and appsystem=1 order by menuid ) connect by prior menuid=parentid start with parentid=0 order by code",
                                Schema, caCtrlLevel.AppTypeID);
                        break;
                }

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");
                List<PubMenu> menuList = new List<PubMenu>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // CreatePubMenu reads by index, in the order menuid, apptypeid, code, name,
                    // parentid, which the select list keeps.
                    menuList.Add(this.CreatePubMenu(dt.Rows[i]));
                }
                return menuList;
            }
            catch (Exception ex)
            {
                if (caCtrlLevel != null)
                {
                    AddExceptionData(this, ex, "caCtrlLevel.AppTypeID", caCtrlLevel.AppTypeID);
                    AddExceptionData(this, ex, "caCtrlLevel.CtrlLevel", caCtrlLevel.CtrlLevel);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 根据编码获取应用系统的编码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetAppTypeItemID(string code)
        {
            try
            {
                // Looks up the item ID of the APPTYPE dictionary element whose item code equals
                // code, binding code to the '?' marker.
                String strSql = String.Format("select t.itemid from {0}t_dicenumitem t where t.elementcode='APPTYPE' and t.itemcode=?",
                    Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = new OracleParameter("@ITEMCODE", OracleDbType.NVarChar);
                // A null code is bound as DBNull, matches no row, and so leads to a return value
                // of 0.
                param.Value = (object)code ?? DBNull.Value;
                DbParas.Add(param);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, DbParas, "t_dicenumitem");
                // Zero matches and several matches both return 0, so 0 means "not found or not
                // unique".
                if (dt.Rows.Count == 1)
                {
                    // The value is converted through its string form before it becomes an int.
                    return Convert.ToInt32(dt.Rows[0][0].ToString());
                }
                return 0;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "code", code);
                throw ex;
            }
        }

        /// <summary>
        /// 根据菜单编号查找可操作的按钮
        /// </summary>
        /// <param name="menuID">菜单编号</param>
        /// <returns>菜单按钮列表</returns>
        public List<PubButton> SelectButtonByMenu(int menuID)
        {
            try
            {
                // Buttons come back sorted by BUTTONORDER, with columns in the order
                // CreatePubButton reads them. Every button of the menu is returned, whether or not
                // it has been granted.
                String strSql = String.Format("SELECT BUTTONID, MENUID, NAME, WHOLENAME, BUTTONORDER " +
                    "FROM {0}T_PUBTOOLBUTTON WHERE MENUID = {1} ORDER BY BUTTONORDER",
                    Schema, menuID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");

                List<PubButton> buttonList = new List<PubButton>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    buttonList.Add(this.CreatePubButton(dt.Rows[i]));
                }

                //返回查询到的按钮对象列表
                return buttonList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }

        /// <summary>
        /// 查询账务机构信息（握手使用）
        /// </summary>
        /// <returns></returns>
        public DataTable SelectAccountInfo()
        {
            try
            {
                // Only the ID and the name are selected, while the ordering uses ACCTCODE.
                String strSql = String.Format("SELECT ACCTID, ACCTNAME FROM {0}T_FMSYSACCT ORDER BY ACCTCODE",
                    Schema);

                // The raw DataTable is returned. Unlike most methods here, the catch attaches no
                // context data.
                return DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查看某个用户拥有使用的所有菜单编号
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable SelectUseableMenu(Int32 userID)
        {
            try
            {
                // Joins user, account rights and functions, giving one row per granted function
                // per account. A menu granted under two accounts therefore appears twice, with a
                // different acctid and acfuncid on each row.
                String strSql = String.Format("select a.userid,c.menuid,b.acctid,c.acfuncid from {0}T_causer a,{0}T_Caaccright b,{0}T_caaccfunc c " +
                    "where a.userid=b.userid and b.accrightid=c.accrightid and a.userid={1}",
                    Schema, userID);
                return DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        /// <summary>
        /// 查询某个用户拥有使用的菜单权限，如果管理级别是应用系统级别的话，返回本级别下的菜单权限；否则返回全部菜单权限
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="caCtrlLevel"></param>
        /// <returns></returns>
        public List<PubMenu> SelectUseableMenuByUserID(Int32 userID, CACtrlLevel caCtrlLevel)
        {
            try
            {
                string SqlStr = "";

                RightCtrlLevel curLevel = caCtrlLevel.CtrlLevel;
                // Only the AppType level adds the code-length filter. The default branch still
                // filters by apptypeid.
                switch (curLevel)
                {
                    case RightCtrlLevel.AppType:
                        // These filters sit in the WHERE clause of the hierarchical query, and
                        // Oracle applies non-join WHERE conditions after CONNECT BY. The tree is
                        // therefore walked over all of t_Pubmenu from every parentid=0 row and
                        // then trimmed to menus the user holds under any account, of this app type
                        // and with a two-character code. A parent menu that is not granted is left
                        // out while its granted children remain.
                        SqlStr = string.Format("select menuid,apptypeid,code,name,parentid from {0}t_Pubmenu where menuid in " +
                             "(select b.menuid from {0}t_caaccright a, {0}t_caaccfunc b where a.accrightid=b.accrightid and a.userid={1}) and apptypeid={2} and length(code)=2 " +
                             "connect by prior menuid=parentid start with parentid=0 order by code",
                             Schema, userID, caCtrlLevel.AppTypeID);
                        break;
                    default:
                        // Same trimming as above without the code-length filter: granted menus of
                        // the given app type, under any of the user's accounts, that can be
                        // reached from a root.
                        SqlStr = string.Format("select menuid,apptypeid,code,name,parentid from {0}t_Pubmenu where menuid in " +
                            "(select b.menuid from {0}t_caaccright a, {0}t_caaccfunc b where a.accrightid=b.accrightid and a.userid={1}) and apptypeid={2} " +
                            "connect by prior menuid=parentid start with parentid=0 order by code",
                            Schema, userID, caCtrlLevel.AppTypeID);
                        break;
                }

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, SqlStr, null, "");
                List<PubMenu> menuList = new List<PubMenu>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    menuList.Add(this.CreatePubMenu(dt.Rows[i]));
                }
                return menuList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        /// <summary>
        /// 查询该账务机构下某个用户拥有使用的某个应用类型下的菜单权限(包括系统菜单)
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <param name="apptypeID"></param>
        /// <returns></returns>
        public List<PubMenu> SelectUseableAccMenuByUserID(Int32 userID, Int32 acctID, Int32 apptypeID)
        {
            try
            {
                // Format arguments are {1} userID, {2} acctID and {3} apptypeID. The OR is applied
                // after CONNECT BY. The result keeps every root menu of apptypeID, even one with
                // no grants, plus every menu the user holds under acctID that can be reached from
                // a root; the grant subquery does not restrict the app type. Rows are sorted by
                // code.
                string SqlStr = string.Format("select menuid,apptypeid,code,name,parentid from {0}t_Pubmenu where (parentid=0 and apptypeid={3}) or menuid in " +
                    "(select b.menuid from {0}t_caaccright a, {0}t_caaccfunc b where a.accrightid=b.accrightid and a.userid={1} and a.acctid={2}) connect by prior menuid=parentid start with parentid=0 order by code",
                    Schema, userID, acctID,apptypeID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, SqlStr, null, "");
                List<PubMenu> menuList = new List<PubMenu>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    menuList.Add(this.CreatePubMenu(dt.Rows[i]));
                }
                return menuList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
            AddExceptionData(this, ex, "acctID", acctID);
                throw ex;
            }
        }

        /// <summary>
        /// 根据应用编号查找相应的菜单
        /// </summary>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        public DataTable SelectMenusByAppTypeID(int appTypeID)
        {
            try
            {
                // The constant -1 in the acFuncID column marks rows that carry no grant, giving
                // the same leading column as SelectMenuByAppTypeIDAndAcctID. UNION ALL keeps
                // duplicates, so an APPSYSTEM=0 menu whose APPTYPEID equals appTypeID appears
                // twice.
                String strSql = string.Format(@"SELECT -1 As acFuncID, m.* FROM
                        (
                        SELECT * FROM {0}T_PUBMENU WHERE APPSYSTEM=0
                        UNION ALL
                        SELECT * FROM {0}T_PUBMENU WHERE APPTYPEID={1}
                        ) m
                    ORDER BY m.CODE", this.Schema, appTypeID.ToString());

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "Menu");
                return dt;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "appTypeID", appTypeID);
                throw ex;
            }
        }
        /// <summary>
        /// 查询系统菜单
        /// </summary>
        /// <returns></returns>
        public DataTable SelectSystemMenu()
        {
            try
            {
                // Returns only the APPSYSTEM=0 menus, with the same -1 acFuncID marker and the
                // same ordering by code.
                string strSql = string.Format("SELECT -1 As acFuncID, m.* FROM {0}T_PUBMENU m WHERE m.APPSYSTEM=0 ORDER BY m.CODE",
                    Schema);

                // This uses ExecuteTextDataTable, DBAccess's text-only overload, with "Menu" as
                // the table name.
                DataTable dt = DBAccess.ExecuteTextDataTable(strSql, "Menu");
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询用户在某个账务机构下授权访问的，在指定应用类型下的菜单
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <param name="appTypeID"></param>
        /// <returns></returns>
        public DataTable SelectMenuByAppTypeIDAndAcctID(int userID, int acctID, int appTypeID)
        {
            try
            {
                // The first branch gives every system menu with acFuncID -1. The second gives the
                // menus granted to the user under acctID in appTypeID, each with its real
                // ACFUNCID, which the caller can pass to SelectUseableButtonByACFuncID. Both
                // branches are sorted together by CODE, and a menu appears once for each function
                // row that grants it.
                String strSql = string.Format(@"SELECT t.* FROM
                        (
                            SELECT -1 As acFuncID, m.* FROM {0}T_PUBMENU m WHERE APPSYSTEM=0
                            UNION ALL
                            SELECT f.ACFUNCID, m.*
                            FROM {0}T_CAUSER u, {0}T_CAACCRIGHT r, {0}T_CAACCFUNC f, {0}T_PUBMENU m 
                            WHERE U.USERID=R.USERID AND R.ACCRIGHTID=F.ACCRIGHTID AND F.MENUID=M.MENUID AND U.USERID={1} AND r.ACCTID={2} AND m.APPTYPEID={3} 
                        ) t
                    ORDER BY t.CODE", this.Schema, userID.ToString(), acctID.ToString(), appTypeID.ToString());

                DataTable dt = DBAccess.ExecuteTextDataTable(strSql, "Menu");
                return dt;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                AddExceptionData(this, ex, "appTypeID", appTypeID);
                throw ex;
            }
        }
        /// <summary>
        /// 判断是否具有制单功能
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <returns></returns>
        public bool JudgeAcctRight(int userID, int acctID)
        {
            try
            {
                // Counts the user's granted functions under acctID whose menu has APPTYPEID 64.
                // That app type is fixed in the SQL text rather than passed in.
                string strSql = string.Format(@"SELECT count(0)
                            FROM {0}T_CAUSER u, {0}T_CAACCRIGHT r, {0}T_CAACCFUNC f, {0}T_PUBMENU m 
                            WHERE U.USERID=R.USERID AND R.ACCRIGHTID=F.ACCRIGHTID AND F.MENUID=M.MENUID AND U.USERID={1} AND r.ACCTID={2} AND m.                             APPTYPEID=64", this.Schema, userID.ToString(), acctID.ToString());
                int count = DBAccess.GetInteger(strSql);
                // Any positive count returns true; a count of zero returns false.
                if (count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "acctID", acctID);
                throw ex;
            }
        }
        /// <summary>
        /// 查询某个权限下的可操作的按钮
        /// </summary>
        /// <param name="acFuncID"></param>
        /// <returns></returns>
        public DataTable SelectUseableButtonByACFuncID(int acFuncID)
        {
            try
            {
                // Returns only the buttons granted to this function through T_CAOPERRIGHT, ordered
                // by BUTTONORDER. An unknown acFuncID gives an empty table.
                string strSql = string.Format(@"SELECT b.* 
                    FROM {0}T_CAACCFUNC f, {0}T_CAOPERRIGHT o, {0}T_PUBTOOLBUTTON b 
                    WHERE f.ACFUNCID=o.ACFUNCID AND o.BUTTONID=b.BUTTONID AND f.ACFUNCID={1} 
                    ORDER BY b.BUTTONORDER", Schema, acFuncID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "Buttons");
                return dt;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncID", acFuncID);
                throw ex;
            }
        }
        /// <summary>
        /// 根据菜单编号查看按钮
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public DataTable SelectUseableButtonByMenuID(int menuID)
        {
            try
            {
                // Returns every button defined for the menu and ignores grants, unlike
                // SelectUseableButtonByACFuncID.
                string strSql = string.Format(@"SELECT b.* FROM {0}T_PUBTOOLBUTTON b 
                    WHERE b.MENUID={1} 
                    ORDER BY b.BUTTONORDER", Schema, menuID);

                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "Buttons");
                return dt;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menuID", menuID);
                throw ex;
            }
        }

        /// <summary>
        ///  根据用户编号、账务机构以及菜单编号查询相应的权限编号
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="acctID"></param>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public int SelectAcFuncId(int userID, int acctID, int menuID)
        {
            try
            {
                // Returns -1 when the user holds no function for that menu in that account. When
                // several rows match, the first row returned is used.
                string strSql = string.Format("select b.acFuncid from {0}t_caaccright a,{0}t_caaccfunc b where a.accrightid=b.accrightid and a.userid={1} and a.acctid={2} and b.menuid={3}",
                    Schema, userID, acctID, menuID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");
                if (dt.Rows.Count == 0)
                {
                    return -1;
                }
                return Convert.ToInt32(dt.Rows[0][0]);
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
        /// Assembles the user's stored permission tree in the shape InsertFunction consumes. Only
        /// UserID, AppRight and AccRight are set. The number of queries is 2 + a + 2f for a account
        /// rights and f functions in total; for example, 2 accounts with 3 functions each gives 2 +
        /// 2 + 12 = 16 queries.
        /// </summary>
        public CAUser SelectUserFunction(int userID)
        {
            try
            {
                CAUser user = new CAUser();
                user.UserID = userID;
                
                user.AppRight = SelectAppTypeRight(userID);
                user.AccRight = SelectListAccRight(userID);

                return user;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        #endregion

        /*****创建应用、账务、菜单等实体对象方法 开始*****/

        /// <summary>
        /// 创建CAAppRight对象
        /// </summary>
        /// <param name="appRow"></param>
        /// <returns></returns>
        private CAAppRight CreateAppRight(DataRow appRow)
        {
            // Reads by index in the order APPRIGHTID, USERID, APPTYPEID, MANAGERID, CREATEDATE;
            // both SelectAppTypeRight queries select the columns in that order.
            CAAppRight appRight = new CAAppRight();

            // A DBNull column leaves the property at its default value and is not an error.
            if (appRow[0] != DBNull.Value)
            {
                appRight.AppRightID = Convert.ToInt32(appRow[0]);
            }
            
            if (appRow[1] != DBNull.Value)
            {
                appRight.UserID = Convert.ToInt32(appRow[1]);
            }

            if (appRow[2] != DBNull.Value)
            {
                appRight.AppTypeID = Convert.ToInt32(appRow[2]);
            }

            if (appRow[3] != DBNull.Value)
            {
                appRight.ManagerID = Convert.ToInt32(appRow[3]);
            }
            // CreateDate is converted with ToString without a DBNull check.
            appRight.CreateDate = appRow[4].ToString();
            return appRight;
        }

        /// <summary>
        /// 创建账务权限对象
        /// </summary>
        /// <param name="accRow"></param>
        /// <returns></returns>
        private CAAccRight CreateAccRight(DataRow accRow)
        {
            // Reads by index in the order ACCRIGHTID, ACCTID, USERID, MANAGERID, CREATEDATE, as
            // SelectListAccRight selects them.
            CAAccRight accRight = new CAAccRight();

            if (accRow[0] != DBNull.Value)
            {
                accRight.AccRightID = Convert.ToInt32(accRow[0]);
            }

            if (accRow[1] != DBNull.Value)
            {
                accRight.AcctID = Convert.ToInt32(accRow[1]);
            }

            if (accRow[1] != DBNull.Value)
            {
                accRight.UserID = Convert.ToInt32(accRow[2]);
            }

            if (accRow[3] != DBNull.Value)
            {
                accRight.ManagerID = Convert.ToInt32(accRow[3]);
            }
            accRight.CreateDate = accRow[4].ToString();
            // Fills AccFunction by calling SelectFunctionRight, which costs one query plus two
            // more per function. Building one account right is therefore not a single-row mapping.
            accRight.AccFunction = this.SelectFunctionRight(accRight);
            return accRight;
        }

        /// <summary>
        /// 创建菜单对象
        /// </summary>
        /// <param name="menuRow"></param>
        /// <returns></returns>
        private PubMenu CreatePubMenu(DataRow menuRow)
        {
            // Reads by index in the order menuid, apptypeid, code, name, parentid; every query
            // that feeds this builder lists its columns that way.
            PubMenu menu = new PubMenu();

            if (menuRow[0] != DBNull.Value)
            {
                menu.MenuID = Convert.ToInt32(menuRow[0]);
            }

            if (menuRow[1] != DBNull.Value)
            {
                menu.ApptypeID = Convert.ToInt32(menuRow[1]);
            }
            // Code and Name are converted with ToString without DBNull checks.
            menu.Code = menuRow[2].ToString();
            menu.Name = menuRow[3].ToString();

            if (menuRow[4] != DBNull.Value)
            {
                menu.ParentID = Convert.ToInt32(menuRow[4]);
            }

            return menu;
        }

        /// <summary>
        /// 创建菜单按钮对象
        /// </summary>
        /// <param name="buttonRow"></param>
        /// <returns></returns>
        private PubButton CreatePubButton(DataRow buttonRow)
        {
            // Reads by index in the order BUTTONID, MENUID, NAME, WHOLENAME, BUTTONORDER, matching
            // SelectButtonByMenu.
            PubButton button = new PubButton();

            if (buttonRow[0] != DBNull.Value)
            {
                button.ButtonID = Convert.ToInt32(buttonRow[0]);
            }

            if (buttonRow[1] != DBNull.Value)
            {
                button.MenuID = Convert.ToInt32(buttonRow[1]);
            }
            button.Name = buttonRow[2].ToString();
            button.WholeName = buttonRow[3].ToString();

            if (buttonRow[4] != DBNull.Value)
            {
                button.ButtonOrder = Convert.ToInt32(buttonRow[4]);
            }

            return button;
        }
        /*****创建应用、账务、菜单等实体对象方法 结束*****/


        #region 保存权限信息
        /// <summary>
        /// 保存用户具有的应用系统权限
        /// </summary>
        /// <param name="appRight">
        /// CAAppRight对象
        /// </param>
        private void SaveAppRight(CAAppRight appRight)
        {
            try
            {
                // A new key comes from base GetSNO using the sequence name. The passed object's
                // AppRightID and CreateDate are overwritten, so any values the caller set there
                // are ignored.
                appRight.AppRightID = base.GetSNO("S_CAAPPRIGHT");
                appRight.CreateDate = this.GetCurDate();
                // The '?' markers are filled in the order the parameters are added, so the Add
                // calls below must follow the column list APPRIGHTID, USERID, APPTYPEID,
                // MANAGERID, CREATEDATE.
                String strSql = String.Format("Insert Into {0}T_CAAPPRIGHT " +
                    "(APPRIGHTID, USERID, APPTYPEID, MANAGERID, CREATEDATE) Values (?, ?, ?, ?, ?)",
                    Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@APPRIGHTID", OracleDbType.Int);
                // Size and Precision 22 with Scale 0 describe a whole number; each integer column
                // in the save methods repeats this setup.
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = appRight.AppRightID;
                DbParas.Add(param);
                param = new OracleParameter("@USERID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = appRight.UserID;
                DbParas.Add(param);
                param = new OracleParameter("@APPTYPEID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = appRight.AppTypeID;
                DbParas.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = appRight.ManagerID;
                DbParas.Add(param);
                param = new OracleParameter("@CREATEDATE", OracleDbType.NVarChar);
                // The creation date from GetCurDate is stored as text limited to 10 characters.
                param.Size = 10;
                param.Value = appRight.CreateDate;
                DbParas.Add(param);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSql, DbParas, false);
            }
            catch (Exception ex)
            {
                if (appRight != null)
                {
                    AddExceptionData(this, ex, "appRight.UserID", appRight.UserID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 保存账务权限
        /// </summary>
        /// <param name="accRight">
        /// CAAccRight对象
        /// </param>
        /// <returns></returns>
        private Int32 SaveAccRight(CAAccRight accRight)
        {
            try
            {
                // The key from S_CAACCRIGHT is both written into accRight and returned, so
                // InsertFunction can pass it down to the functions.
                accRight.AccRightID = base.GetSNO("S_CAACCRIGHT");
                accRight.CreateDate = this.GetCurDate();
                String strSql = String.Format("Insert Into {0}T_CAACCRIGHT " +
                    "(ACCRIGHTID, ACCTID, USERID, MANAGERID, CREATEDATE) Values (?, ?, ?, ?, ?)",
                    Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@ACCRIGHTID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accRight.AccRightID;
                DbParas.Add(param);
                param = new OracleParameter("@ACCTID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accRight.AcctID;
                DbParas.Add(param);
                param = new OracleParameter("@USERID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accRight.UserID;
                DbParas.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accRight.ManagerID;
                DbParas.Add(param);
                param = new OracleParameter("@CREATEDATE", OracleDbType.NVarChar);
                param.Size = 10;
                param.Value = accRight.CreateDate;
                DbParas.Add(param);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSql, DbParas, false);
                // Returns the same value already stored in accRight.AccRightID.
                return accRight.AccRightID;
            }
            catch (Exception ex)
            {
                if (accRight != null)
                {
                    AddExceptionData(this, ex, "accRight.UserID", accRight.UserID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 保存功能权限
        /// </summary>
        /// <param name="accFunc">
        /// CAAccFunc对象
        /// </param>
        /// <param name="accRightID">
        /// 账务权限编号
        /// </param>
        /// <returns></returns>
        private Int32 SaveAccFunc(CAAccFunc accFunc, Int32 accRightID)
        {
            try
            {
                // The new ACFUNCID overwrites whatever the object held, including an old key that
                // GetDataRight copied in during an update.
                accFunc.ACFuncID = base.GetSNO("S_CAACCFUNC");
                accFunc.CreateDate = this.GetCurDate();
                String strSql = String.Format("Insert Into {0}T_CAACCFUNC " +
                    "(ACFUNCID, ACCRIGHTID, MENUID, MANAGERID, CREATEDATE) Values (?, ?, ?, ?, ?)",
                    Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@ACFUNCID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accFunc.ACFuncID;
                DbParas.Add(param);
                param = new OracleParameter("@ACCRIGHTID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                // The accRightID argument, not accFunc.AccRightID, is stored as the parent, so the
                // function always attaches to the account right that was just saved.
                param.Value = accRightID;
                DbParas.Add(param);
                param = new OracleParameter("@MENUID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accFunc.MenuID;
                DbParas.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = accFunc.ManagerID;
                DbParas.Add(param);
                param = new OracleParameter("@CREATEDATE", OracleDbType.NVarChar);
                param.Size = 10;
                param.Value = accFunc.CreateDate;
                DbParas.Add(param);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSql, DbParas, false);

                // A data right is saved only when one is present with a non-zero AcFuncID. For
                // example, a data right loaded by GetDataRight still carries the old ACFUNCID (say
                // 101) and is inserted again; a new CADataRight whose AcFuncID is 0 is skipped.
                if (accFunc.DataRight!=null && accFunc.DataRight.AcFuncID != 0)
                {
                    // Passes the new ACFuncID, so the stored row links to the new function even
                    // though dataRight.AcFuncID still holds the old value.
                    this.SaveDataRight(accFunc.DataRight, accFunc.ACFuncID);
                }

                return accFunc.ACFuncID;
            }
            catch (Exception ex)
            {
                if (accFunc != null)
                {
                    AddExceptionData(this, ex, "accFunc.AcFuncID", accFunc.ACFuncID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Inserts one data-right row under acFuncId with a fresh key from S_CADATARIGHT.
        /// dataRight.AcFuncID is neither read nor changed, and its DataRightID and CreateDate are
        /// overwritten.
        /// </summary>
        private void SaveDataRight(CADataRight dataRight, Int32 acFuncId)
        {
            try
            {
                dataRight.DataRightID = base.GetSNO("S_CADATARIGHT");
                dataRight.CreateDate = this.GetCurDate();
                String strSql = String.Format("Insert Into {0}T_CADATARIGHT " +
                    "(DATARIGHTID, ACFUNCID, SCOPERULEID, MANAGERID, CREATEDATE) Values (?, ?, ?, ?, ?)",
                    Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@DATARIGHTID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = dataRight.DataRightID;
                DbParas.Add(param);
                param = new OracleParameter("@ACFUNCID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = acFuncId;
                DbParas.Add(param);
                param = new OracleParameter("@SCOPERULEID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = dataRight.ScopeRuleID;
                DbParas.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.NVarChar);
                param.Size = 10;
                param.Value = dataRight.ManagerID;
                DbParas.Add(param);
                param = new OracleParameter("@CREATEDATE", OracleDbType.NVarChar);
                param.Size = 10;
                param.Value = dataRight.CreateDate;
                DbParas.Add(param);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSql, DbParas, false);
            }
            catch (Exception ex)
            {
                if (dataRight != null)
                {
                    AddExceptionData(this, ex, "dataRight.ScopeRuleID", dataRight.ScopeRuleID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 保存操作权限
        /// </summary>
        /// <param name="operRight">
        /// CAOperRight对象
        /// </param>
        /// <param name="acFuncID">
        /// 功能权限编号
        /// </param>
        private void SaveOperRight(CAOperRight operRight, Int32 acFuncID)
        {
            try
            {
                operRight.OperRightID = base.GetSNO("S_CAOPERRIGHT");
                operRight.CreateDate = this.GetCurDate();
                String strSql = String.Format("Insert Into {0}T_CAOPERRIGHT " +
                    "(OPERRIGHTID, ACFUNCID, BUTTONID, MANAGERID, CREATEDATE) Values (?, ?, ?, ?, ?)",
                    Schema);

                DACParameters DbParas = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@OPERRIGHTID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = operRight.OperRightID;
                DbParas.Add(param);
                param = new OracleParameter("@ACFUNCID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                // The acFuncID argument, not operRight.ACFuncID, is stored, which links the button
                // right to the function key just created by SaveAccFunc.
                param.Value = acFuncID;
                DbParas.Add(param);
                param = new OracleParameter("@BUTTONID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = operRight.ButtonID;
                DbParas.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.Int);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = operRight.ManagerID;
                DbParas.Add(param);
                param = new OracleParameter("@CREATEDATE", OracleDbType.NVarChar);
                param.Size = 10;
                param.Value = operRight.CreateDate;
                DbParas.Add(param);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSql, DbParas, false);
            }
            catch (Exception ex)
            {
                if (operRight != null)
                {
                    AddExceptionData(this, ex, "operRight.ACFuncID", operRight.ACFuncID);
                }
                throw ex;
            }
        }
        #endregion

        #region 删除权限信息
        /// <summary>
        /// 删除用户具有的应用系统权限
        /// </summary>
        /// <param name="userRight"></param>
        private void DeleteAppRight(CAUser userRight)
        {
            try
            {
                // Deletes every app-right row of the user. Matching zero rows is not an error.
                String strSql = String.Format("Delete From {0}T_CAAPPRIGHT Where USERID = {1}",
                    Schema, userRight.UserID);
                DBAccess.ExecuteNonQuery(CommandType.Text, strSql, null, false);
            }
            catch (Exception ex)
            {
                if (userRight != null)
                {
                    AddExceptionData(this, ex, "userRight.userID", userRight.UserID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 删除账务权限及下属的功能权限
        /// </summary>
        /// <param name="accRight"></param>
        private void DeleteAccRight(CAUser accRight)
        {
            try
            {
                // The user's account-right IDs are collected first, because the child deletes are
                // keyed by ACCRIGHTID and ACFUNCID.
                String strSql = String.Format("select ACCRIGHTID from {0}T_CAACCRIGHT where USERID = {1}", Schema, accRight.UserID.ToString());
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");

                // The deletes are gathered into anonymous PL/SQL blocks ("begin ... end;"), so
                // many statements run in one round trip.
                StringBuilder sb = new StringBuilder("begin ");
                int num = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // DeleteAccFunc queries the function IDs now but only returns delete text;
                    // nothing is removed until the block is executed.
                    sb.Append(this.DeleteAccFunc(Convert.ToInt32(dt.Rows[i][0])));
                    num++;
                    // The block is flushed every 5 account rights. With 12 account rights, blocks
                    // run after the 5th and the 10th, and the final block holds the last 2 plus
                    // the T_CAACCRIGHT delete. With 0 rows, the final block contains only that
                    // delete.
                    if (num == 5)
                    {
                        sb.Append(" end;");
                        DBAccess.ExecuteNonQuery(CommandType.Text, sb.ToString(), null, false);
                        // The buffer is cleared and reopened with "begin " so the next batch
                        // starts a fresh block.
                        sb.Length = 0;
                        sb.Append("begin ");
                        num = 0;
                    }
                }
                // The parent rows go in last, after the deletes for all their child rows, inside
                // the final block.
                sb.Append(String.Format("Delete From {0}T_CAACCRIGHT Where USERID = {1}; ",
                    Schema, accRight.UserID.ToString()));
                sb.Append(" end;");
                // The final block always runs, even when it holds nothing but the T_CAACCRIGHT
                // delete.
                DBAccess.ExecuteNonQuery(CommandType.Text, sb.ToString(), null, false);
            }
            catch (Exception ex)
            {
                if (accRight != null)
                {
                    AddExceptionData(this, ex, "accRight.UserID", accRight.UserID);

                }
                throw ex;
            }
        }

        /// <summary>
        /// 删除功能权限及下属的操作权限
        /// </summary>
        /// <param name="accRightId"></param>
        private string DeleteAccFunc(Int32 accRightId)
        {
            try
            {
                // Reads the function IDs of one account right; these drive the child deletes built
                // below.
                String strSql = String.Format("select ACFUNCID from {0}T_CAACCFUNC WHERE ACCRIGHTID = {1}", Schema, accRightId.ToString());
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");
                string accBatch = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // For each function, its operation-right delete comes first, then its
                    // data-right delete, so both child tables are cleared before the function
                    // rows.
                    accBatch += this.DeleteOperRight(Convert.ToInt32(dt.Rows[i][0]));
                    accBatch += String.Format("delete from {0}t_caDataRight where AcFuncID = {1}; ",
                        Schema, Convert.ToInt32(dt.Rows[i][0]));
                }
                // The function rows are deleted last for this account right. For account right 7
                // with functions 101 and 102, the text is: oper(101), data(101), oper(102),
                // data(102), then T_CAACCFUNC where ACCRIGHTID=7. Each statement ends in "; " so
                // it can sit inside a PL/SQL block.
                accBatch += String.Format("delete from {0}T_CAACCFUNC where ACCRIGHTID = {1}; ",
                    Schema, accRightId.ToString());
                // Returns text only, and the caller must execute it. With no functions, the text
                // is just the single T_CAACCFUNC delete.
                return accBatch;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "accRightId", accRightId);
                throw ex;
            }
        }

        /// <summary>
        /// 删除操作权限
        /// </summary>
        /// <param name="acFuncId"></param>
        private string DeleteOperRight(Int32 acFuncId)
        {
            try
            {
                // Only formats a statement; the text runs later as part of DeleteAccRight's block.
                return String.Format("delete from {0}T_CAOPERRIGHT where ACFUNCID = {1}; ",
                                     Schema, acFuncId.ToString());
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "acFuncId", acFuncId);
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="userRight"></param>
        private void InsertFunction(CAUser userRight)
        {
            try
            {
                //应用系统
                for (int i = 0; i < userRight.AppRight.Count; i++)
                {
                    // App rights are saved first; they do not depend on the account rights.
                    this.SaveAppRight(userRight.AppRight[i]);
                }

                //账务授权
                for (int i = 0; i < userRight.AccRight.Count; i++)
                {
                    // Keys flow down the tree. Each account right gets its key before its
                    // functions are saved, and each function gets its key before its operation
                    // rights, because the child inserts use these keys.
                    userRight.AccRight[i].AccRightID = this.SaveAccRight(userRight.AccRight[i]);

                    //功能授权
                    for (int j = 0; j < userRight.AccRight[i].AccFunction.Count; j++)
                    {
                        // SaveAccFunc also saves the function's data right when it qualifies.
                        userRight.AccRight[i].AccFunction[j].ACFuncID = this.SaveAccFunc(
                            userRight.AccRight[i].AccFunction[j], userRight.AccRight[i].AccRightID);

                        //操作授权
                        for (int k = 0; k < userRight.AccRight[i].AccFunction[j].OperRight.Count; k++)
                        {
                            // AppRight, AccRight, AccFunction and OperRight must all be non-null;
                            // an empty list simply saves nothing at that level.
                            this.SaveOperRight(userRight.AccRight[i].AccFunction[j].OperRight[k],
                                userRight.AccRight[i].AccFunction[j].ACFuncID);
                        }
                    }
                }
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
        /// 删除用户的所有功能权限
        /// </summary>
        /// <param name="user"></param>
        private void DeleteFunction(CAUser user)
        {
            try
            {
                //删除应用系统级权限
                this.DeleteAppRight(user);

                //删除账务权限及下属的功能权限
                GetDataRight(user);
                // GetDataRight, on the line above, must run before this delete, because the rows
                // it reads are removed here.
                this.DeleteAccRight(user);
            }
            catch (Exception ex)
            {
                if (user != null)
                {
                    AddExceptionData(this, ex, "user.UserID", user.UserID);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据权限
        /// </summary>
        /// <param name="user"></param>
        private void GetDataRight(CAUser user)
        {
            try
            {
                // dt is reused for the three lookups at each level; each assignment replaces the
                // previous result.
                DataTable dt = null;

                string strSql = string.Empty;
                // Returns nothing; it writes into user's objects. For each account right, it finds
                // the stored ACCRIGHTID by that right's own UserID and AcctID (not user.UserID).
                // Then, for each function, it finds the stored ACFUNCID by MenuID and reads that
                // function's data right.
                for (int i = 0; i < user.AccRight.Count; i++)
                {
                    strSql = string.Format("select ACCRIGHTID from {0}T_CAACCRIGHT where userid={1} and acctid={2}",
                        Schema, user.AccRight[i].UserID, user.AccRight[i].AcctID);
                    dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "t_caaccright");

                    // When the account right is not stored, its functions are left as the caller
                    // built them, DataRight included.
                    if (dt.Rows.Count > 0)
                    {
                        // The first row is taken as the stored account right.
                        user.AccRight[i].AccRightID = Convert.ToInt32(dt.Rows[0][0]);
                        for (int j = 0; j < user.AccRight[i].AccFunction.Count; j++)
                        {
                            strSql = string.Format("select acFuncid from {0}t_caaccfunc where accrightid={1} and menuid={2}",
                                Schema, user.AccRight[i].AccRightID, user.AccRight[i].AccFunction[j].MenuID);
                            dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");

                            // When no stored function has this menu, DataRight is set to null
                            // below, so SaveAccFunc will skip it.
                            if (dt.Rows.Count > 0)
                            {
                                user.AccRight[i].AccFunction[j].ACFuncID = Convert.ToInt32(dt.Rows[0][0]);

                                strSql = string.Format("select DATARIGHTID, ACFUNCID, SCOPERULEID, MANAGERID, CREATEDATE from {0}t_cadataright where ACFUNCID = {1}",
                                    Schema, user.AccRight[i].AccFunction[j].ACFuncID);
                                dt = DBAccess.ExecuteDataTable(CommandType.Text, strSql, null, "");
                                // Only the first data-right row is copied.
                                if (dt.Rows.Count > 0)
                                {
                                    user.AccRight[i].AccFunction[j].DataRight = new CADataRight();
                                    // Columns are read by name here, unlike the positional reads
                                    // elsewhere in this class.
                                    if (dt.Rows[0]["DataRightID"] != DBNull.Value)
                                    {
                                        user.AccRight[i].AccFunction[j].DataRight.DataRightID = Convert.ToInt32(dt.Rows[0]["DataRightID"]);
                                    }
                                    if (dt.Rows[0]["AcFuncID"] != DBNull.Value)
                                    {
                                        // This copies the stored non-zero AcFuncID, which is what
                                        // lets SaveAccFunc save this data right again during an
                                        // update.
                                        user.AccRight[i].AccFunction[j].DataRight.AcFuncID = Convert.ToInt32(dt.Rows[0]["AcFuncID"]);
                                    }
                                    if (dt.Rows[0]["ScopeRuleID"] != DBNull.Value)
                                    {
                                        user.AccRight[i].AccFunction[j].DataRight.ScopeRuleID = Convert.ToInt32(dt.Rows[0]["ScopeRuleID"]);
                                    }
                                    if (dt.Rows[0]["ManagerID"] != DBNull.Value)
                                    {
                                        user.AccRight[i].AccFunction[j].DataRight.ManagerID = Convert.ToInt32(dt.Rows[0]["ManagerID"]);
                                    }
                                    user.AccRight[i].AccFunction[j].DataRight.CreateDate = dt.Rows[0]["CreateDate"].ToString();
                                }
                                else
                                {
                                    // A stored function without a data right gets null, which
                                    // discards any data right the caller supplied for it.
                                    user.AccRight[i].AccFunction[j].DataRight = null;
                                }
                            }
                            else
                            {
                                // When the menu is not found under the stored account right, any
                                // data right the caller supplied is also discarded.
                                // Caller-supplied data rights therefore survive only under account
                                // rights that are not yet stored.
                                user.AccRight[i].AccFunction[j].DataRight = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (user != null)
                {
                    AddExceptionData(this, ex, "user.UserID", user.UserID);
                }
                throw ex;
            }


        }
    }
}
