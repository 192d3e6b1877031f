using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DDTek.Oracle;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.BLL;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.ApplicationContext;
using Raltetec.Tools.DAC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANDANEX.UI.Tests
{
    /// <summary>Works the rights screens as a user does: opens a form, picks tree nodes, clicks tools and
    /// buttons, answers the message boxes, and reads the database with the program's own settings.</summary>
    internal static class Driver
    {
        static Driver()
        {
            AppSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LANDANEX.config"));
        }

        [ThreadStatic] private static Timer answerer;
        private static Action<Form> onDialog;
        private static Exception dialogFault;

        /// <summary>The texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        public static T Open<T>(T form) where T : Form
        {
            if (answerer == null)
            {
                answerer = new Timer { Interval = 200 };
                answerer.Tick += (s, e) => Answer();
                answerer.Start();
            }
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Runs this on the next modal window other than a message box, which it should close.</summary>
        public static void WhenDialogOpens(Action<Form> action)
        {
            onDialog = action;
        }

        private static void Answer()
        {
            try { AnswerOpenForms(); }
            catch (Exception ex) { dialogFault = ex; }
        }

        private static void AnswerOpenForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                    // every message box is answered Yes, or with its first button (OK)
                    Button answer = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")
                        ?? form.Controls.OfType<Button>().First();
                    answer.PerformClick();
                }
                else if (form.Modal && onDialog != null)
                {
                    Action<Form> action = onDialog;
                    onDialog = null;
                    // run from the dialog's own message loop, so that this timer goes on answering its message boxes
                    form.BeginInvoke(new Action(() =>
                    {
                        try { action(form); }
                        catch (Exception ex) { dialogFault = ex; form.Close(); }
                    }));
                }
            }
        }

        /// <summary>Rethrows what failed inside a dialog's action.</summary>
        public static void DialogDone()
        {
            Exception fault = dialogFault;
            dialogFault = null;
            if (fault != null) throw new Exception("in the dialog", fault);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the toolbar tool of this key.</summary>
        public static void Tool(Form form, string key)
        {
            ToolStripItem item = All<ToolStrip>(form).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == key);
            item.PerformClick();
            Application.DoEvents();
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found) yield return found;
                foreach (T inner in All<T>(child)) yield return inner;
            }
        }

        /// <summary>The node reached by texts, each the start of a node's text one level down.</summary>
        public static UltraTreeNode Node(UltraTree tree, params string[] path)
        {
            UltraTreeNode node = null;
            foreach (string step in path)
            {
                IEnumerable<UltraTreeNode> level = (node == null ? tree.Nodes : node.Nodes).Cast<UltraTreeNode>();
                node = level.First(n => n.Text.StartsWith(step));
            }
            return node;
        }

        /// <summary>The node anywhere in the tree whose text starts with this.</summary>
        public static UltraTreeNode Anywhere(UltraTree tree, string start)
        {
            return Flatten(tree.Nodes.Cast<UltraTreeNode>()).First(n => n.Text.StartsWith(start));
        }

        private static IEnumerable<UltraTreeNode> Flatten(IEnumerable<UltraTreeNode> nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {
                yield return node;
                foreach (UltraTreeNode inner in Flatten(node.Nodes.Cast<UltraTreeNode>())) yield return inner;
            }
        }

        public static void Select(UltraTreeNode node)
        {
            node.Selected = true;
            Application.DoEvents();
        }

        public static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Reads the database: the values bind the ? markers in order.</summary>
        public static DataTable Query(string sql, params object[] values)
        {
            DACParameters parameters = new DACParameters();
            foreach (object value in values)
                parameters.Add(new OracleParameter("", OracleDbType.VarChar) { Value = value });
            return DBAccess.ExecuteDataTable(CommandType.Text, sql, parameters, "");
        }

        public static List<string> Column(string sql, params object[] values)
        {
            return Query(sql, values).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToList();
        }

        /// <summary>A new user class (under the parent given) with new users in it, made through the module.</summary>
        public static List<CAUser> NewUsers(int count, out CAUserCLS userClass, int parentClassID = 0)
        {
            string errMsg = "";
            userClass = new CAUserCLS { Name = "cls" + Guid.NewGuid().ToString("N").Substring(0, 10), SupperID = parentClassID };
            Assert.True(CABOFactory.GetUserClassService().CreateUserClass(userClass, ref errMsg), errMsg);
            List<CAUser> users = new List<CAUser>();
            for (int i = 0; i < count; i++)
            {
                CAUser user = new CAUser
                {
                    UserCLSID = userClass.UserCLSID, Code = "u" + Guid.NewGuid().ToString("N").Substring(0, 10), Name = "测试" + i,
                    ManagerID = 1, OnlineNum = 1, OverdueDate = "2030-12-31", Password = "pw", State = UserState.Using, Type = UserType.Normal
                };
                Assert.True(CABOFactory.GetUserService().CreateUser(user, ref errMsg), errMsg);
                users.Add(user);
            }
            return users;
        }

        /// <summary>Grants the user the budget app (1) with these of its menus, on the virtual account.</summary>
        public static void Grant(CAUser user, params int[] menus)
        {
            user.AppRight.Add(new CAAppRight { UserID = user.UserID, AppTypeID = 1, ManagerID = 1 });
            CAAccRight account = new CAAccRight { AcctID = 0, UserID = user.UserID, ManagerID = 1 };
            foreach (int menu in menus)
                account.AccFunction.Add(new CAAccFunc { MenuID = menu, ManagerID = 1 });
            user.AccRight.Add(account);
            string errMsg = "";
            Assert.True(CABOFactory.GetFunctionRightService().UpdateUserFunctionRight(user, ref errMsg), errMsg);
        }

        /// <summary>Picks the item of a combo whose text starts with this.</summary>
        public static void Pick(ComboBox combo, string start)
        {
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(start));
            Application.DoEvents();
        }

        /// <summary>The menus a user holds, as "account:menu code", in order.</summary>
        public static List<string> Menus(int userID)
        {
            return Column("select concat(concat(r.acctid, ':'), m.code) from t_caaccright r, t_caaccfunc f, t_pubmenu m " +
                "where f.accrightid = r.accrightid and m.menuid = f.menuid and r.userid = ? order by 1", userID);
        }
    }
}
