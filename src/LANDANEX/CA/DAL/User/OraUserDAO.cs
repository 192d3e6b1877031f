/*
 * Reads and writes user rows in the Oracle table T_CAUSER, turning them into CAUser objects and
 * back, plus a few related lookups on rights, departments and a business-mode setting. Every
 * statement is built with the Schema prefix and run through DBAccess, and most write paths wrap
 * their statements in a DBAccess transaction that is rolled back on failure. Passwords are passed
 * through DES_Encode before they are stored and DES_Decode when rows are read, using KEY_64 and
 * IV_64, which the constructor derives from Des_key. Every single-user and list read except
 * SelectUserByUserClassDT selects the same fifteen columns in the same order, because CreateUser
 * reads them by position. Errors are tagged with AddExceptionData and then thrown again.
 */
using System;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using DDTek.Oracle;
using Raltetec.Tools.DAC;
using LANDANEX.DC;
using LANDANEX.CA.IDAL.User;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.DAL.User
{
    /// <summary>
    /// Implements IUserDAO for Oracle. It relies on Schema, DBAccess, GetSNO, GetCurDate and
    /// AddExceptionData, none of which are declared in this class, so it expects them from
    /// CAOraBaseDAO.
    /// </summary>
    internal class OraUserDAO : CAOraBaseDAO, IUserDAO
    {
        /// <summary>
        /// Key text handed to Security.Encode and Security.Decode. The constructor sets it, and
        /// IV_64, from the same Des_key value, so both hold identical strings.
        /// </summary>
        private string KEY_64;
        /// <summary>
        /// Initialisation-vector text for the same calls. It always equals KEY_64 after
        /// construction.
        /// </summary>
        private string IV_64;
        /// <summary>
        /// Turns des_key from Base64 into bytes, reads those bytes as UTF-16 text
        /// (Encoding.Unicode, two bytes per character) and wraps the result in single quotes. If
        /// des_key is not valid Base64, Convert.FromBase64String throws a FormatException, so
        /// constructing the DAO would fail.
        /// </summary>
        public string Des_key
        {
            get
            {
                return "'" + Encoding.Unicode.GetString(Convert.FromBase64String(des_key)) + "'";
            }
        }
        /// <summary>
        /// Base64 text read by Des_key. Field initialisers run before the constructor body, so the
        /// value is already set when the constructor reads Des_key.
        /// </summary>
        private string des_key = "DesKeyPlaceholder0000000";
        private IDCService dcService;
        public OraUserDAO()
        {
            // Trim('\'') strips the quotes that Des_key adds. It removes every leading and
            // trailing quote, so a quote at either end of the decoded text itself would be lost
            // too.
            KEY_64 = Des_key.Trim('\'');
            IV_64 = Des_key.Trim('\'');
        }

        #region LANDANEX.CA.IDAL.User.IUserDAO 成员

        /// <summary>
        /// Returns true when at least one T_CAUSER row has this CODE. The code is bound to the
        /// positional ? placeholder as a Varchar of size 20, and the answer comes from the number
        /// of rows fetched.
        /// </summary>
        public bool ExistUserCode(string code)
        {
            try
            {
                string sqlText = string.Format("Select * From {0}T_CAUSER Where CODE = ?", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Size = 20;
                param.Value = code;
                parameters.Add(param);
                DataTable dtUser = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, parameters, "T_CAUSER");
                if (dtUser.Rows.Count > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userCode", code);
                throw ex;
            }
        }

        /// <summary>
        /// Like ExistUserCode, but it ignores the row whose USERID is userID, so it tells whether
        /// some other user already holds the code. For example, if only user 5 has code "A",
        /// RepeatUserCode(5, "A") returns false and RepeatUserCode(6, "A") returns true.
        /// </summary>
        public bool RepeatUserCode(int userID, string code)
        {
            try
            {
                // userID is formatted straight into the SQL text as a number, and only CODE goes
                // through a parameter.
                string sqlText = string.Format("Select * From {0}T_CAUSER Where USERID <> {1} and CODE = ?", Schema, userID);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Size = 20;
                param.Value = code;
                parameters.Add(param);
                DataTable dtUser = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, parameters, "");
                if (dtUser.Rows.Count > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                AddExceptionData(this, ex, "code", code);
                throw ex;
            }
        }


        /// <summary>
        /// Inserts a new user and changes the passed object as it does so. UserID is taken from
        /// sequence S_CAUSER, and CreateDate and UpdateDate both get the current date from
        /// GetCurDate, so the caller sees the new id and dates afterwards. On any failure the
        /// transaction is rolled back and the exception is thrown again.
        /// </summary>
        public void InsertUser(LANDANEX.CA.Model.CA.CAUser user)
        {
            DBAccess.BeginTransaction();
            try
            {
                // The id is drawn inside the transaction, before the INSERT. If the insert fails,
                // the row is rolled back, but the caller's user object keeps the drawn UserID.
                user.UserID = GetSNO("S_CAUSER");
                user.CreateDate = GetCurDate();               
                user.UpdateDate=user.CreateDate; 


                string sqlText;

                // The placeholders are positional ? marks. The fifteen parameters below must be
                // added in exactly this column order, and adding a column means adding one ? and
                // one parameter at the matching position.
                sqlText = string.Format("Insert Into {0}T_CAUSER (USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE,EMAIL) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?,?)", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;

                param = new OracleParameter("@USERID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = user.UserID;
                parameters.Add(param);
                param = new OracleParameter("@USERCLSID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = user.UserCLSID;
                parameters.Add(param);
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Size = 20;
                param.Value = user.Code;
                parameters.Add(param);
                param = new OracleParameter("@NAME", OracleDbType.Varchar);
                param.Size = 50;
                param.Value = user.Name;
                parameters.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = user.ManagerID;
                parameters.Add(param);
                param = new OracleParameter("@CREATEDATE", OracleDbType.Varchar);
                param.Size = 10;
                param.Value = user.CreateDate;
                parameters.Add(param);
                param = new OracleParameter("@ONLINENUM", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 4;
                param.Scale = 0;
                param.Value = user.OnlineNum;
                parameters.Add(param);
                param = new OracleParameter("@ORGAN", OracleDbType.Varchar);
                param.Size = 50;
                param.Value = user.Organ;
                parameters.Add(param);
                param = new OracleParameter("@OVERDUEDATE", OracleDbType.Varchar);
                param.Size = 10;
                param.Value = user.OverdueDate;
                parameters.Add(param);
                param = new OracleParameter("@PASSWORD", OracleDbType.Varchar);
                param.Size = 50;
                // The plain-text password on the object is encrypted here. The stored PASSWORD
                // value is the result of Security.Encode.
                param.Value = DES_Encode(user.Password);
                parameters.Add(param);
                param = new OracleParameter("@REMARK", OracleDbType.Varchar);
                param.Size = 200;
                param.Value = user.Remark;
                parameters.Add(param);
                param = new OracleParameter("@STATE", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 1;
                param.Scale = 0;
                // The State and Type enums are stored as their integer values in one-digit decimal
                // columns.
                param.Value = (int)user.State;
                parameters.Add(param);
                param = new OracleParameter("@TYPE", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 1;
                param.Scale = 0;
                param.Value = (int)user.Type;
                parameters.Add(param);
                param = new OracleParameter("@UPDATEDATE", OracleDbType.Varchar);
                param.Size = 10;
                param.Value = user.UpdateDate;
                parameters.Add(param);
                param = new OracleParameter("@EMAIL", OracleDbType.Varchar);
                param.Size = 200;
                param.Value = user.Email;
                parameters.Add(param);
                DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                    sqlText, parameters, false);

                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                // If user is null, the user.UserID assignment throws. That exception lands here
                // and is rethrown without the extra data, because no fields can be read.
                if (user != null)
                {
                    AddExceptionData(this, ex, "user.UserID", user.UserID);
                    AddExceptionData(this, ex, "user.Code", user.Code);
                    AddExceptionData(this, ex, "user.Name", user.Name);
                }
                throw ex;
            }
        }



        /// <summary>
        /// Overwrites every column except USERID and CREATEDATE for the row matching user.UserID.
        /// It first stamps user.UpdateDate with GetCurDate, so the object passed in carries the new
        /// date. If no row has that USERID, nothing changes.
        /// </summary>
        public void UpdateUser(LANDANEX.CA.Model.CA.CAUser user)
        {
            DBAccess.BeginTransaction();
            try
            {
                user.UpdateDate = GetCurDate();//得到系统更新时间
                // USERID sits in the WHERE clause, which comes last, so its parameter is added
                // last.
                string sqlText = string.Format("Update {0}T_CAUSER Set USERCLSID=?, CODE=?, NAME=?, MANAGERID=?, ONLINENUM=?, ORGAN=?, OVERDUEDATE=?, PASSWORD=?, REMARK=?, STATE=?, TYPE=?, UPDATEDATE=?, EMAIL=? Where USERID = ?", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@USERCLSID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = user.UserCLSID;
                parameters.Add(param);
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Size = 20;
                param.Value = user.Code;
                parameters.Add(param);
                param = new OracleParameter("@NAME", OracleDbType.Varchar);
                param.Size = 50;
                param.Value = user.Name;
                parameters.Add(param);
                param = new OracleParameter("@MANAGERID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = user.ManagerID;
                parameters.Add(param);
                param = new OracleParameter("@ONLINENUM", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 4;
                param.Scale = 0;
                param.Value = user.OnlineNum;
                parameters.Add(param);
                param = new OracleParameter("@ORGAN", OracleDbType.Varchar);
                param.Size = 50;
                param.Value = user.Organ;
                parameters.Add(param);
                param = new OracleParameter("@OVERDUEDATE", OracleDbType.Varchar);
                param.Size = 10;
                param.Value = user.OverdueDate;
                parameters.Add(param);
                param = new OracleParameter("@PASSWORD", OracleDbType.Varchar);
                param.Size = 50;
                // The password is encrypted again on every update. user.Password must therefore
                // hold plain text, which is the form CreateUser produces when it reads rows.
                param.Value = DES_Encode(user.Password);
                parameters.Add(param);
                param = new OracleParameter("@REMARK", OracleDbType.Varchar);
                param.Size = 200;
                param.Value = user.Remark;
                parameters.Add(param);
                param = new OracleParameter("@STATE", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 1;
                param.Scale = 0;
                param.Value = user.State;
                parameters.Add(param);
                param = new OracleParameter("@TYPE", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 1;
                param.Scale = 0;
                param.Value = user.Type;
                parameters.Add(param);
                param = new OracleParameter("@UPDATEDATE", OracleDbType.Varchar);
                param.Size = 10;
                param.Value = user.UpdateDate;
                parameters.Add(param);
                param = new OracleParameter("@EMAIL", OracleDbType.Varchar);
                param.Size = 200;
                param.Value = user.Email;
                parameters.Add(param);
                param = new OracleParameter("@USERID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = user.UserID;
                parameters.Add(param);
                DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                    sqlText, parameters, false);

                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                if (user != null)
                {
                    AddExceptionData(this, ex, "user.UserID", user.UserID);
                    AddExceptionData(this, ex, "user.Code", user.Code);
                    AddExceptionData(this, ex, "user.Name", user.Name);
                }
                throw ex;
            }
        }




        /// <summary>
        /// Removes a user in one of two ways, depending on whether other data refers to them. If
        /// any T_WFSTEP row has them as CALLER, or any T_FMSYSACCT row has them as creater, the row
        /// is kept and only its STATE is set to 2. Otherwise the user's function rights are deleted
        /// and the T_CAUSER row is removed. Both paths run inside one transaction begun here.
        /// </summary>
        public void DeleteUser(LANDANEX.CA.Model.CA.CAUser user)
        {
            DBAccess.BeginTransaction();
            try
            {
                string sqlCAUserIsUse = string.Format("select count(*) from {0}T_WFSTEP Where CALLER = {1}", Schema, user.UserID);
                string sqlFMSYSACCTIsUse = string.Format("select count(*) from {0}T_FMSYSACCT where creater={1}", Schema, user.UserID);
                 DataTable dtCAUserIsUse = DBAccess.ExecuteTextDataTable(sqlCAUserIsUse, "");
                 DataTable dtFMSYSACCTIsUse = DBAccess.ExecuteTextDataTable(sqlFMSYSACCTIsUse, "");
                 // A count(*) query always returns exactly one row, so Rows[0][0] is always
                 // present. Either count above zero is enough to keep the row.
                 if (Convert.ToInt32(dtCAUserIsUse.Rows[0][0]) > 0 || Convert.ToInt32(dtFMSYSACCTIsUse.Rows[0][0]) > 0)
                 {//用户已经被使用过了
                     // State 2 is the value that the CASE expression in SelectUserByUserClassDT
                     // labels '暂停'. It uses the same USERID as the check above.
                     string sqlUpdateUser = string.Format("Update {0}T_CAUSER set State=2 Where USERID = {1}", Schema, user.UserID);
                     DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                         sqlUpdateUser, null, false);
                 }
                 else //用户没有被使用过，可以真正删除
                 {
                     CADAOFactory.GetFunctionRightDAO().DeleteUserFunctionRight(user);//逻辑上讲应该先删除权限信息，避免由于违反CASCADE规则产生错误
                     // Called with no user argument, after this user's function rights have been
                     // removed, and still before the T_CAUSER row is deleted.
                     CADAOFactory.GetDataRightDAO().DeleteInvalidationDataRightRule();
                     string sqlText = string.Format("Delete From {0}T_CAUSER Where USERID = {1}", Schema, user.UserID);
                     DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                         sqlText, null, false);
                 }

                // A single commit covers whichever branch ran.
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                AddExceptionData(this, ex, "userID", user.UserID);
                throw ex;
            }
        }


        /// <summary>
        /// Deletes every T_CAUSER row with this CODE in one parameterised statement. Unlike the
        /// CAUser overload, it does not check T_WFSTEP or T_FMSYSACCT, touches no rights data and
        /// starts no transaction of its own. A code that matches no row deletes nothing and raises
        /// no error.
        /// </summary>
        public void DeleteUser(string userCode)
        {
            try
            {
                string sqlText = string.Format("Delete From {0}T_CAUSER Where CODE = ?", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Size = 20;
                param.Value = userCode;
                parameters.Add(param);
                DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                    sqlText, parameters, false);
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userCode", userCode);
                throw ex;
            }
        }


        /// <summary>
        /// Fetches the row with this USERID and maps it through CreateUser. It returns null when no
        /// row matches, and only the first row is used otherwise.
        /// </summary>
        public LANDANEX.CA.Model.CA.CAUser SelectUser(int userID)
        {
            try
            {
                string sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD,REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER Where USERID = {1}", Schema, userID);
                DataTable dtUser = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "T_CAUSER");
                if (dtUser.Rows.Count > 0)
                    return CreateUser(dtUser.Rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }


        /// <summary>
        /// Looks up a user by CODE through a parameter. It returns null when nothing matches; if
        /// several rows share the code, only the first one returned is mapped.
        /// </summary>
        public LANDANEX.CA.Model.CA.CAUser SelectUser(string userCode)
        {
            try
            {
                string sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER Where Code = ?", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Size = 20;
                param.Value = userCode;
                parameters.Add(param);
                DataTable dtUser = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, parameters, "T_CAUSER");

                if (dtUser.Rows.Count > 0)
                    return CreateUser(dtUser.Rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userCode", userCode);
                throw ex;
            }
        }


        /// <summary>
        /// Returns every user whose TYPE equals type, ordered by USERID. The list is empty, never
        /// null, when none match.
        /// </summary>
        public List<LANDANEX.CA.Model.CA.CAUser> SelectUsersByType(int type)
        {
            try
            {
                string sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER Where type= {1} ORDER BY USERID", Schema, type);
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "Users");
                List<LANDANEX.CA.Model.CA.CAUser> users = new List<CAUser>();
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    users.Add(CreateUser(dtUsers.Rows[i]));
                }
                return users;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "type", type);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the users who hold an access right linked to the menu with this code, found by
        /// joining t_caaccfunc and t_caaccright on accrightid, ordered by USERID. The menu lookup
        /// is a scalar subquery: if no t_pubmenu row has the code, menuid compares with NULL and
        /// the list is empty, and if more than one row has it, Oracle raises an error.
        /// </summary>
        public List<LANDANEX.CA.Model.CA.CAUser> SelectUsersByMenuCode(string menucode)
        {
            try
            {
                string sqlText = string.Format(@"Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM,
                                            ORGAN, OVERDUEDATE,PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER t
                                            where t.userid in
                                            (
                                              select userid from {0}t_caaccfunc t1,{0}t_caaccright t2 where t1.accrightid=t2.accrightid
                                                 and menuid =(select menuid from {0}t_pubmenu where code=?)
                                            ) ORDER BY USERID", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                // Unlike the other Varchar parameters in this class, this one sets no Size.
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Value = menucode;
                parameters.Add(param);
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, parameters, "Users");
                List<LANDANEX.CA.Model.CA.CAUser> users = new List<CAUser>();
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    users.Add(CreateUser(dtUsers.Rows[i]));
                }
                return users;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menucode", menucode);
                throw ex;
            }
        }
        /// <summary>
        /// Same rights-based lookup as SelectUsersByMenuCode, narrowed to users whose USERCLSID
        /// equals userCLSID. That value is formatted into the SQL text, while the menu code stays a
        /// bound parameter.
        /// </summary>
        public List<LANDANEX.CA.Model.CA.CAUser> SelectUsersByMenuCodeAndUserCLS(string menucode,int userCLSID)
        {
            try
            {
                string sqlText = string.Format(@"Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM,
                                            ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER t
                                            where t.userid in
                                            (
                                              select userid from {0}t_caaccfunc t1,{0}t_caaccright t2 where t1.accrightid=t2.accrightid
                                                 and menuid =(select menuid from {0}t_pubmenu where code=?)
                                            ) and  t.userclsid={1} ORDER BY USERID", Schema, userCLSID);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@CODE", OracleDbType.Varchar);
                param.Value = menucode;
                parameters.Add(param);
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, parameters, "Users");
                List<LANDANEX.CA.Model.CA.CAUser> users = new List<CAUser>();
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    users.Add(CreateUser(dtUsers.Rows[i]));
                }
                return users;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "menucode", menucode);
                throw ex;
            }
        }
        /// <summary>
        /// Returns the users of a user class, ordered by USERID. When AppParameters.IsDebug is true
        /// every TYPE is included; otherwise only TYPE=0 rows are returned.
        /// </summary>
        public List<LANDANEX.CA.Model.CA.CAUser> SelectUserByUserClass(int userCLSID)
        {
            try
            {
                string sqlText = "";
                if (Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters.IsDebug)
                    sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER Where USERCLSID = {1} ORDER BY USERID", Schema, userCLSID);
                else
                    sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE,EMAIL From {0}T_CAUSER Where USERCLSID = {1} AND TYPE=0 ORDER BY USERID", Schema, userCLSID);
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "Users");
                List<LANDANEX.CA.Model.CA.CAUser> users = new List<CAUser>();
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    users.Add(CreateUser(dtUsers.Rows[i]));
                }
                return users;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userCLSID", userCLSID);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the raw DataTable for a user class and does not build CAUser objects. The column
        /// set and order differ from CreateUser's: USERCLSID is left out, and STATE and TYPE come
        /// back as text labels from CASE expressions, where any value other than 0, 1 or 2 becomes
        /// NULL. PASSWORD is returned as stored, without DES_Decode. The IsDebug switch applies the
        /// same TYPE=0 filter as SelectUserByUserClass.
        /// </summary>
        public DataTable SelectUserByUserClassDT(int userCLSID)
        {
            try
            {
                string sqlText = "";
                if (Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters.IsDebug)
                    sqlText = string.Format("Select USERID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, PASSWORD,EMAIL,OVERDUEDATE, REMARK , ORGAN, case when STATE = 0 then '无效' when state=1 then '使用' when state=2 then '暂停' end state, case when TYPE=0 then '普通' when type=1 then '管理' when type=2 then '超级' end type, UPDATEDATE From {0}T_CAUSER Where USERCLSID = {1} ORDER BY USERID", Schema, userCLSID, Des_key);
                else
                    sqlText = string.Format("Select USERID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, PASSWORD,EMAIL, OVERDUEDATE,REMARK,ORGAN, case when STATE = 0 then '无效' when state=1 then '使用' when state=2 then '暂停' end state, case when TYPE=0 then '普通' when type=1 then '管理' when type=2 then '超级' end type, UPDATEDATE From {0}T_CAUSER Where USERCLSID = {1} AND TYPE=0 ORDER BY USERID", Schema, userCLSID);
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "Users");
                return dtUsers;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userCLSID", userCLSID);
                throw ex;
            }
        }


        /// <summary>
        /// Returns the users whose MANAGERID equals managerID, ordered by USERID. The list is empty
        /// when there are none.
        /// </summary>
        public List<LANDANEX.CA.Model.CA.CAUser> SelectUsersByManagerID(int managerID)
        {
            try
            {
                string sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER Where MANAGERID = {1} ORDER BY USERID", Schema, managerID);
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "Users");
                List<LANDANEX.CA.Model.CA.CAUser> users = new List<CAUser>();
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    users.Add(CreateUser(dtUsers.Rows[i]));
                }
                return users;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "managerID", managerID);
                throw ex;
            }
        }


        public List<LANDANEX.CA.Model.CA.CAUser> SelectUsersByUserState(LANDANEX.CA.Model.UserState userState)
        {
            try
            {
                // Convert.ToInt32 turns the UserState enum into its underlying number, which is
                // formatted into the WHERE clause.
                string sqlText = string.Format("Select USERID, USERCLSID, CODE, NAME, MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE, UPDATEDATE, EMAIL From {0}T_CAUSER Where State = {1} ORDER BY USERID", Schema, Convert.ToInt32(userState));
                DataTable dtUsers = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "Users");
                List<CAUser> users = new List<CAUser>();
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    users.Add(CreateUser(dtUsers.Rows[i]));
                }
                return users;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userState", userState);
                throw ex;
            }
        }

        /// <summary>
        /// Reads businessmode from t_dmdatamanagerinfo. It falls back to 0 unless the table has
        /// exactly one row, so both an empty table and a table with several rows give 0.
        /// </summary>
        public int GetBusinessModeCode()
        {
            try
            {
                int buSSinessMode=0;//默认是业务模式的
                string sql = string.Format("select businessmode from {0}t_dmdatamanagerinfo", Schema);
                DataTable dtbModel = DBAccess.ExecuteDataTable(System.Data.CommandType.Text, sql, null, "businessmode");
                if (dtbModel.Rows.Count == 1)
                {
                    // The value goes through ToString before conversion. A NULL column becomes an
                    // empty string, which Convert.ToInt32 rejects with a FormatException.
                    buSSinessMode = Convert.ToInt32(dtbModel.Rows[0][0].ToString());
                }
                return buSSinessMode;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Returns the SUPERDEPARTMENTID values stored for userID in T_CAUSERSUPERDEPRELATION, in
        /// the order the query returns them. The list is empty when there are none.
        /// </summary>
        public List<int> GetSuperDepByUserID(int userID)
        {
            try
            {
                string sqlText = string.Format("Select SUPERDEPARTMENTID  from {0}T_CAUSERSUPERDEPRELATION where USERID={1}", Schema, userID);
                DataTable dtbSuperDep = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "SUPERDEPARTMENTID");
                List<int> superDepIDList = new List<int>();
                for (int i = 0; i < dtbSuperDep.Rows.Count; i++)
                {
                    superDepIDList.Add(Convert.ToInt32(dtbSuperDep.Rows[i][0].ToString()));
                }
                return superDepIDList;
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        /// <summary>
        /// Removes all super-department links of userID inside its own transaction. A user with no
        /// links deletes nothing and commits normally.
        /// </summary>
        public void DeleteSuperDepRelationByUserID(int userID)
        {
            DBAccess.BeginTransaction();
            try
            {
                string sqlText = string.Format("Delete from {0}T_CAUSERSUPERDEPRELATION where USERID={1}", Schema, userID);
                DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                    sqlText, null, false);
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one relation row per id in superDepIDList, in list order. Each row goes through
        /// InsertOneSuperDepRelationByUserID, which begins and commits its own transaction for that
        /// single row. An empty list inserts nothing, and a duplicate id inserts another row.
        /// </summary>
        public void InsertSuperDepRelationByUserID(int userID, List<int> superDepIDList)
        {
            try
            {
                for (int i = 0; i < superDepIDList.Count; i++)
                {
                    InsertOneSuperDepRelationByUserID(userID, superDepIDList[i]);
                }
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        /// <summary>
        /// Turns the user's super-department ids into department codes, one GetSuperDepCodeByDepID
        /// call per id. The result keeps the same order and length as the ids, with an empty string
        /// wherever no single matching code was found.
        /// </summary>
        public List<string> GetSuperDepListByUserID(int userID)
        {
            try
            {
                List<string> superDepIDList = new List<string>();
                List<int> superDepID = GetSuperDepByUserID(userID);
                for (int i = 0; i < superDepID.Count; i++)
                {
                    string deps=GetSuperDepCodeByDepID(superDepID[i]);
                    superDepIDList.Add(deps);
                }
                return superDepIDList;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Returns the whole v_causerright view as a DataTable, ordered by userclass, then
        /// username, then menucode.
        /// </summary>
        public DataTable FindUserRight()
        {
            try
            {
                string sqlText = string.Format(@"select userclass,username,menucode,menuname,isrule,elementname,isdistributed,matchtypename,
                                             tablecode,basevalue,isclude,elementcode from {0}v_causerright order by userclass,username,menucode", Schema);
                return DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "v_causerright");
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Reads itemcode and itemname from the table named by tableCode, which is placed after the
        /// Schema prefix in the SQL text, for the given itemid. It formats the first row as
        /// "[code]name", for example itemcode "01" and itemname "North" give "[01]North", and
        /// returns an empty string when no row matches.
        /// </summary>
        public string FindElementInfo(string tableCode, int itemID)
        {
            try
            {
                string sqlText = string.Format("select itemcode,itemname from {0}{1} where itemid={2}",Schema,tableCode,itemID);
               
                DataTable dtbTableCode = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "tablecode");
                if (dtbTableCode.Rows.Count > 0)
                {
                    return "["+dtbTableCode.Rows[0][0].ToString() + "]" + dtbTableCode.Rows[0][1].ToString();
                }
                else
                {
                    return "";
                }

            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion
        #region private method
        /// <summary>
        /// Builds a CAUser from a row whose columns are, in order, USERID, USERCLSID, CODE, NAME,
        /// MANAGERID, CREATEDATE, ONLINENUM, ORGAN, OVERDUEDATE, PASSWORD, REMARK, STATE, TYPE,
        /// UPDATEDATE and EMAIL. Any SELECT that feeds it must keep this order. Numeric and enum
        /// fields are set only when the column is not DBNull, so a NULL leaves the CAUser default
        /// in place. String fields use ToString, which turns DBNull into an empty string.
        /// </summary>
        private LANDANEX.CA.Model.CA.CAUser CreateUser(System.Data.DataRow userRow)
        {
            CAUser user = new CAUser();
            if (userRow[0] != System.DBNull.Value)
                user.UserID = Convert.ToInt32(userRow[0]);
            if (userRow[1] != System.DBNull.Value)
                user.UserCLSID = Convert.ToInt32(userRow[1]);
            user.Code = userRow[2].ToString();
            user.Name = userRow[3].ToString();
            if (userRow[4] != System.DBNull.Value)
                user.ManagerID = Convert.ToInt32(userRow[4]);
            user.CreateDate = userRow[5].ToString();
            if (userRow[6] != System.DBNull.Value)
                user.OnlineNum = Convert.ToInt32(userRow[6]);
            user.Organ = userRow[7].ToString();
            user.OverdueDate = userRow[8].ToString();
            // The stored, encrypted password is decrypted here, so every CAUser built by this
            // class carries the plain-text form that InsertUser and UpdateUser expect.
            user.Password = DES_Decode(userRow[9].ToString());
            user.Remark = userRow[10].ToString();
            if (userRow[11] != System.DBNull.Value)
                user.State = (UserState)Convert.ToInt32(userRow[11]);
            if (userRow[12] != System.DBNull.Value)
                user.Type = (UserType)Convert.ToInt32(userRow[12]);
            user.UpdateDate = userRow[13].ToString();
            user.Email = userRow[14].ToString();
            return user;
        }

        /// <summary>
        /// DES加密
        /// </summary>
        private string DES_Encode(string data)
        {
            // A new Security instance is created on each call and given the KEY_64 and IV_64
            // strings set in the constructor. DES_Decode must use the same pair to read back what
            // this produced.
            Security des = new Security();
            return des.Encode(data, KEY_64, IV_64);
        }

        /// <summary>
        /// DES解密
        /// </summary>
        private string DES_Decode(string data)
        {
            // Uses the same KEY_64 and IV_64 pair as DES_Encode, so only values written by
            // DES_Encode with that pair decode back to the original text.
            Security des = new Security();
            return des.Decode(data, KEY_64, IV_64);
        }
        /// <summary>
        /// Inserts one T_CAUSERSUPERDEPRELATION row for userID and superDepID inside its own
        /// transaction. ITEMID is drawn from sequence S_CAUSERSUPERDEPRELATION. The three
        /// parameters are added in the same order as the columns, because the placeholders are
        /// positional.
        /// </summary>
        private void InsertOneSuperDepRelationByUserID(int userID, int superDepID)
        {
            DBAccess.BeginTransaction();
            try
            {
                int ItemID = GetSNO("S_CAUSERSUPERDEPRELATION");
                string sqlText = string.Format("Insert Into {0}T_CAUSERSUPERDEPRELATION(ITEMID, USERID, SUPERDEPARTMENTID) Values (?, ?, ?) ", Schema);
                DACParameters parameters = new DACParameters();
                OracleParameter param = null;
                param = new OracleParameter("@ITEMID", OracleDbType.Decimal);
                param.Size = 9;
                param.Precision = 9;
                param.Scale = 0;
                param.Value = ItemID;
                parameters.Add(param);
                param = new OracleParameter("@USERID", OracleDbType.Decimal);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = userID;
                parameters.Add(param);
                param = new OracleParameter("@SUPERDEPARTMENTID", OracleDbType.Decimal);
                param.Size = 9;
                param.Precision = 9;
                param.Scale = 0;
                param.Value = superDepID;
                parameters.Add(param);

                DBAccess.ExecuteNonQuery(System.Data.CommandType.Text,
                     sqlText, parameters, false);
                DBAccess.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBAccess.RollbackTransaction();
                AddExceptionData(this, ex, "userID", userID);
                throw ex;
            }
        }
        /// <summary>
        /// Looks up ITEMCODE in T_DICDEPARTMENTCONTRAST for the given department id.
        /// </summary>
        private string GetSuperDepCodeByDepID(int itemID)
        {
            try
            {
                string sqlText = string.Format("Select ITEMCODE  from {0}T_DICDEPARTMENTCONTRAST where ITEMID={1}", Schema, itemID);
                DataTable dtbSuperDep = DBAccess.ExecuteDataTable(System.Data.CommandType.Text,
                    sqlText, null, "T_DICDEPARTMENTCONTRAST");
                // A code is returned only when exactly one row matches. Zero rows, or more than
                // one, give an empty string.
                if (dtbSuperDep.Rows.Count == 1)
                {
                    return dtbSuperDep.Rows[0]["ITEMCODE"].ToString();
                }
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
