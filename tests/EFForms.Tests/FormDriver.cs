using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EF;

namespace EFForms.Tests
{
    /// <summary>Drives a CA form as the host and its user do: shows it, fills its boxes, presses its keys.</summary>
    internal static class FormDriver
    {
        /// <summary>Starts from empty tables: the back end keeps them in cahy-tables.xml beside the program.</summary>
        public static void ClearTables()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cahy-tables.xml"));
        }

        public static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Presses a button of the bar: "F2".."F5" or "Cancel".</summary>
        public static void Press(Form form, string key)
        {
            ((Button)form.Controls.Find(key, true)[0]).PerformClick();
            Application.DoEvents();
        }

        public static bool Live(Form form, string key)
        {
            return form.Controls.Find(key, true)[0].Enabled;
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Type(object form, string field, string text)
        {
            Get<EFLabelText>(form, field).EFEnterText = text;
        }

        /// <summary>Chooses the item of a combo box that starts with the text.</summary>
        public static void Choose(object form, string field, string start)
        {
            ComboBox box = Get<ComboBox>(form, field);
            for (int i = 0; i < box.Items.Count; i++)
                if (box.Items[i].ToString().StartsWith(start)) box.SelectedIndex = i;
        }

        public static string Message(Form form)
        {
            return ((EFForm)form).EFMsgInfo;
        }

        /// <summary>Clicks a code box, which opens the code list, and picks the given row of the list.</summary>
        public static void Lookup(Form form, string box, int row)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.Controls.Count == 1 && open.Controls[0] is ListView list)
                    {
                        timer.Stop();
                        list.Items[row - 1].Selected = true;
                        open.DialogResult = DialogResult.OK;
                        return;
                    }
            };
            timer.Start();
            ComboBox combo = Get<ComboBox>(form, box);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(combo, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            timer.Dispose();
        }

        /// <summary>Clicks a data row of the form's grid.</summary>
        public static EFGrid Click(Form form, int row)
        {
            EFGrid grid = Get<EFGrid>(form, "efGrid1");
            grid.Row = row;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            return grid;
        }
    }
}
