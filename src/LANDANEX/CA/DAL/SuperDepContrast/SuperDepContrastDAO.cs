/*
 * Reads and replaces the department contrast table in the Oracle schema named by Schema, and reads
 * rows of the gfb.remotingaddress table. InsertAll is the write path: it opens a transaction,
 * clears the existing department rows and every row of T_CAUSERSUPERDEPRELATION through Delete,
 * then inserts the new list through AddAll. It commits only when AddAll reports 1. Each address
 * method builds a SQL string and returns the DataSet from DBAccess.ExecuteDataSet;
 * GetSuperAddress, GetThisAddress and GetCommonAddress differ only in the AddressType value they
 * pass to GetAddress. Every method rethrows any exception it catches.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.IDAL.SuperDepContrast;
using System.Data;
using Raltetec.Tools.DAC;
using DDTek.Oracle;


namespace LANDANEX.CA.DAL.SuperDepContrast
{
    /// <summary>
    /// 部门对照数据层
    /// </summary>
    class SuperDepContrastDAO : CAOraBaseDAO, ISuperDepContrastDAO
    {
        #region 查询全部部门
        /// <summary>
        /// 查询全部部门
        /// </summary>
        /// <returns>部门列表</returns>
        public DataTable QueryAll()
        {
            try
            {
                // Rows come back sorted by ITEMCODE; InsertAll calls this only to test whether the
                // table already holds any rows.
                string sql = string.Format("Select ITEMID, ITEMCODE,ITEMNAME,SHORTNAME, WHOLENAME, LEVELNO, ISLEAF, SUPERITEMCODE from {0}T_DICDEPARTMENTCONTRAST ORDER BY ITEMCODE", Schema);
                return DBAccess.ExecuteDataTable(CommandType.Text, sql, "T_DICDEPARTMENTCONTRAST");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region 批量导入部门
        /// <summary>
        /// 批量导入部门
        /// </summary>
        /// <param name="departContrastList"></param>
        /// <returns></returns>
        public int InsertAll(List<LANDANEX.CA.Model.SuperDepContrast.SuperDepContrastDTO> departContrastList)
        {
            // The transaction is opened before the try, so the rollback in the catch always has an
            // open transaction to end.
            DBAccess.BeginTransaction();
            try
            {
                DataTable dt = QueryAll();
                // Delete runs only when the contrast table already has rows, so with an empty
                // contrast table the relation table is left untouched as well.
                if (dt.Rows.Count > 0)
                {
                    this.Delete();
                }
                int res = 0;
                res = this.AddAll(departContrastList);
                // AddAll returns 1 once any row has been inserted and 0 for an empty list. For
                // example, importing 0 items gives res 0, and the transaction begun here is rolled
                // back instead of committed.
                if (res == 1)
                {
                    DBAccess.CommitTransaction();
                }
                else
                {
                    DBAccess.RollbackTransaction();
                }
                return res;
            }
            catch (Exception ex)
            {
                // A failure in the query, the delete or any insert ends the transaction before the
                // exception is rethrown to the caller.
                DBAccess.RollbackTransaction();
                throw ex;
            }
        }


        /// <summary>
        /// Inserts each DTO as one row; result becomes 1 after the first insert and stays 0 if the
        /// list is empty. If item n throws, the inserts before it have already executed, and ending
        /// the transaction is left to InsertAll's catch.
        /// </summary>
        private int AddAll(List<LANDANEX.CA.Model.SuperDepContrast.SuperDepContrastDTO> departContrastList)
        {
            try
            {
                int result = 0;
                for (int i = 0; i < departContrastList.Count; i++)
                {

                    // The ? markers are positional, so the parameters below must be added in the
                    // same order as this column list.
                    string sqlInsert = string.Format(@"Insert Into {0}T_DICDEPARTMENTCONTRAST(ITEMID,ELEMENTCODE,ITEMCODE,ITEMNAME,SHORTNAME,WHOLENAME,LEVELNO,ISLEAF,SUPERITEMCODE)
                                  values(?,?,?,?,?,?,?,?,?)", Schema);
                    DACParameters paramsInsert = new DACParameters();
                    OracleParameter param;

                    // The DTO taken from the caller's list has its ITEMID overwritten with a new
                    // value from the S_DICDEPARTMENTCONTRAST sequence, so the caller sees the
                    // generated IDs after the call.
                    LANDANEX.CA.Model.SuperDepContrast.SuperDepContrastDTO departContrast = departContrastList[i];
                    //部门ID
                    departContrast.ITEMID = GetSNO("S_DICDEPARTMENTCONTRAST");
                    // Precision 9 with scale 0 describes a whole number of at most nine digits.
                    param = new OracleParameter("@ITEMID", OracleDbType.Int64);
                    param.Size = 9;
                    param.Precision = 9;
                    param.Scale = 0;
                    param.Value = departContrast.ITEMID;
                    paramsInsert.Add(param);
                    //组织机构代码
                    param = new OracleParameter("@ELEMENTCODE", OracleDbType.Varchar2);
                    param.Size = 30;
                    param.Value = departContrast.ELEMENTCODE;
                    paramsInsert.Add(param);
                    //部门代码
                    param = new OracleParameter("@ITEMCODE", OracleDbType.Varchar2);
                    param.Size = 50;
                    param.Value = departContrast.ITEMCODE;
                    paramsInsert.Add(param);
                    //部门名称
                    param = new OracleParameter("@ITEMNAME", OracleDbType.Varchar2);
                    param.Size = 100;
                    param.Value = departContrast.ITEMNAME;
                    paramsInsert.Add(param);
                    //部门简称
                    param = new OracleParameter("@SHORTNAME", OracleDbType.Varchar2);
                    param.Size = 100;
                    param.Value = departContrast.SHORTNAME;
                    paramsInsert.Add(param);
                    //部门全称
                    param = new OracleParameter("@WHOLENAME", OracleDbType.Varchar2);
                    param.Size = 100;
                    param.Value = departContrast.WHOLENAME;
                    paramsInsert.Add(param);
                    //级次
                    param = new OracleParameter("@LEVELNO", OracleDbType.Int64);
                    // LEVELNO is sent as a whole number of up to three digits, and ISLEAF below as
                    // one of up to two digits.
                    param.Size = 3;
                    param.Precision = 3;
                    param.Scale = 0;
                    param.Value = departContrast.LEVELNO;
                    paramsInsert.Add(param);
                    //是否末级
                    param = new OracleParameter("@ISLEAF", OracleDbType.Int64);
                    param.Size = 2;
                    param.Precision = 2;
                    param.Scale = 0;
                    param.Value = departContrast.ISLEAF;
                    paramsInsert.Add(param);
                    //上级部门代码
                    param = new OracleParameter("@SUPERITEMCODE", OracleDbType.Varchar2);
                    // SUPERITEMCODE is sized at 30 characters, while ITEMCODE above allows 50.
                    param.Size = 30;
                    param.Value = departContrast.SUPERITEMCODE;
                    paramsInsert.Add(param);

                    // A fresh parameter set is built for every row, while the SQL text is the same
                    // on each pass.
                    DBAccess.ExecuteNonQuery(CommandType.Text, sqlInsert, paramsInsert, false);
                    result = 1;
                }
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region 删除全部部门
        /// <summary>
        /// 删除全部部门
        /// </summary>
        /// <returns></returns>
        private bool Delete()
        {
            try
            {
                // Every row of T_CAUSERSUPERDEPRELATION is deleted, not only rows for particular
                // departments, and this runs before the department rows are cleared.
                string sqlDelRelation = string.Format("Delete from {0}T_CAUSERSUPERDEPRELATION", Schema);
                string sqlDelAll = string.Format(@"Delete from {0}T_DICDEPARTMENTCONTRAST", Schema);

                DBAccess.ExecuteNonQuery(CommandType.Text, sqlDelRelation, null, false);
                DBAccess.ExecuteNonQuery(CommandType.Text, sqlDelAll, null, false);
                // Returns true whenever both deletes complete; InsertAll ignores the value.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        public DataSet GetAllAddress()
        {
           
            try
            {
                // Unlike the department queries, this reads the fixed gfb schema rather than
                // Schema and returns every address row unfiltered.
                String strSql = "select districtcode,districtname,serveraddress,port,addresstype from gfb.remotingaddress";
                DataSet ds = new DataSet();
                ds = DBAccess.ExecuteDataSet(CommandType.Text, strSql, "ds", "address");
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获得单一注册地址
        /// </summary>
        /// <param name="districtCode"></param>
        public DataSet GetSingleAddress(string districtCode)
        {
           
            try
            {
                // A null districtCode becomes an empty string, and each single quote is doubled so
                // the value stays inside the SQL literal; for example, O'X is written as 'O''X'.
                String strSql = "select districtname,serveraddress,port,addresstype from gfb.remotingaddress where districtCode='" + (districtCode ?? string.Empty).Replace("'", "''") + "'";
                DataSet ds = new DataSet();
                ds = DBAccess.ExecuteDataSet(CommandType.Text, strSql, "ds", "address");
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet GetSuperAddress()
        {
            try
            {
                // Returns the rows whose AddressType is 0.
                return this.GetAddress(0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet GetThisAddress()
        {           
            try
            {
                // Returns the rows whose AddressType is 2.
                return this.GetAddress(2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet GetCommonAddress()
        {
            try
            {
                // Returns the rows whose AddressType is 3.
                return this.GetAddress(3);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private DataSet GetAddress(int flag)
        {
            try
            {
                // The integer flag is written into a quoted string literal; for example, 2 gives
                // AddressType='2'.
                String strSql = "select districtcode,districtname,serveraddress,port,addresstype from gfb.remotingaddress where AddressType='" + flag + "'";
                DataSet ds = new DataSet();
                ds = DBAccess.ExecuteDataSet(CommandType.Text, strSql, "ds", "address");
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
