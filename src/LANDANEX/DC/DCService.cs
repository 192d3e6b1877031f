/*
 * Reads the data dictionary from Oracle: elements, the tables they point to, table columns and the
 * items of an element. Every query puts Schema before the table name and binds its values through
 * Query. Single-record lookups read only the first row and give null when none matches.
 * GetElementItemsByCode chains the element-to-table join with a query on that table's items.
 */
using System.Collections.Generic;
using System.Data;
using DDTek.Oracle;
using LANDANEX.DC.Model.Element;
using LANDANEX.DC.Model.Table;
using LANDANEX.Framework.DAL;
using Raltetec.Tools.DAC;

namespace LANDANEX.DC
{
    /// <summary>The dictionary service over T_DICELEMENT, T_DICTABLE, t_dictablecolumn and the item tables.</summary>
    internal class DCService : OraBaseDAO, IDCService
    {
        public List<ElementItem> GetElementItemsByCode(string elementCode)
        {
            List<ElementItem> items = new List<ElementItem>();
            // With no dictionary table for the element, the result is an empty list rather than
            // null.
            DicTable table = GetSingleTableByElement(elementCode);
            if (table == null)
                return items;
            // Schema and the table code are joined with no separator, so Schema must carry its
            // own; items come back sorted by item code.
            string sql = string.Format("select itemid, itemcode, itemname, superitemcode from {0}{1} where elementcode=? order by itemcode", Schema, table.TableCode);
            foreach (DataRow row in Query(sql, elementCode).Rows)
            {
                items.Add(new ElementItem
                {
                    ElementItemID = GetIntFieldValue(row, "itemid"),
                    ElementItemCode = GetStringFieldValue(row, "itemcode"),
                    ElemnetItemName = GetStringFieldValue(row, "itemname"),
                    SuperItemCode = GetStringFieldValue(row, "superitemcode")
                });
            }
            return items;
        }

        public DicElement GetSingleElement(string elementCode)
        {
            // Only codetype and tableid are read, so the other DicElement members keep their
            // defaults.
            DataTable dt = Query(string.Format("select codetype, tableid from {0}t_dicelement where elementcode=?", Schema), elementCode);
            if (dt.Rows.Count == 0)
                return null;
            // If several rows match, only the first is used.
            DataRow row = dt.Rows[0];
            return new DicElement
            {
                CodeType = GetIntFieldValue(row, "codetype"),
                TableID = GetIntFieldValue(row, "tableid")
            };
        }

        public DicTable GetSingleTable(int tableID)
        {
            return ReadTable(Query(string.Format("select * from {0}t_dictable where tableid=?", Schema), tableID));
        }

        public DicTable GetSingleTableByElement(string elementCode)
        {
            // Joins element to table on tableid, and the element code is the only bound value.
            return ReadTable(Query(string.Format("select t.* from {0}t_dictable t, {0}t_dicelement e where t.tableid=e.tableid and e.elementcode=?", Schema), elementCode));
        }

        public DicTableColumn GetSingleTableColumn(int tableID, string columnName)
        {
            // Both sides are upper-cased, so the column name matches in any case; for example
            // 'Agency' finds 'AGENCY'.
            DataTable dt = Query(string.Format("select datatype from {0}t_dictablecolumn where tableid=? and upper(columnname)=upper(?)", Schema), tableID, columnName);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return new DicTableColumn
            {
                DataType = GetStringFieldValue(row, "datatype")
            };
        }

        /// <summary>
        /// Shared by both table lookups: null on an empty result, otherwise the id, code, key
        /// column and type of the first row.
        /// </summary>
        private DicTable ReadTable(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return new DicTable
            {
                TableID = GetIntFieldValue(row, "tableid"),
                TableCode = GetStringFieldValue(row, "tablecode"),
                KeyColumn = GetStringFieldValue(row, "keycolumn"),
                TableType = GetIntFieldValue(row, "tabletype")
            };
        }

        /// <summary>
        /// Each value is bound in order to one ? placeholder as an unnamed VarChar parameter,
        /// integers included, so the number of values must equal the number of placeholders.
        /// </summary>
        private static DataTable Query(string sql, params object[] values)
        {
            DACParameters parameters = new DACParameters();
            foreach (object value in values)
                parameters.Add(new OracleParameter("", OracleDbType.VarChar) { Value = value });
            return DBAccess.ExecuteDataTable(CommandType.Text, sql, parameters, "");
        }
    }
}
