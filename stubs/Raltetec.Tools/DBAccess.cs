// Stand-in for Raltetec.Tools.DAC.DBAccess, the static data-access component of the DAOs. It hands on to
// MySqlConnector against MariaDB running with sql_mode=ORACLE: it owns the connection and the one
// ambient transaction, binds ? marks by position (null as DBNull, enums as their number), rewrites
// Oracle's CONNECT BY ... START WITH, which MariaDB lacks, into WITH RECURSIVE in depth-first order, and
// quotes the column name CONDITION, a reserved word in MariaDB but not in Oracle.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Raltetec.Tools.DAC
{
    public static class DBAccess
    {
        private static MySqlConnection transactionConnection;
        private static MySqlTransaction transaction;

        /// <summary>MySqlConnector connection string of the database; the host sets it at start.</summary>
        public static string ConnectionString { get; set; }

        public static DataTable ExecuteDataTable(CommandType commandType, string sql, DACParameters parameters, string tableName)
        {
            DataTable table = new DataTable(tableName ?? "");
            Run(commandType, sql, parameters, command => new MySqlDataAdapter(command).Fill(table));
            return table;
        }

        public static DataTable ExecuteDataTable(CommandType commandType, string sql, string tableName)
        {
            return ExecuteDataTable(commandType, sql, null, tableName);
        }

        public static DataTable ExecuteTextDataTable(string sql, string tableName)
        {
            return ExecuteDataTable(CommandType.Text, sql, null, tableName);
        }

        public static DataSet ExecuteDataSet(CommandType commandType, string sql, string dataSetName, string tableName)
        {
            DataSet dataSet = new DataSet(string.IsNullOrEmpty(dataSetName) ? "NewDataSet" : dataSetName);
            dataSet.Tables.Add(ExecuteDataTable(commandType, sql, null, tableName));
            return dataSet;
        }

        /// <summary>Runs a statement or block; returns the number of rows changed.</summary>
        public static int ExecuteNonQuery(CommandType commandType, string sql, DACParameters parameters, bool flag)
        {
            return Run(commandType, sql, parameters, command => command.ExecuteNonQuery());
        }

        public static int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(CommandType.Text, sql, null, false);
        }

        /// <summary>First column of the first row as an integer; 0 when there is none.</summary>
        public static int GetInteger(string sql)
        {
            object value = Run(CommandType.Text, sql, null, command => command.ExecuteScalar());
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>First column of the first row as text; "" when there is none.</summary>
        public static string GetString(string sql)
        {
            object value = Run(CommandType.Text, sql, null, command => command.ExecuteScalar());
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static void BeginTransaction()
        {
            if (transaction != null)
                throw new InvalidOperationException("A transaction is already open.");
            MySqlConnection connection = new MySqlConnection(ConnectionString);
            connection.Open();
            transactionConnection = connection;
            transaction = connection.BeginTransaction();
        }

        public static void CommitTransaction()
        {
            EndTransaction(true);
        }

        public static void RollbackTransaction()
        {
            EndTransaction(false);
        }

        private static void EndTransaction(bool commit)
        {
            if (transaction == null)
                return;
            try
            {
                if (commit)
                    transaction.Commit();
                else
                    transaction.Rollback();
            }
            finally
            {
                transactionConnection.Dispose();
                transaction = null;
                transactionConnection = null;
            }
        }

        private static T Run<T>(CommandType commandType, string sql, DACParameters parameters, Func<MySqlCommand, T> action)
        {
            MySqlConnection connection = transactionConnection;
            bool own = connection == null;
            if (own)
            {
                connection = new MySqlConnection(ConnectionString);
                connection.Open();
            }
            try
            {
                using (MySqlCommand command = new MySqlCommand(ToMariaDb(sql), connection, transaction))
                {
                    command.CommandType = commandType;
                    if (parameters != null)
                    {
                        foreach (DDTek.Oracle.OracleParameter parameter in parameters)
                            command.Parameters.Add(new MySqlParameter { Value = ToDbValue(parameter.Value) });
                    }
                    return action(command);
                }
            }
            finally
            {
                if (own)
                    connection.Dispose();
            }
        }

        private static object ToDbValue(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt64(value);
            return value;
        }

        private static readonly Regex ReservedColumn = new Regex(@"(?<![.\w`""])\bCONDITION\b(?![`""])", RegexOptions.IgnoreCase);

        private static string ToMariaDb(string sql)
        {
            return ReservedColumn.Replace(RewriteConnectBy(sql), "`$0`");
        }

        private static readonly Regex ConnectByClause = new Regex(
            @"\bCONNECT\s+BY\s+PRIOR\s+(?<prior>\w+)\s*=\s*(?<child>\w+)\s+START\s+WITH\s+(?<start>.+?)(?:\s+ORDER\s+BY\s+(?<order>.+?))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly Regex Keyword = new Regex(@"\b(SELECT|FROM|WHERE)\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// Rewrites "SELECT cols FROM source [WHERE w] CONNECT BY PRIOR p=c START WITH s [ORDER BY o]" (the last
        /// SELECT of the statement, maybe after UNION ALL) into a recursive query: rows of the source matching s
        /// are the roots, a row whose c equals a found row's p is its child, w filters the walk afterwards, as in
        /// Oracle, and rows come in depth-first order with siblings by p (after o, when there is one).
        /// </summary>
        public static string RewriteConnectBy(string sql)
        {
            Match clause = ConnectByClause.Match(sql);
            if (!clause.Success)
                return sql;
            int[] depth = new int[clause.Index + 1];
            for (int i = 0, d = 0; i < clause.Index; i++)
            {
                if (sql[i] == '(') d++;
                if (sql[i] == ')') d--;
                depth[i + 1] = d;
            }
            int select = -1, from = -1, where = -1;
            foreach (Match keyword in Keyword.Matches(sql.Substring(0, clause.Index)))
            {
                if (depth[keyword.Index] != 0)
                    continue;
                string word = keyword.Value.ToUpperInvariant();
                if (word == "SELECT") { select = keyword.Index; from = -1; where = -1; }
                else if (word == "FROM" && from < 0) from = keyword.Index;
                else if (word == "WHERE" && where < 0) where = keyword.Index;
            }
            if (select < 0 || from < 0)
                return sql;
            string columns = sql.Substring(select + 6, from - select - 6).Trim();
            string source = sql.Substring(from + 4, (where < 0 ? clause.Index : where) - from - 4).Trim();
            string filter = where < 0 ? null : sql.Substring(where + 5, clause.Index - where - 5).Trim();
            string prior = clause.Groups["prior"].Value, child = clause.Groups["child"].Value;
            string order = clause.Groups["order"].Success ? clause.Groups["order"].Value + ", " : "";
            string prefix = sql.Substring(0, select);

            string with = "WITH RECURSIVE cb_source AS (SELECT * FROM " + source + " cb_s), " +
                "cb_tree AS (SELECT cb_source.*, CAST(LPAD(" + prior + ", 20, '0') AS VARCHAR(4000)) cb_path FROM cb_source WHERE " + clause.Groups["start"].Value +
                " UNION ALL SELECT cb_c.*, CONCAT(cb_p.cb_path, LPAD(cb_c." + prior + ", 20, '0')) FROM cb_source cb_c JOIN cb_tree cb_p ON cb_c." + child + " = cb_p." + prior + ") ";
            string walk = "SELECT " + columns + " FROM cb_tree" + (filter == null ? "" : " WHERE " + filter) + " ORDER BY " + order + "cb_path";
            if (prefix.Trim().Length == 0)
                return with + walk;
            return with + prefix + "(" + walk + " LIMIT 4294967295)";
        }
    }
}
