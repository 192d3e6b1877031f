// Stand-in for FarPoint Spread's sheet model (FarPoint.Win.Spread.SheetView and its cells, rows, columns and headers):
// the data of one sheet, which the FpSpread stand-in shows. Only the members the LANDANEX forms use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    public enum SelectionPolicy { Single }

    public enum SelectionUnit { Row }

    public enum MergePolicy { Always }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.Model;

    public class Cell
    {
        readonly Column column;
        bool? locked;
        object value;

        internal Cell(SheetView sheet, Column column) { Sheet = sheet; this.column = column; }

        internal SheetView Sheet { get; }

        public object Value
        {
            get => value;
            set
            {
                this.value = value is DBNull ? null : value;
                Sheet.Changed(false);
            }
        }

        public string Text
        {
            // The text is the value converted straight to a string, whereas Spread gives the text
            // as formatted by the cell's type.
            get => Convert.ToString(value) ?? "";
            set => Value = value;
        }

        /// <summary>A locked cell cannot be edited while its sheet is protected; it takes its column's lock until set.</summary>
        public bool Locked
        {
            get => locked ?? column.Locked;
            set => locked = value;
        }

        public Color BackColor { get; set; }
    }

    public class Row
    {
        internal readonly List<Cell> Cells = new List<Cell>();
        public Color BackColor { get; set; }
        public float Height { get; set; }
    }

    public class Column
    {
        public ICellType CellType { get; set; }
        public string Label { get; set; }
        public float Width { get; set; } = 60F;
        public bool Visible { get; set; } = true;
        public bool Locked { get; set; }
        public bool Resizable { get; set; } = true;
        public bool AllowAutoFilter { get; set; }
        public bool AllowAutoSort { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public MergePolicy MergePolicy { get; set; }
    }

    /// <summary>Cells addressed by row and column; a cell past the sheet's end is kept until the rows reach it.</summary>
    public class Cells
    {
        readonly SheetView sheet;
        internal Cells(SheetView sheet) { this.sheet = sheet; }
        public Cell this[int row, int column] => Get(row, column);
        public Cell Get(int row, int column) => sheet.CellAt(row, column);
    }

    public class Rows
    {
        readonly SheetView sheet;
        internal Rows(SheetView sheet) { this.sheet = sheet; }
        public int Count => sheet.RowCount;
        public Row this[int index] => Get(index);
        public Row Get(int index) => sheet.RowAt(index);
        public void Remove(int row, int count) => sheet.RemoveRows(row, count);
    }

    public class Columns
    {
        readonly SheetView sheet;
        internal Columns(SheetView sheet) { this.sheet = sheet; }
        public Column Get(int index) => sheet.ColumnAt(index);
    }

    /// <summary>A column header cell: its value is its column's label.</summary>
    public class HeaderCell
    {
        readonly Column column;
        internal HeaderCell(Column column) { this.column = column; }
        public object Value { get => column.Label; set => column.Label = Convert.ToString(value); }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class ColumnHeader
    {
        internal ColumnHeader(SheetView sheet) { Cells = new HeaderCells(sheet); }
        public HeaderCells Cells { get; }
        public HeaderRows Rows { get; } = new HeaderRows();
    }

    public class HeaderCells
    {
        readonly SheetView sheet;
        internal HeaderCells(SheetView sheet) { this.sheet = sheet; }
        /// <summary>
        /// The header row argument is ignored, so every header row of a column gives its label, and
        /// the alignment set on the returned cell stays on that new object only; Spread keeps a
        /// cell for each header row.
        /// </summary>
        public HeaderCell Get(int row, int column) => new HeaderCell(sheet.ColumnAt(column));
    }

    /// <summary>The rows of a header, or the alternating row styles of a sheet.</summary>
    public class HeaderRows
    {
        internal readonly List<Row> All = new List<Row>();
        public Row Get(int index)
        {
            while (All.Count <= index) All.Add(new Row());
            return All[index];
        }
    }

    public class RowHeader
    {
        /// <summary>0 hides the row header.</summary>
        public int ColumnCount { get; set; } = 1;
        public HeaderColumns Columns { get; } = new HeaderColumns();
    }

    public class HeaderColumns
    {
        readonly Column first = new Column { Width = 40F };
        public Column Default { get; } = new Column();
        /// <summary>
        /// Any index gives the same first column, whereas Spread keeps one column for each row
        /// header column.
        /// </summary>
        public Column Get(int index) => first;
    }

    public class SheetView : ISupportInitialize
    {
        readonly List<Row> rows = new List<Row>();
        readonly List<Column> columns = new List<Column>();
        int rowCount, columnCount, activeRow;
        object dataSource;

        public SheetView()
        {
            Cells = new Cells(this);
            Rows = new Rows(this);
            Columns = new Columns(this);
            Reset();
        }

        internal FpSpread Owner { get; set; }
        internal bool Initializing { get; private set; }

        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public ColumnHeader ColumnHeader { get; private set; }
        public RowHeader RowHeader { get; private set; }
        public HeaderRows AlternatingRows { get; private set; }

        public string SheetName { get; set; }
        public bool AllowNoteEdit { get; set; }
        public bool AutoCalculation { get; set; }
        public bool AutoUpdateNotes { get; set; }
        public bool DataAutoCellTypes { get; set; }
        public bool DataAutoHeadings { get; set; } = true;
        public bool DataAutoSizeColumns { get; set; }
        /// <summary>While protected, locked cells cannot be edited.</summary>
        public bool Protect { get; set; } = true;
        public OperationMode OperationMode { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public SelectionPolicy SelectionPolicy { get; set; }
        public SelectionUnit SelectionUnit { get; set; }

        public int RowCount
        {
            get => rowCount;
            set
            {
                rowCount = value;
                if (rows.Count > value) rows.RemoveRange(value, rows.Count - value);
                Changed(true);
            }
        }

        public int ColumnCount
        {
            get => columnCount;
            set
            {
                columnCount = value;
                if (columns.Count > value) columns.RemoveRange(value, columns.Count - value);
                foreach (Row row in rows)
                    if (row.Cells.Count > value) row.Cells.RemoveRange(value, row.Cells.Count - value);
                Changed(true);
            }
        }

        public int ActiveRowIndex
        {
            get => activeRow;
            set
            {
                activeRow = value;
                Owner?.ShowActiveRow();
            }
        }

        /// <summary>A DataTable: its rows are copied into the cells, its columns become the sheet's columns
        /// (a column with no label takes the data column's name).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                // Only a DataTable is read, and its rows are copied into the cells once, so later
                // changes to the table don't show here; Spread binds its model to the source and
                // also accepts a DataSet or DataView.
                dataSource = value;
                rows.Clear();
                rowCount = 0;
                if (value is DataTable table)
                {
                    columnCount = table.Columns.Count;
                    for (int c = 0; c < columnCount; c++)
                        if (DataAutoHeadings && ColumnAt(c).Label == null) ColumnAt(c).Label = table.Columns[c].ColumnName;
                    foreach (DataRow data in table.Rows)
                    {
                        for (int c = 0; c < columnCount; c++)
                            CellAt(rowCount, c).Value = data[c];
                        rowCount++;
                    }
                }
                activeRow = 0;
                Changed(true);
            }
        }

        /// <summary>Empties the sheet: no rows, no columns, default settings.</summary>
        public void Reset()
        {
            rows.Clear();
            columns.Clear();
            rowCount = columnCount = activeRow = 0;
            ColumnHeader = new ColumnHeader(this);
            RowHeader = new RowHeader();
            AlternatingRows = new HeaderRows();
            Changed(true);
        }

        public void RemoveRows(int row, int count)
        {
            if (row < rows.Count) rows.RemoveRange(row, Math.Min(count, rows.Count - row));
            rowCount -= count;
            if (activeRow >= rowCount) activeRow = Math.Max(0, rowCount - 1);
            Changed(true);
        }

        public void BeginInit() { Initializing = true; }

        public void EndInit()
        {
            Initializing = false;
            Changed(true);
        }

        internal Row RowAt(int index)
        {
            while (rows.Count <= index) rows.Add(new Row());
            return rows[index];
        }

        internal Column ColumnAt(int index)
        {
            while (columns.Count <= index) columns.Add(new Column());
            return columns[index];
        }

        internal Cell CellAt(int row, int column)
        {
            Row line = RowAt(row);
            while (line.Cells.Count <= column) line.Cells.Add(new Cell(this, ColumnAt(line.Cells.Count)));
            return line.Cells[column];
        }

        internal void SetActiveRow(int row) { activeRow = row; }

        internal bool IsEditable(int row, int column)
        {
            switch (ColumnAt(column).CellType)
            {
                case TextCellType text when text.ReadOnly: return false;
                case NumberCellType number when number.ReadOnly: return false;
            }
            return !(Protect && CellAt(row, column).Locked);
        }

        /// <summary>The cell's own colour, else its row's, else the alternating rows' colour.</summary>
        internal Color BackColorOf(int row, int column)
        {
            Color back = CellAt(row, column).BackColor;
            if (back.IsEmpty) back = RowAt(row).BackColor;
            if (back.IsEmpty && AlternatingRows.All.Count > 0) back = AlternatingRows.All[row % AlternatingRows.All.Count].BackColor;
            return back;
        }

        internal void Changed(bool layout)
        {
            if (Owner == null || Initializing) return;
            if (layout) Owner.Rebuild();
            else Owner.Repaint();
        }
    }
}
