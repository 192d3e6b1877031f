/*
 * Stand-in for the ComponentOne FlexGrid (C1.Win.C1FlexGrid), which is not to be had here: a grid
 * over WinForms' DataGridView with only the members the CA forms use. Row 0 is the header row and
 * column 0 the fixed row-header column, as the forms expect, so grid row r is the view's row r-1
 * and grid column c (c >= 1) the view's column c-1. Columns are found by index or by name, names
 * matched without regard to case. A column's DataMap turns the stored value into the text shown.
 *
 * ColumnInfo is this stand-in's own layout string: one "name,caption,width[,Boolean]" entry for
 * each column after the fixed one, entries separated by "|". A Boolean column is a tick box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum DrawModeEnum { Normal, OwnerDraw }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        internal readonly DataGridView view = new DataGridView();
        private string columnInfo = "";

        public C1FlexGrid()
        {
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.RowHeadersWidth = 24;
            view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            view.MultiSelect = false;
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            view.CellFormatting += (s, e) =>
            {
                IDictionary map = e.ColumnIndex >= 0 ? Cols[e.ColumnIndex + 1].DataMap : null;
                if (map != null && e.Value != null && map.Contains(e.Value))
                {
                    e.Value = map[e.Value];
                    e.FormattingApplied = true;
                }
            };
            // Mono's own cell painting leaves Chinese text blank, so the text of the cells is drawn here.
            view.CellPainting += (s, e) =>
            {
                string text = e.FormattedValue as string;
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || string.IsNullOrEmpty(text)) return;
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                using (Brush brush = new SolidBrush(selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
                using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                    e.Graphics.DrawString(text, e.CellStyle.Font, brush, new RectangleF(e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height), format);
                e.Handled = true;
            };
            // A tick takes effect at once, not only when the cell is left.
            view.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (view.IsCurrentCellDirty) view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            view.CellClick += (s, e) => { if (e.RowIndex >= 0) OnClick(EventArgs.Empty); };
            Controls.Add(view);
        }

        public RowCollection Rows { get; }

        public ColumnCollection Cols { get; }

        public DrawModeEnum DrawMode { get; set; }

        /// <summary>Shows the cursor row's marker in the fixed column.</summary>
        public bool ShowCursor
        {
            get { return view.RowHeadersVisible; }
            set { view.RowHeadersVisible = value; }
        }

        /// <summary>The cursor row (1 is the first data row), -1 when there is none.</summary>
        public int Row
        {
            get { return view.CurrentCell == null ? -1 : view.CurrentCell.RowIndex + 1; }
            set { view.CurrentCell = view.Rows[value - 1].Cells[FirstVisibleColumn()]; }
        }

        /// <summary>The column layout (see the top of this file); setting it rebuilds the columns.</summary>
        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value ?? "";
                Cols.Count = 1;
                foreach (string entry in columnInfo.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] part = entry.Split(',');
                    DataGridViewColumn c = part.Length > 3 && part[3].Trim() == "Boolean"
                        ? new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    c.Name = part[0].Trim();
                    c.HeaderText = part.Length > 1 ? part[1] : c.Name;
                    if (part.Length > 2) c.Width = int.Parse(part[2]);
                    Cols.Add(c);
                }
            }
        }

        /// <summary>The cell at a row and a column name; row 0 holds the captions.</summary>
        public object this[int row, string col]
        {
            get
            {
                Column c = Cols[col];
                return row == 0 ? c.Caption : view.Rows[row - 1].Cells[c.Index - 1].Value;
            }
            set
            {
                Column c = Cols[col];
                if (row == 0) c.Caption = Convert.ToString(value);
                else view.Rows[row - 1].Cells[c.Index - 1].Value = value;
            }
        }

        /// <summary>The grid's menu opens over its cells too.</summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            view.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in view.Columns)
                if (c.Visible) return c.Index;
            return 0;
        }

        public void BeginInit() { ((ISupportInitialize)view).BeginInit(); }

        public void EndInit() { ((ISupportInitialize)view).EndInit(); }

        public class RowCollection
        {
            private readonly C1FlexGrid grid;

            internal RowCollection(C1FlexGrid grid) { this.grid = grid; }

            /// <summary>The header row and the data rows; setting it adds blank rows or drops the last ones.</summary>
            public int Count
            {
                get { return grid.view.Rows.Count + 1; }
                set
                {
                    DataGridView v = grid.view;
                    int want = Math.Max(value - 1, 0);
                    while (v.Rows.Count > want) v.Rows.RemoveAt(v.Rows.Count - 1);
                    if (v.Rows.Count < want && v.Columns.Count > 0)
                    {
                        v.Rows.Add(want - v.Rows.Count);
                        if (v.CurrentCell == null) grid.Row = 1;
                    }
                }
            }

            /// <summary>The height of the rows.</summary>
            public int DefaultSize
            {
                get { return grid.view.RowTemplate.Height; }
                set { grid.view.RowTemplate.Height = value; }
            }
        }

        public class ColumnCollection
        {
            private readonly C1FlexGrid grid;
            private readonly List<Column> list = new List<Column>();

            internal ColumnCollection(C1FlexGrid grid)
            {
                this.grid = grid;
                list.Add(new Column(null, 0));
            }

            public Column this[int index] { get { return list[index]; } }

            /// <summary>The column of that name, without regard to case; null if there is none.</summary>
            public Column this[string name]
            {
                get { return list.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
            }

            /// <summary>The fixed column and the others; setting it adds unnamed columns or drops the last ones.</summary>
            public int Count
            {
                get { return list.Count; }
                set
                {
                    while (list.Count > Math.Max(value, 1))
                    {
                        grid.view.Columns.RemoveAt(grid.view.Columns.Count - 1);
                        list.RemoveAt(list.Count - 1);
                    }
                    while (list.Count < value) Add(new DataGridViewTextBoxColumn());
                }
            }

            internal void Add(DataGridViewColumn c)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.view.Columns.Add(c);
                list.Add(new Column(c, list.Count));
            }
        }
    }

    public class Column
    {
        private readonly DataGridViewColumn col;
        private IDictionary dataMap;

        internal Column(DataGridViewColumn col, int index)
        {
            this.col = col;
            Index = index;
        }

        internal int Index { get; }

        public string Name
        {
            get { return col == null ? "" : col.Name; }
            set { if (col != null) col.Name = value; }
        }

        public string Caption
        {
            get { return col == null ? "" : col.HeaderText; }
            set { if (col != null) col.HeaderText = value; }
        }

        public bool AllowEditing
        {
            get { return col != null && !col.ReadOnly; }
            set { if (col != null) col.ReadOnly = !value; }
        }

        public object UserData { get; set; }

        /// <summary>Maps each stored value to the text shown for it.</summary>
        public IDictionary DataMap
        {
            get { return dataMap; }
            set
            {
                dataMap = value;
                if (col != null && col.DataGridView != null) col.DataGridView.InvalidateColumn(col.Index);
            }
        }
    }
}
