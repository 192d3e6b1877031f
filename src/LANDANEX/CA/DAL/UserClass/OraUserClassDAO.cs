/*
 * Stores user classes in T_CAUSERCLS as a tree: SUPPERID holds the parent's USERCLSID, and roots
 * have SUPPERID 0, the starting point of the hierarchical queries. Insert and update bind values
 * through positional ? parameters, while deletes and lookups format the int id straight into the
 * SQL. The tree reads use Oracle CONNECT BY to walk from a start row down through children, and
 * every result row is mapped by CreateUserCLS in the column order USERCLSID, SUPPERID, NAME,
 * REMARK. IfExistChild and ifUsed report whether a class has children or is referenced by rows in
 * T_CAUSER.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.Model.CA;
using System.Data;

using Raltetec.Tools.DAC;
using DDTek.Oracle;

namespace LANDANEX.CA.DAL.UserClass
{
    internal class OraUserClassDAO : CAOraBaseDAO, IDAL.UserClass.IUserClassDAO
    {

        /// <summary>
        /// 插入一条用户类别记录
        /// </summary>
        /// <param name="userClass">用户类别</param>
        public void InsertUserClass(CAUserCLS userClass)
        {
            try
            {
                // The new key is written onto the caller's object before the insert, so the caller
                // sees it even if the insert then fails, and the catch records it.
                userClass.UserCLSID = GetSNO("S_CAUSERCLS");
                string sql = string.Format("Insert Into {0}T_CAUSERCLS (USERCLSID, SUPPERID, NAME, REMARK) Values (?, ?, ?, ?)", Schema);
                DACParameters paras = new DACParameters();

                OracleParameter param = null;

                // Precision 22 with scale 0 holds whole-number ids; NAME is bound with size 40 and
                // REMARK with size 200.
                param = new OracleParameter("@USERCLSID", OracleDbType.Number);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = userClass.UserCLSID;
                paras.Add(param);

                param = new OracleParameter("@SUPPERID", OracleDbType.Number);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = userClass.SupperID;
                paras.Add(param);

                param = new OracleParameter("@NAME", OracleDbType.VarChar);
                param.Size = 40;
                param.Value = userClass.Name;
                paras.Add(param);

                param = new OracleParameter("@REMARK", OracleDbType.VarChar);
                param.Size = 200;
                param.Value = userClass.Remark;
                paras.Add(param);

                DBAccess.ExecuteNonQuery(CommandType.Text, sql, paras, false);
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userClass.UserCLSID", userClass.UserCLSID);
                this.AddExceptionData(this, exp, "userClass.SupperID", userClass.SupperID);
                this.AddExceptionData(this, exp, "userClass.Name", userClass.Name);
                this.AddExceptionData(this, exp, "userClass.Remark", userClass.Remark);
                throw exp;
            }
        }

        /// <summary>
        /// 根据用户类别代码编辑用户类别记录
        /// </summary>
        /// <param name="userClass">用户类别</param>
        public void UpdateUserClass(CAUserCLS userClass)
        {
            try
            {
                // Parameters must be added as SUPPERID, NAME, REMARK and then the id for the WHERE
                // clause, because the ? markers are filled by position; the @WUSERCLSID name has
                // no effect on binding.
                string sql = string.Format("Update {0}T_CAUSERCLS Set SUPPERID=?, NAME=?, REMARK=? Where USERCLSID = ?", Schema);
                DACParameters paras = new DACParameters();
                OracleParameter param = null;

                param = new OracleParameter("@SUPPERID", OracleDbType.Number);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = userClass.SupperID;
                paras.Add(param);

                param = new OracleParameter("@NAME", OracleDbType.VarChar);
                param.Size = 40;
                param.Value = userClass.Name;
                paras.Add(param);

                param = new OracleParameter("@REMARK", OracleDbType.VarChar);
                param.Size = 200;
                param.Value = userClass.Remark;
                paras.Add(param);

                param = new OracleParameter("@WUSERCLSID", OracleDbType.Number);
                param.Size = 22;
                param.Precision = 22;
                param.Scale = 0;
                param.Value = userClass.UserCLSID;
                paras.Add(param);
                DBAccess.ExecuteNonQuery(CommandType.Text, sql, paras, false);
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userClass.UserCLSID", userClass.UserCLSID);
                this.AddExceptionData(this, exp, "userClass.SupperID", userClass.SupperID);
                this.AddExceptionData(this, exp, "userClass.Name", userClass.Name);
                this.AddExceptionData(this, exp, "userClass.Remark", userClass.Remark);
                throw exp;
            }
        }

        /// <summary>
        /// 根据用户类别代码删除用户类别记录
        /// </summary>
        /// <param name="userCLSID">用户类别代码</param>
        public void DeleteUserClass(int userCLSID)
        {
            try
            {
                // Deletes only this row; child rows whose SUPPERID points to it are left as they
                // are, and IfExistChild and ifUsed report whether any exist.
                string sql = string.Format("Delete From {0}T_CAUSERCLS Where USERCLSID = {1}", Schema, userCLSID);
                DBAccess.ExecuteNonQuery(CommandType.Text, sql, null, false);
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userCLSID", userCLSID);
                throw exp;
            }
        }

        /// <summary>
        /// 根据用户类别代码选择某条用户类别记录
        /// </summary>
        /// <param name="userCLSID">用户类别代码</param>
        public CAUserCLS SelectUserClass(int userCLSID)
        {
            try
            {
                string sql = string.Format("Select USERCLSID, SUPPERID, NAME, REMARK From {0}T_CAUSERCLS Where USERCLSID = {1}", Schema, userCLSID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql, null, "T_CAUSERCLS");
                CAUserCLS userClass = null;
                // No matching row returns null rather than an empty object.
                if (dt.Rows.Count > 0)
                {
                    userClass = CreateUserCLS(dt.Rows[0]);
                }

                return userClass;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userCLSID", userCLSID);
                throw exp;
            }
        }

        /// <summary>
        /// 选择某条用户类别记录以及其子类别记录
        /// </summary>
        /// <param name="userCLSID">用户类别代码</param>
        public List<CAUserCLS> SelectUserClassWithChieldClasses(int userCLSID)
        {
            try
            {
                // The first branch returns the class itself, and the UNION ALL branch walks its
                // whole subtree, starting from rows whose parent is the given id. With classes 1
                // (parent 0), 2 (parent 1) and 3 (parent 2), id 1 yields 1, 2, 3; id 0 yields
                // every class reachable from a root, because the first branch finds nothing and
                // the walk starts at the roots.
                string sql = string.Format("SELECT USERCLSID, SUPPERID, NAME, REMARK " +
                                           "FROM {0}T_CAUSERCLS " +
                                           "WHERE USERCLSID={1} " +
                                           "UNION ALL " +
                                           "SELECT USERCLSID, SUPPERID, NAME, REMARK " +
                                           "FROM {0}T_CAUSERCLS " +
                                           "CONNECT BY PRIOR USERCLSID=SUPPERID " +
                                           "START WITH SUPPERID = {1}", Schema, userCLSID);
                DataTable dt = DBAccess.ExecuteTextDataTable(sql, "");
                List<CAUserCLS> userClasses = new List<CAUserCLS>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    userClasses.Add(CreateUserCLS(dt.Rows[i]));
                }

                return userClasses;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userCLSID", userCLSID);
                throw exp;
            }
        }

        /// <summary>
        /// 选择所有用户类别记录
        /// </summary>
        public List<CAUserCLS> SelectAllUserClasses()
        {
            try
            {
                // Walks down from the roots (SUPPERID=0), so rows come back in tree order, each
                // parent before its children; a class whose chain of parents never reaches 0 is
                // not returned.
                string sql = string.Format("SELECT USERCLSID, SUPPERID, NAME, REMARK " +
                    "From ( SELECT USERCLSID, SUPPERID, NAME, REMARK " +
                    "FROM {0}T_CAUSERCLS ORDER BY USERCLSID ) " +
                       "CONNECT BY PRIOR USERCLSID=SUPPERID " +
                       "START WITH SUPPERID=0", Schema);
                DataTable dt = DBAccess.ExecuteTextDataTable(sql, "");
                List<CAUserCLS> userClasses = new List<CAUserCLS>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    userClasses.Add(CreateUserCLS(dt.Rows[i]));
                }

                return userClasses;
            }
            catch (Exception exp)
            {
                // Unlike the other methods, this one adds no context before rethrowing.
                throw exp;
            }
        }

        /// <summary>
        /// 选择所有用户类别记录
        /// 查询在指定菜单下的所有用户类别
        /// 作用:菜单分配功能权限
        /// </summary>
        /// <param name="menuCode"></param>
        /// <returns></returns>
        public List<CAUserCLS> SelectAllUserClasses(string menuCode)
        {
            try
            {
                // The inner query keeps only classes that have at least one user linked through
                // t_caaccfunc and t_caaccright to the menu with the given code, and the tree walk
                // then runs over that filtered set alone. So a matching class appears only if
                // every ancestor up to a root matched as well: if class 2 under class 1 matches
                // but class 1 does not, class 2 is left out.
                string sql = string.Format("SELECT USERCLSID, SUPPERID, NAME, REMARK " +
                    "From " +
                    "( " +
                    "SELECT USERCLSID, SUPPERID, NAME, REMARK FROM {0}T_CAUSERCLS where userclsid in (" +
                    "Select USERCLSID From {0}T_CAUSER t where t.userid in\r\n" +
                      "(select userid from {0}t_caaccfunc t1,{0}t_caaccright t2 where t1.accrightid=t2.accrightid\r\n" +
                       "and menuid =(select menuid from {0}t_pubmenu where code=?)) \r\n" +
                    ")" +
                    "ORDER BY USERCLSID" +
                    ")" +
                       "CONNECT BY PRIOR USERCLSID=SUPPERID " +
                       "START WITH SUPPERID=0", Schema);
                DACParameters paras = new DACParameters();
                // A null menu code is bound as an empty string.
                paras.Add(GetVarcharPara(200, menuCode ?? ""));
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql, paras, "");
                List<CAUserCLS> userClasses = new List<CAUserCLS>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    userClasses.Add(CreateUserCLS(dt.Rows[i]));
                }

                return userClasses;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        //查询指定用户类别是否存在子类别
        public bool IfExistChild(CAUserCLS userClass)
        {
            try
            {
                // A class has children when any row names its id as SUPPERID.
                string sql = string.Format("Select USERCLSID, SUPPERID, NAME, REMARK From {0}T_CAUSERCLS Where SUPPERID = {1}", Schema, userClass.UserCLSID);
                DataTable dt = DBAccess.ExecuteTextDataTable(sql, "");
                if (dt.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userClass.UserCLSID", userClass.UserCLSID);
                throw exp;
            }
        }

        public bool ifUsed(CAUserCLS userClass)
        {
            try
            {
                // True as soon as any user row refers to the class; distinct keeps the result to
                // at most one row.
                string sql = string.Format("Select distinct USERCLSID From {0}T_CAUSER Where USERCLSID = {1}", Schema, userClass.UserCLSID);
                DataTable dt = DBAccess.ExecuteTextDataTable(sql, "");
                if (dt.Rows.Count == 0)
                    return false;
                else
                    return true;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userClass.UserCLSID", userClass.UserCLSID);
                throw exp;
            }
        }

        /// <summary>
        /// 根据查询到的数据创建CAUserCLS对象
        /// </summary>
        /// <param name="userCLSRow">数据</param>
        private CAUserCLS CreateUserCLS(DataRow userCLSRow)
        {
            CAUserCLS userClass = new CAUserCLS();

            // Null id columns leave the default value; NAME and REMARK become empty strings when
            // null.
            if (userCLSRow[0] != DBNull.Value)
                userClass.UserCLSID = Convert.ToInt32(userCLSRow[0]);
            if (userCLSRow[1] != DBNull.Value)
                userClass.SupperID = Convert.ToInt32(userCLSRow[1]);
            userClass.Name = userCLSRow[2].ToString();
            userClass.Remark = userCLSRow[3].ToString();
            return userClass;
        }
    }
}
