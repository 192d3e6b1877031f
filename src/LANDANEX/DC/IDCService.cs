using System.Collections.Generic;
using LANDANEX.DC.Model.Element;
using LANDANEX.DC.Model.Table;

namespace LANDANEX.DC
{
    /// <summary>The data dictionary: elements (T_DICELEMENT), their tables (T_DICTABLE, t_dictablecolumn) and items.</summary>
    public interface IDCService
    {
        /// <summary>The items of an element, ordered by code; empty when the element is unknown.</summary>
        List<ElementItem> GetElementItemsByCode(string elementCode);

        /// <summary>The element of this code, or null.</summary>
        DicElement GetSingleElement(string elementCode);

        /// <summary>The table of this ID, or null.</summary>
        DicTable GetSingleTable(int tableID);

        /// <summary>The table holding the items of this element, or null.</summary>
        DicTable GetSingleTableByElement(string elementCode);

        /// <summary>A column of a table, or null.</summary>
        DicTableColumn GetSingleTableColumn(int tableID, string columnName);
    }

    public static class DCServiceFactory
    {
        public static IDCService GetDCService()
        {
            return new DCService();
        }
    }

    /// <summary>An item of a dictionary element (a row of the element's table).</summary>
    public class ElementItem
    {
        public int ElementItemID { get; set; }
        public string ElementItemCode { get; set; }
        public string ElemnetItemName { get; set; }
        /// <summary>Code of the parent item; empty at the top level.</summary>
        public string SuperItemCode { get; set; }
    }
}

namespace LANDANEX.DC.Model.Element
{
    /// <summary>A dictionary element: CodeType 1 is a flat list, 2 a tree of levels.</summary>
    public class DicElement
    {
        public int CodeType { get; set; }
        public int TableID { get; set; }
    }
}

namespace LANDANEX.DC.Model.Table
{
    /// <summary>A dictionary table: TableType 2 and 3 are enumerations; KeyColumn identifies an item.</summary>
    public class DicTable
    {
        public int TableID { get; set; }
        public string TableCode { get; set; }
        public string KeyColumn { get; set; }
        public int TableType { get; set; }
    }

    /// <summary>A column of a dictionary table; DataType is "N" for numbers, "C" for text.</summary>
    public class DicTableColumn
    {
        public string DataType { get; set; }
    }
}
