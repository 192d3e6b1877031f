/*
 * Stand-in for the EF forms framework's controls (not to be had here), with only the members the
 * CA forms use: the labelled text box, label, group box, lookup combo box, date picker, the grid
 * with its tick column "check_option", and the enums under every spelling the forms write.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EF
{
    /// <summary>How an EFLabelText places its caption; every mode puts it left of the box.</summary>
    public enum ArrangeMode { Horizontal, Vertical, Right, Both, Width }

    /// <summary>What an EFLabelText accepts; the number spellings take a signed decimal number only, IntStr a whole one.</summary>
    public enum ValueType { Char, CHAR, Character, String, STRING, All, Number, NUMBER, NumberA, Numeric, Money, IntStr, DECIMAL }

    public delegate void EFDropDownEventHandler(object sender, EventArgs e);

    public static class EFFunction
    {
        /// <summary>The control's rectangle on the screen.</summary>
        public static Rectangle EFGetRectangle(Control control)
        {
            return control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
        }
    }

    public class EFLabel : Label
    {
    }

    public class EFGroupBox : GroupBox
    {
        public EFGroupBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class EFDateTimePicker : DateTimePicker
    {
        /// <summary>The date in the picker's format; set, it takes any text DateTime.Parse reads.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { Value = DateTime.Parse(value); }
        }
    }

    /// <summary>A caption (EFCname) and a text box (EFEnterText).</summary>
    public class EFLabelText : UserControl
    {
        private readonly Label caption = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };

        public EFLabelText()
        {
            box.KeyPress += (s, e) =>
            {
                bool number = EFType == ValueType.Number || EFType == ValueType.NUMBER || EFType == ValueType.NumberA
                    || EFType == ValueType.Numeric || EFType == ValueType.Money || EFType == ValueType.DECIMAL;
                if (!(number || EFType == ValueType.IntStr) || char.IsControl(e.KeyChar)) return;
                string text = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.KeyChar.ToString());
                e.Handled = !Regex.IsMatch(text, number ? @"^-?\d*\.?\d*$" : @"^-?\d*$");
            };
            Controls.Add(box);
            Controls.Add(caption);
        }

        public ArrangeMode EFArrange { get; set; }

        public string EFCname
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public string EFEname { get; set; }

        public string EFEnterText
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        /// <summary>The pattern the text is meant to match.</summary>
        public string EFLeaveExpression { get; set; }

        public int EFLen
        {
            get { return box.MaxLength; }
            set { box.MaxLength = value; }
        }

        public ValueType EFType { get; set; }

        public bool EFUpperCase
        {
            get { return box.CharacterCasing == CharacterCasing.Upper; }
            set { box.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; }
        }
    }

    /// <summary>
    /// A combo box; with EFDropDown set, opening its list raises EFDropDownEvent instead, and the
    /// handler fills the box from its own lookup.
    /// </summary>
    public class EFComboBox : ComboBox
    {
        public EFComboBox(IContainer container)
        {
            container.Add(this);
        }

        public string ColumnName { get; set; }

        public string EFCname { get; set; }

        public bool EFDropDown { get; set; }

        public string SQL { get; set; }

        public string UserValue { get; set; }

        public object CodeClass { get; set; }

        public event EFDropDownEventHandler EFDropDownEvent;

        /// <summary>With EFDropDown, a click raises EFDropDownEvent and the box's own list stays shut.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (EFDropDown && e.Button == MouseButtons.Left)
            {
                EFDropDownEvent?.Invoke(this, EventArgs.Empty);
                Focus();
                return;
            }
            base.OnMouseDown(e);
        }

        /// <summary>With EFDropDown, a list opened from the keyboard is shut again and EFDropDownEvent raised.</summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (!EFDropDown) return;
            BeginInvoke((MethodInvoker)delegate
            {
                DroppedDown = false;
                EFDropDownEvent?.Invoke(this, EventArgs.Empty);
            });
        }
    }

    /// <summary>
    /// The grid; its layout comes from ColumnInfo, whose "check_option" column is the tick box.
    /// The menu (right button) ticks the cursor row or every row, adds a row, or saves the grid.
    /// </summary>
    public class EFGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        public EFGrid(IContainer container)
        {
            container.Add(this);
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += (s, e) =>
            {
                ContextMenuStrip.Items.Clear();
                if (!EFAllowMenu) { e.Cancel = true; return; }
                if (EFAllowMenuChoice) ContextMenuStrip.Items.Add("选择", null, (a, b) => { if (Row > 0) this[Row, "check_option"] = true; });
                if (EFAllowMenuChoiceAll) ContextMenuStrip.Items.Add("全选", null, (a, b) => { for (int i = 1; i < Rows.Count; i++) this[i, "check_option"] = true; });
                if (EFAllowMenuNew) ContextMenuStrip.Items.Add("新增", null, (a, b) => Rows.Count++);
                if (EFAllowMenuSaveAs) ContextMenuStrip.Items.Add("另存为", null, (a, b) => SaveAs());
                e.Cancel = ContextMenuStrip.Items.Count == 0;
            };
        }

        public bool EFAllowMenu { get; set; }
        public bool EFAllowMenuChoice { get; set; }
        public bool EFAllowMenuChoiceAll { get; set; }
        public bool EFAllowMenuNew { get; set; }
        public bool EFAllowMenuSaveAs { get; set; }

        /// <summary>The number of ticked rows; it is counted from the ticks, so setting it changes nothing.</summary>
        public int EFChoiceCount
        {
            get
            {
                int n = 0;
                for (int i = 1; i < Rows.Count; i++)
                    if (true.Equals(this[i, "check_option"])) n++;
                return n;
            }
            set { }
        }

        public int EFCols { get { return Cols.Count; } set { Cols.Count = value; } }
        public int EFRows { get { return Rows.Count; } set { Rows.Count = value; } }
        public int EFUserCols { get { return Cols.Count - 1; } set { Cols.Count = value + 1; } }
        public int EFUserRows { get { return Rows.Count - 1; } set { Rows.Count = value + 1; } }

        /// <summary>Writes the rows, captions first, to a tab-separated file the user names.</summary>
        private void SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "*.txt|*.txt" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                StringBuilder text = new StringBuilder();
                for (int r = 0; r < Rows.Count; r++)
                {
                    for (int c = 1; c < Cols.Count; c++)
                        text.Append(c > 1 ? "\t" : "").Append(this[r, Cols[c].Name]);
                    text.AppendLine();
                }
                File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
            }
        }
    }
}
