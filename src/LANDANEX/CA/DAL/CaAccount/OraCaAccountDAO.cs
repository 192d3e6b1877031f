/*
 * Reads account types and bank accounts, and stores and reads the accounts assigned to each user
 * in t_caaccount, all through the base class's DBAccess and Schema prefix. Each query result is
 * turned into model objects by a private Create* method that reads columns by position, so every
 * select list must keep the column order its mapper expects. InsertUserAccount writes a whole list
 * inside one transaction, while the other methods run single statements. On failure each method
 * records context through AddExceptionData and rethrows.
 */
using System;
using System.Collections.Generic;
using LANDANEX.CA.Model.CA;
using System.Data;

using Raltetec.Tools.DAC;
using DDTek.Oracle;

namespace LANDANEX.CA.DAL.CaAccount
{
    /// <summary>
    /// 账号
    /// </summary>
    internal class OraCaAccountDAO : CAOraBaseDAO, IDAL.CaAccount.ICaAccountDAO
    {

        /// <summary>
        /// 查询账户类型
        /// </summary>
        public List<CAAccount> SelectCaAccountType()
        {
            try
            {
                // Column order here is the order CreateCaAccount reads by index: itemid is column
                // 0, accounttype column 9.
                string sql = string.Format("select itemid,elementcode,itemcode,itemname,shortname,wholename,levelno,isleaf,superitemcode,accounttype"
                    + " from {0}t_dicbankaccounttype ORDER BY itemid", Schema);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql, null, "t_dicbankaccounttype");
                List<CAAccount> caAccounts = new List<CAAccount>();

                // No rows give an empty list, not null.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    caAccounts.Add(CreateCaAccount(dt.Rows[i]));
                }

                return caAccounts;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "CaAccountDAO", "");
                throw exp;
            }
        }

        /// <summary>
        /// 根据科目账户类型查询账户信息
        /// </summary>
        public List<CABankAccount> SelectBankAccount(string sAccountType)
        {
            try
            {
                // Column order must match CreateBankAccount: elementcode is column 0, accountno
                // column 7.
                string sql = string.Format("select elementcode,itemid,itemcode,itemname,accountname,bankname,bankno,accountno"
                    + " from {0}v_bankaccount where elementcode=?", Schema);
                DACParameters paras = new DACParameters();
                // A null account type is sent as an empty string, so the parameter always carries
                // a string value.
                paras.Add(GetVarcharPara(200, sAccountType ?? ""));
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql, paras, "v_bankaccount");
                List<CABankAccount> caAccounts = new List<CABankAccount>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    caAccounts.Add(CreateBankAccount(dt.Rows[i]));
                }

                return caAccounts;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "CaAccountDAO", "");
                throw exp;
            }
        }

        /// <summary>
        /// 使用DataRow构造对象
        /// </summary>
        private CAAccount CreateCaAccount(DataRow accRow)
        {
            CAAccount account = new CAAccount();
            // Null numeric columns leave the field at its default; string columns use ToString,
            // which turns DBNull into an empty string.
            if (accRow[0] != DBNull.Value)
            {
                account.itemID = Convert.ToInt32(accRow[0]);
            }
            account.elementCode = accRow[1].ToString();
            account.itemCode = accRow[2].ToString();
            account.itemName = accRow[3].ToString();
            account.shortName = accRow[4].ToString();
            account.wholeName = accRow[5].ToString();
            if (accRow[6] != DBNull.Value)
            {
                account.levelNo = Convert.ToInt32(accRow[6]);
            }
            if (accRow[7] != DBNull.Value)
            {
                account.IsLeaf = Convert.ToInt32(accRow[7]);
            }
            account.superItemCode = accRow[8].ToString();
            account.accountType = accRow[9].ToString();
            return account;
        }
        /// <summary>
        /// 使用DataRow构造对象
        /// </summary>
        private CABankAccount CreateBankAccount(DataRow bankAccRow)
        {
            CABankAccount account = new CABankAccount();
            account.elementCode = (bankAccRow[0].ToString());
            if (bankAccRow[1] != DBNull.Value)
            {
                account.itemID = Convert.ToInt32(bankAccRow[1]);
            }
            account.itemCode = bankAccRow[2].ToString();
            account.ItemName = bankAccRow[3].ToString();
            account.accountName = bankAccRow[4].ToString();
            account.bankName = bankAccRow[5].ToString();
            account.bankNO = bankAccRow[6].ToString();
            account.accountNO = bankAccRow[7].ToString();

            return account;
        }

        /// <summary>
        /// 使用DataRow构造对象
        /// </summary>
        private CAAccUBnk CreateUserCaAccount(DataRow accUserRow)
        {
            // CAAccUBnk fields start at 0, so any null id column stays 0 in the result.
            CAAccUBnk account = new CAAccUBnk();

            if (accUserRow[0] != DBNull.Value)
            {
                account.itemID = Convert.ToInt32(accUserRow[0]);
            }
            if (accUserRow[1] != DBNull.Value)
            {
                account.userID = Convert.ToInt32(accUserRow[1]);
            }
            if (accUserRow[2] != DBNull.Value)
            {
                account.accountTypeID = Convert.ToInt32(accUserRow[2]);
            }
            if (accUserRow[3] != DBNull.Value)
            {
                account.accountID = Convert.ToInt32(accUserRow[3]);
            }
            account.accountCode = accUserRow[4].ToString();

            return account;
        }

        /// <summary>
        /// 为用户设置账号
        /// </summary>
        /// <param name="caAccUB">用户账户列表</param>
        public void InsertUserAccount(List<CAAccUBnk> caAccUB)
        {
            // The transaction starts before the loop so every row is committed together or, on any
            // failure, none is. An empty list commits with nothing inserted; a null list fails on
            // Count inside the try and is rolled back.
            DBAccess.BeginTransaction();
            try
            {
                for (int i = 0; i < caAccUB.Count; i++)
                {
                    // The ? markers are filled in the order the five parameters below are added,
                    // which must follow the column list.
                    string sql = string.Format("Insert Into {0}t_caaccount (ItemID, USERID, accountTypeID, accountID, accountCode) Values (?, ?, ?, ?, ?)", Schema);
                    DACParameters paras = new DACParameters();

                    OracleParameter param = null;

                    param = new OracleParameter("@ItemID", OracleDbType.Number);
                    param.Size = 9;
                    param.Precision = 9;
                    param.Scale = 0;
                    // A new ItemID is fetched from GetSNO for every row; any itemID already set on
                    // the caller's object is not used.
                    param.Value = GetSNO("s_caaccount");
                    paras.Add(param);

                    param = new OracleParameter("@USERID", OracleDbType.Number);
                    param.Size = 9;
                    param.Precision = 9;
                    param.Scale = 0;
                    param.Value = caAccUB[i].userID;
                    paras.Add(param);

                    param = new OracleParameter("@accountTypeID", OracleDbType.Number);
                    param.Size = 9;
                    param.Precision = 9;
                    param.Scale = 0;
                    param.Value = caAccUB[i].accountTypeID;
                    paras.Add(param);

                    param = new OracleParameter("@accountID", OracleDbType.Number);
                    param.Size = 9;
                    param.Precision = 9;
                    param.Scale = 0;
                    param.Value = caAccUB[i].accountID;
                    paras.Add(param);

                    param = new OracleParameter("@accountCode", OracleDbType.VarChar);
                    param.Size = 200;
                    param.Value = caAccUB[i].accountCode;
                    paras.Add(param);

                    DBAccess.ExecuteNonQuery(CommandType.Text, sql, paras, false);
                }

                DBAccess.CommitTransaction();
            }
            catch (Exception exp)
            {
                // Rollback comes before the context is recorded, so the transaction is closed even
                // if recording fails silently.
                DBAccess.RollbackTransaction();
                this.AddExceptionData(this, exp, "Save CaAccount","");
                throw exp;
            }
        }

        /// <summary>
        /// 删除用户对应账号
        /// </summary>
        /// <param name="userCode">用户编码</param>
        public void DeleteUserAccount(int userCode)
        {
            try
            {
                // Removes every assignment row for the user; despite its name, userCode is matched
                // against the userid column.
                string sql = string.Format("Delete From {0}t_caaccount Where userid = ?", Schema);

                DACParameters paras = new DACParameters();

                OracleParameter param = null;

                param = new OracleParameter("@USERID", OracleDbType.Number);
                param.Size = 9;
                param.Precision = 9;
                param.Scale = 0;
                param.Value = userCode;
                paras.Add(param);

                DBAccess.ExecuteNonQuery(CommandType.Text, sql, paras, false);
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "userCode", userCode);
                throw exp;
            }
        }

        /// <summary>
        /// 根据用户ID查询用户账户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public List<CAAccUBnk> GetCaAccount(int userID)
        {
            try
            {
                // userID is an int, so formatting it straight into the SQL text needs no quoting;
                // without ORDER BY the row order is whatever the database returns.
                string sql = string.Format("select itemid,userid,accountTypeID,accountId,accountCode from {0}t_caaccount where userid={1}", Schema, userID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql, null, "t_caaccount");
                List<CAAccUBnk> caAccounts = new List<CAAccUBnk>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    caAccounts.Add(CreateUserCaAccount(dt.Rows[i]));
                }

                return caAccounts;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "CaAccountDAO", "");
                throw exp;
            }
        }


        /// <summary>
        /// 根据汇总的账户代码查询用户账户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public string FindCaAccountSql(int userID)
        {
            try
            {
                // The query runs only to test whether the user has any rows; the data itself is
                // discarded.
                string sql = string.Format("select accountCode from {0}t_caaccount where userid={1}", Schema, userID);
                DataTable dt = DBAccess.ExecuteDataTable(CommandType.Text, sql, null, "t_caaccount");
                if (dt.Rows.Count == 0)
                {
                    // No assigned accounts: an empty string instead of SQL.
                    return "";
                }
                else
                {
                    // Returns the query text, not its result; for userID 7 the string ends in
                    // "where userid=7".
                    return sql;
                }
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "CaAccountDAO", "");
                throw exp;
            }
        }
    }
}
