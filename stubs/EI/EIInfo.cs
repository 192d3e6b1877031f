/*
 * Stand-in for the EI service-call library (not to be had here), with only the members the CA
 * forms use. An EIInfo holds blocks of named columns and rows, addressed by block, row and column
 * from 1; names are matched without regard to case. EITuxedo.CallService hands the request to the
 * back end's stand-in (BackEnd.cs) and returns its reply: block 1 holds the rows, sys_info.flag
 * is 0 for success and -1 for an error, sys_info.msg the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EI
{
    public class EISysInfo
    {
        public int flag;
        public string msg = "";
    }

    public class EIInfo
    {
        public EISysInfo sys_info = new EISysInfo();
        private readonly Dictionary<int, Block> blocks = new Dictionary<int, Block>();

        internal class Block
        {
            public readonly List<string> Names = new List<string>();
            public readonly List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();

            public Dictionary<string, string> Row(int row)
            {
                while (Rows.Count < row) Rows.Add(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
                return Rows[row - 1];
            }
        }

        internal Block this[int block]
        {
            get
            {
                if (!blocks.ContainsKey(block)) blocks[block] = new Block();
                return blocks[block];
            }
        }

        public void SetColName(int block, int col, string name)
        {
            List<string> names = this[block].Names;
            while (names.Count < col) names.Add("");
            names[col - 1] = name;
        }

        public void SetColVal(int block, int row, int col, string value)
        {
            SetColVal(block, row, this[block].Names[col - 1], value);
        }

        public void SetColVal(int block, int row, string name, string value)
        {
            if (!this[block].Names.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                this[block].Names.Add(name);
            this[block].Row(row)[name] = value;
        }

        /// <summary>The value of a column in a row of block 1, "" when it has none.</summary>
        public string GetColVal(int row, string name)
        {
            string value;
            return this[1].Row(row).TryGetValue(name, out value) ? value ?? "" : "";
        }

        /// <summary>Loads block 1 into the grid, one grid row for each row, columns matched by name.</summary>
        public void GetBlockVal(EF.EFGrid grid)
        {
            Block b = this[1];
            grid.Rows.Count = 1;
            grid.Rows.Count = b.Rows.Count + 1;
            for (int r = 1; r <= b.Rows.Count; r++)
                foreach (KeyValuePair<string, string> cell in b.Rows[r - 1])
                    if (grid.Cols[cell.Key] != null) grid[r, cell.Key] = cell.Value;
        }

        /// <summary>
        /// Shows the rows of block 1 as a pick list below a screen rectangle, with the given number
        /// of rows visible; returns the row picked (from 1), or -1 when none is.
        /// </summary>
        public int GetDropDownChoice(Rectangle at, int visibleRows)
        {
            Block b = this[1];
            using (Form pick = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, KeyPreview = true })
            {
                ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                foreach (string name in b.Names) list.Columns.Add(name, 120);
                foreach (Dictionary<string, string> row in b.Rows)
                {
                    string[] cells = b.Names.ConvertAll(n => row.ContainsKey(n) ? row[n] : "").ToArray();
                    list.Items.Add(new ListViewItem(cells));
                }
                if (list.Items.Count > 0) list.Items[0].Selected = list.Items[0].Focused = true;
                list.ItemActivate += (s, e) => pick.DialogResult = DialogResult.OK;
                pick.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter) pick.DialogResult = DialogResult.OK;
                    if (e.KeyCode == Keys.Escape) pick.DialogResult = DialogResult.Cancel;
                };
                pick.Deactivate += (s, e) => { if (pick.DialogResult == DialogResult.None) pick.DialogResult = DialogResult.Cancel; };
                pick.Controls.Add(list);
                pick.Bounds = new Rectangle(at.Left, at.Bottom, Math.Max(at.Width, 120 * Math.Max(b.Names.Count, 1) + 8), 24 * (visibleRows + 1));
                DialogResult result = pick.ShowDialog();
                return result != DialogResult.OK || list.SelectedIndices.Count == 0 ? -1 : list.SelectedIndices[0] + 1;
            }
        }
    }

    public static class EITuxedo
    {
        /// <summary>Calls a service of the back end with a request and returns its reply.</summary>
        public static EIInfo CallService(string service, EIInfo inInfo)
        {
            return BackEnd.Call(service, inInfo);
        }
    }
}
