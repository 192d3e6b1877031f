using System;
using System.Data;
using Raltetec.Tools.DAC;
using Raltetec.Tools.UtilityLib.ApplicationContext;

namespace LANDANEX.Framework.DAL
{
    /// <summary>
    /// Base of the Oracle DAOs: the table schema prefix, keys from sequences, today's date as text,
    /// field readers that tolerate DBNull, and the transaction calls, which share DBAccess's one transaction.
    /// </summary>
    public class OraBaseDAO
    {
        /// <summary>Prefix of every table name, the same as AppParameters.Schema.</summary>
        public string Schema
        {
            get { return AppParameters.Schema; }
        }

        /// <summary>Next value of the sequence.</summary>
        protected int GetSNO(string sequenceName)
        {
            return DBAccess.GetInteger(string.Format("select {0}{1}.nextval from dual", Schema, sequenceName));
        }

        /// <summary>Today as the text the date columns hold: yyyy-MM-dd.</summary>
        protected string GetCurDate()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        protected int GetIntFieldValue(DataRow row, int ordinal)
        {
            return row[ordinal] == DBNull.Value ? 0 : Convert.ToInt32(row[ordinal]);
        }

        protected int GetIntFieldValue(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : Convert.ToInt32(row[column]);
        }

        protected string GetStringFieldValue(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? "" : row[column].ToString();
        }

        protected void BeginTransaction()
        {
            DBAccess.BeginTransaction();
        }

        protected void CommitTranction()
        {
            DBAccess.CommitTransaction();
        }

        protected void RollbackTranction()
        {
            DBAccess.RollbackTransaction();
        }
    }
}
