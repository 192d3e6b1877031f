// Stand-in for FarPoint Spread for Windows Forms (FarPoint.Win.Spread.FpSpread): the spreadsheet control of the
// LANDANEX forms, drawn by a WinForms DataGridView in virtual mode over the active SheetView. Only the members
// the forms use; SaveExcel writes a real .xls through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Excel
{
    /// <summary>How SaveExcel writes: SaveAsFiltered keeps only the rows no filter hides (this grid hides none).</summary>
    public enum ExcelSaveFlags { SaveAsFiltered = 1 }
}

namespace FarPoint.Win.Spread
{
    public enum ScrollBarPolicy { AsNeeded }

    [Flags]
    public enum SelectionBlockOptions { Cells = 1, Rows = 2, Columns = 4 }

    public enum OperationMode { SingleSelect }

    public enum CellHorizontalAlignment { General, Left, Center }

    public enum CellVerticalAlignment { Center }

    /// <summary>Colours and font of the text tips.</summary>
    public class TipAppearance
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    /// <summary>The sheets of a spread; the first is the one shown.</summary>
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        readonly FpSpread owner;
        readonly List<SheetView> sheets = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public int Count => sheets.Count;
        public SheetView this[int index] => sheets[index];

        public void AddRange(SheetView[] views)
        {
            foreach (SheetView view in views)
            {
                view.Owner = owner;
                sheets.Add(view);
            }
            owner.Rebuild();
        }

        public IEnumerator<SheetView> GetEnumerator() => sheets.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => sheets.GetEnumerator();
    }

    public class FpSpread : Control, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            VirtualMode = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
        };
        bool initializing, rebuilding;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            Controls.Add(grid);
            grid.CellValueNeeded += (s, e) => e.Value = DisplayValue(e.RowIndex, e.ColumnIndex);
            grid.CellValuePushed += (s, e) =>
            {
                if (ActiveSheet.IsEditable(e.RowIndex, e.ColumnIndex))
                    ActiveSheet.Cells[e.RowIndex, e.ColumnIndex].Value = e.Value;
            };
            grid.CellBeginEdit += (s, e) => e.Cancel = !ActiveSheet.IsEditable(e.RowIndex, e.ColumnIndex);
            grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                Color back = ActiveSheet.BackColorOf(e.RowIndex, e.ColumnIndex);
                if (!back.IsEmpty) e.CellStyle.BackColor = back;
            };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!rebuilding && grid.CurrentCell != null) ActiveSheet.SetActiveRow(grid.CurrentCell.RowIndex);
            };
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                ActiveSheet.SetActiveRow(e.RowIndex);
                if (e.ColumnIndex >= 0 && ActiveSheet.Columns.Get(e.ColumnIndex).CellType is CheckBoxCellType
                    && ActiveSheet.IsEditable(e.RowIndex, e.ColumnIndex))
                {
                    Cell cell = ActiveSheet.Cells[e.RowIndex, e.ColumnIndex];
                    cell.Value = !(cell.Value is bool tick && tick);
                }
                CellClick?.Invoke(this, new CellClickEventArgs(e.RowIndex, e.ColumnIndex));
            };
        }

        public string About { get; set; }
        public SheetViewCollection Sheets { get; }
        public SheetView ActiveSheet => Sheets.Count > 0 ? Sheets[0] : null;
        public BorderStyle BorderStyle { get => grid.BorderStyle; set => grid.BorderStyle = value; }
        /// <summary>The grid shows its scroll bars as needed, which is the only policy the forms set.</summary>
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        /// <summary>
        /// This setting is only stored and never applied here: the grid always selects one whole
        /// row at a time. In FarPoint Spread it decides whether cells, rows or columns can be
        /// selected as blocks.
        /// </summary>
        public SelectionBlockOptions SelectionBlockOptions { get; set; }
        /// <summary>
        /// This setting is only stored, because this grid shows no text tips. In FarPoint Spread it
        /// sets the colours and font of the tips that appear over cells.
        /// </summary>
        public TipAppearance TextTipAppearance { get; set; }

        public event CellClickEventHandler CellClick;

        /// <summary>The grid is not split into viewports: its one viewport is always the active one.</summary>
        public void SetActiveViewport(int sheetIndex, int rowViewportIndex, int columnViewportIndex) { }

        /// <summary>Writes every sheet to an Excel 97-2003 workbook: a row of column labels, then the cells' texts and numbers.</summary>
        public bool SaveExcel(string fileName, FarPoint.Excel.ExcelSaveFlags flags)
        {
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            foreach (SheetView view in Sheets)
            {
                NPOI.SS.UserModel.ISheet sheet = book.CreateSheet(view.SheetName ?? "Sheet" + (book.NumberOfSheets + 1));
                NPOI.SS.UserModel.IRow header = sheet.CreateRow(0);
                for (int c = 0; c < view.ColumnCount; c++)
                    header.CreateCell(c).SetCellValue(view.Columns.Get(c).Label ?? "");
                for (int r = 0; r < view.RowCount; r++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < view.ColumnCount; c++)
                    {
                        object value = view.Cells[r, c].Value;
                        if (value is IConvertible && !(value is string) && !(value is bool) && !(value is DateTime))
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                        else
                            row.CreateCell(c).SetCellValue(view.Cells[r, c].Text);
                    }
                }
            }
            using (FileStream file = File.Create(fileName))
                book.Write(file);
            return true;
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        /// <summary>What the grid shows in a cell: a tick, a masked password, a rounded number, or the text.</summary>
        object DisplayValue(int row, int column)
        {
            Cell cell = ActiveSheet.Cells[row, column];
            switch (ActiveSheet.Columns.Get(column).CellType)
            {
                case CheckBoxCellType _:
                    return cell.Value is bool tick && tick;
                case TextCellType text when text.PasswordChar != '\0':
                    return new string(text.PasswordChar, cell.Text.Length);
                case NumberCellType number when cell.Value is IConvertible && !(cell.Value is string):
                    return Math.Round(Convert.ToDouble(cell.Value), number.DecimalPlaces).ToString();
                default:
                    return cell.Text;
            }
        }

        /// <summary>Lays the grid's columns and rows out again from the active sheet.</summary>
        internal void Rebuild()
        {
            SheetView sheet = ActiveSheet;
            if (sheet == null || initializing || sheet.Initializing) return;
            rebuilding = true;
            try
            {
                grid.EndEdit();
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    Column column = sheet.Columns.Get(c);
                    bool tick = column.CellType is CheckBoxCellType;
                    DataGridViewColumn shown = c < grid.Columns.Count ? grid.Columns[c] : null;
                    if (shown == null || shown is DataGridViewCheckBoxColumn != tick)
                    {
                        if (shown != null) grid.Columns.RemoveAt(c);
                        shown = tick ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                        grid.Columns.Insert(c, shown);
                    }
                    shown.HeaderText = column.Label;
                    shown.Width = Math.Max(5, (int)column.Width);
                    shown.Visible = column.Visible;
                    // a click toggles a tick box in the sheet itself (see CellClick), not through the grid's editing
                    shown.ReadOnly = tick;
                    shown.Resizable = column.Resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
                    // General is drawn left-aligned here, numbers included. FarPoint Spread's
                    // General alignment puts numbers at the right, as Excel does.
                    shown.DefaultCellStyle.Alignment = column.HorizontalAlignment == CellHorizontalAlignment.Center
                        ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                }
                while (grid.Columns.Count > sheet.ColumnCount) grid.Columns.RemoveAt(grid.Columns.Count - 1);
                grid.RowCount = grid.Columns.Count == 0 ? 0 : sheet.RowCount;
                grid.RowHeadersVisible = sheet.RowHeader.ColumnCount > 0;
                grid.RowHeadersWidth = Math.Max(4, (int)sheet.RowHeader.Columns.Get(0).Width);
                if (sheet.ColumnHeader.Rows.Get(0).Height > 0)
                    grid.ColumnHeadersHeight = (int)sheet.ColumnHeader.Rows.Get(0).Height;
                ShowActiveRow();
            }
            finally
            {
                rebuilding = false;
            }
            grid.Invalidate();
        }

        /// <summary>Puts the grid's current cell on the sheet's active row.</summary>
        internal void ShowActiveRow()
        {
            SheetView sheet = ActiveSheet;
            if (grid.RowCount == 0 || sheet.ActiveRowIndex < 0 || sheet.ActiveRowIndex >= grid.RowCount) return;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (!column.Visible) continue;
                bool was = rebuilding;
                rebuilding = true;
                try
                {
                    if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != sheet.ActiveRowIndex)
                        grid.CurrentCell = grid[column.Index, sheet.ActiveRowIndex];
                    grid.ClearSelection();
                    grid.Rows[sheet.ActiveRowIndex].Selected = true;
                }
                finally { rebuilding = was; }
                return;
            }
        }

        internal void Repaint() => grid.Invalidate();
    }
}
