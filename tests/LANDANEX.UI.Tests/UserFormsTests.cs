/*
 * Works the access-control screens through their forms and checks the database rows they leave:
 * the main window, user classes, users with bank accounts, and control levels. Helpers raise
 * protected handlers such as OnCellClick, OnItemClicked, OnClick and OnKeyPress by reflection, so
 * each simulated click runs the handlers a real one would. After each one, Application.DoEvents
 * pumps the queue so posted work finishes before the asserts. InDialog works modal dialogs by
 * polling for them on a timer while the call that opens them blocks. The one test that inserts its
 * own rows removes them in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DDTek.Oracle;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.BLL;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.UI;
using LANDANEX.CA.UI.Forms;
using Raltetec.Tools.DAC;
using Xunit;
using static LANDANEX.UI.Tests.Driver;

namespace LANDANEX.UI.Tests
{
    /// <summary>The main window, user classes, users with their bank accounts, and control levels, worked through the forms.</summary>
    public class UserFormsTests
    {
        private static string NewName(string prefix)
        {
            // Appends the first eight hex characters of a new Guid to the prefix, so names stay
            // distinct across runs against the same database.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static string ClassName(int userClassID)
        {
            // SingleOrDefault gives null once the class row is gone, which the delete asserts rely
            // on. It throws if the id matches more than one row.
            return Column("select name from t_causercls where userclsid = ?", userClassID).SingleOrDefault();
        }

        private static void Type(Form form, string box, string text)
        {
            // Setting Text raises TextChanged but no key events.
            Find<TextBox>(form, box).Text = text;
        }

        private static string LastMessage()
        {
            // Last throws when Messages is empty, so an expected message that never appeared fails
            // the test rather than comparing against null.
            return Messages.Last();
        }

        /// <summary>Clicks a row of the grid as the user does.</summary>
        private static void ClickRow(FpSpread spread, int row)
        {
            // The spread must host exactly one DataGridView, or Single throws. Raising OnCellClick
            // on column 1 of the row runs the CellClick handlers without any mouse input.
            DataGridView grid = spread.Controls.OfType<DataGridView>().Single();
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
            Application.DoEvents();
        }

        /// <summary>Clicks a button of the users screen's tool strip, which acts on the strip's ItemClicked.</summary>
        private static void Press(Form form, string button)
        {
            // Searches the items of every tool strip on the form by name. First throws when no
            // item has that name.
            ToolStripItem item = All<ToolStrip>(form).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == button);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
            Application.DoEvents();
        }

        /// <summary>Does what opens a modal dialog of this type, and works the dialog once it shows.</summary>
        private static void InDialog<T>(Action open, Action<T> work) where T : Form
        {
            // fault carries an exception out of the BeginInvoke callback, where a throw would not
            // reach the test. open blocks while the dialog is modal, and the timer keeps firing
            // every 200 ms from that modal loop until a visible form of type T appears.
            Exception fault = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // The timer is stopped before the work is queued, so a later tick cannot queue it
                // a second time.
                timer.Stop();
                // worked from the dialog's own message loop, where the message boxes it shows are answered
                dialog.BeginInvoke(new Action(() =>
                {
                    // On failure the dialog is closed, so the modal call inside open returns and
                    // the fault is rethrown after it.
                    try { work(dialog); }
                    catch (Exception ex) { fault = ex; dialog.Close(); }
                }));
            };
            timer.Start();
            open();
            timer.Dispose();
            if (fault != null) throw new Exception("in the dialog", fault);
        }

        private static Control Active(Form form)
        {
            // Follows ActiveControl down through nested containers. A text box inside a panel on
            // the form is returned, not the panel.
            Control active = form;
            while (active is ContainerControl container && container.ActiveControl != null)
                active = container.ActiveControl;
            return active;
        }

        private static void ClickControl(Control control)
        {
            // Raises OnClick directly. The user and app-type screens load their detail fields on
            // this click, not on selection alone.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void MainWindowMenuOpensEachScreenAsChild()
        {
            CAMainForm main = Open(new CAMainForm());
            MenuStrip menu = All<MenuStrip>(main).Single();
            // The items are copied to a list first, so the loop walks a fixed snapshot while
            // children open.
            foreach (ToolStripItem item in menu.Items.Cast<ToolStripItem>().ToList())
                item.PerformClick();
            Application.DoEvents();
            // Each of the six menu items must open its screen as an MDI child, in this order.
            Assert.Equal(new[] { "CAUserCLSForm", "CAUserForm", "CAFunctionRightForm", "CAAppTypeForm", "CADataRightForm", "RuleSetForm" },
                main.MdiChildren.Select(f => f.GetType().Name));
            main.Close();
        }

        [Fact]
        public void ClassAddedRenamedAndDeleted()
        {
            CAUserCLSForm form = Open(new CAUserCLSForm());
            UltraTree tree = Find<UltraTree>(form, "treUserCls");
            string name = NewName("类");
            Tool(form, "添加根节点");
            // The name is typed with surrounding spaces, and the saved node text must be the
            // trimmed name.
            Type(form, "txtUserCls", " " + name + " ");
            Type(form, "txtRemark", "审计");
            Tool(form, "保存");
            Assert.Equal(name, tree.SelectedNodes[0].Text);
            // The node's class object is read through its UserCLS property by reflection to get
            // the new id. supperid 0 in the query marks a root class.
            int id = ((CAUserCLS)tree.SelectedNodes[0].GetType().GetProperty("UserCLS").GetValue(tree.SelectedNodes[0])).UserCLSID;
            Assert.Equal(new[] { "审计" }, Column("select remark from t_causercls where userclsid = ? and supperid = 0", id));

            Type(form, "txtUserCls", name + "X");
            Tool(form, "保存");
            Assert.Equal(name + "X", ClassName(id));
            Assert.Equal(name + "X", tree.SelectedNodes[0].Text);

            // a blank name is refused: nothing saved, the tree keeps the stored name
            Type(form, "txtUserCls", " ");
            Tool(form, "保存");
            Assert.Equal("用户类别名称为空！", LastMessage());
            Assert.Equal(name + "X", tree.SelectedNodes[0].Text);

            // Deleting removes the row, so ClassName returns null, and the node leaves the root
            // level of the tree.
            Tool(form, "删除");
            Assert.Null(ClassName(id));
            Assert.DoesNotContain(tree.Nodes.Cast<UltraTreeNode>(), n => n.Text == name + "X");
            Tool(form, "关闭");
            // The close tool disposes the form rather than only hiding it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SubClassAddedUnlessTheClassHasUsersAndDeleteRefusedWhileItHasChildrenOrUsers()
        {
            CAUserCLS parent;
            // One user is placed in a new class. While the class holds that user, it refuses
            // sub-classes and its delete leaves the row in place.
            int userID = NewUsers(1, out parent)[0].UserID;
            CAUserCLSForm form = Open(new CAUserCLSForm());
            UltraTree tree = Find<UltraTree>(form, "treUserCls");
            Select(Anywhere(tree, parent.Name));
            Tool(form, "添加子节点");
            Assert.Equal("本类别已存在用户，不能添加子类别！", LastMessage());
            Tool(form, "删除");
            Assert.Equal(parent.Name, ClassName(parent.UserCLSID));

            string errMsg = "";
            // The user is deleted through the service rather than the form, and the form is
            // reopened so its tree is loaded again without that user.
            Assert.True(CABOFactory.GetUserService().DeleteUser(new CAUser { UserID = userID }, ref errMsg), errMsg);
            form.Close();
            form = Open(new CAUserCLSForm());
            tree = Find<UltraTree>(form, "treUserCls");
            Select(Anywhere(tree, parent.Name));
            Tool(form, "添加子节点");
            string child = NewName("子");
            Type(form, "txtUserCls", child);
            Tool(form, "保存");
            // The child row points at its parent through supperid, and the child shows as the
            // parent's first node.
            Assert.Equal(new[] { child }, Column("select name from t_causercls where supperid = ?", parent.UserCLSID));
            Assert.Equal(child, Anywhere(tree, parent.Name).Nodes[0].Text);

            Select(Anywhere(tree, parent.Name));
            // Delete is refused again, this time because the class has a child even though it has
            // no users.
            Tool(form, "删除");
            Assert.Equal(parent.Name, ClassName(parent.UserCLSID));
            form.Close();
        }

        [Fact]
        public void UnsavedEditIsSavedOnYesBeforeMovingToAnotherClass()
        {
            CAUserCLS first, second;
            // Both classes are created with no users.
            NewUsers(0, out first);
            NewUsers(0, out second);
            CAUserCLSForm form = Open(new CAUserCLSForm());
            UltraTree tree = Find<UltraTree>(form, "treUserCls");
            Select(Anywhere(tree, first.Name));
            Type(form, "txtUserCls", first.Name + "Y");
            // Moving to another class while a name is unsaved shows INFO_11003. Answered Yes, the
            // edit is stored before the text box shows the second class.
            Select(Anywhere(tree, second.Name));
            Assert.Equal(Resource.INFO_11003, LastMessage());
            Assert.Equal(first.Name + "Y", ClassName(first.UserCLSID));
            Assert.Equal(second.Name, Find<TextBox>(form, "txtUserCls").Text);
            form.Close();
        }

        [Fact]
        public void UserCreatedEditedAndDeletedInTheClassShown()
        {
            CAUserCLS userClass;
            NewUsers(0, out userClass);
            CAUserForm form = Open(new CAUserForm());
            Select(Anywhere(Find<UltraTree>(form, "treUser"), userClass.Name));
            // Selecting the node alone does not fill the form; the screen loads the class on the
            // tree's Click, which ClickControl raises.
            ClickControl(Find<UltraTree>(form, "treUser"));
            Assert.Equal(userClass.Name, Find<TextBox>(form, "txtUserCLS").Text);

            string code = NewName("u");
            Press(form, "btnAdd");
            Type(form, "txtUserCode", code);
            Type(form, "txtUserName", "审计员");
            Type(form, "txtPassWord", "pw");
            Type(form, "txtEmail", "a@b.c");
            Press(form, "btnSave");
            Assert.Equal(Resource.INFO_11008, LastMessage());
            // Oracle's concat takes two arguments, hence the nesting to join four columns with
            // '|'. The expected overdue date and state 1 are what the form stores for a new user.
            Assert.Equal(new[] { "审计员|a@b.c|2017-01-01|1" },
                Column("select concat(concat(concat(concat(concat(concat(name, '|'), email), '|'), overduedate), '|'), state) from t_causer where code = ? and userclsid = ?", code, userClass.UserCLSID));

            SheetView sheet = Find<FpSpread>(form, "fpSpread_User").ActiveSheet;
            Assert.Equal(code, sheet.Cells[0, 1].Text);
            Press(form, "btnModify");
            Type(form, "txtUserName", "审计员二");
            Press(form, "btnSave");
            Assert.Equal(new[] { "审计员二" }, Column("select name from t_causer where code = ?", code));

            // After delete, no row with state 1 may remain for the code and the grid is empty. A
            // row with another state would still pass.
            Press(form, "btnDelete");
            Assert.Equal(Resource.INFO_13003, LastMessage());
            Assert.Empty(Column("select userid from t_causer where code = ? and state = 1", code));
            Assert.Equal(0, sheet.RowCount);
            form.Close();
        }

        [Fact]
        public void LoggedInUserIsLeftOutOfTheList()
        {
            CAUserCLS userClass;
            // The second of two new users is made the logged-in user. The earlier id is restored
            // in finally because the setting is static and later tests read it.
            CAUser user = NewUsers(2, out userClass)[1];
            int loggedIn = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID = user.UserID;
            try
            {
                CAUserForm form = Open(new CAUserForm());
                Select(Anywhere(Find<UltraTree>(form, "treUser"), userClass.Name));
                ClickControl(Find<UltraTree>(form, "treUser"));
                SheetView sheet = Find<FpSpread>(form, "fpSpread_User").ActiveSheet;
                // Only the other user of the class is listed.
                Assert.Equal(1, sheet.RowCount);
                Assert.NotEqual(user.Code, sheet.Cells[0, 1].Text);
                form.Close();
            }
            finally
            {
                LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID = loggedIn;
            }
        }

        [Fact]
        public void EditAfterChangingClassSavesTheUserShownNotTheOneClickedBefore()
        {
            CAUserCLS first, second;
            // clicked is the second user of the first class, reached by clicking grid row 1. shown
            // is the only user of the second class.
            CAUser clicked = NewUsers(2, out first)[1];
            CAUser shown = NewUsers(1, out second)[0];
            CAUserForm form = Open(new CAUserForm());
            UltraTree tree = Find<UltraTree>(form, "treUser");
            Select(Anywhere(tree, first.Name));
            ClickControl(tree);
            ClickRow(Find<FpSpread>(form, "fpSpread_User"), 1);
            Assert.Equal(clicked.Code, Find<TextBox>(form, "txtUserCode").Text);

            // Changing class must make the second class's user current. So the remark saved below
            // lands on shown, and clicked keeps no remark.
            Select(Anywhere(tree, second.Name));
            ClickControl(tree);
            Assert.Equal(shown.Code, Find<TextBox>(form, "txtUserCode").Text);
            Press(form, "btnModify");
            Type(form, "txtRemark", "改");
            Press(form, "btnSave");
            Assert.Equal(new[] { "改" }, Column("select remark from t_causer where userid = ?", shown.UserID));
            Assert.Equal(new[] { "" }, Column("select nvl(remark, '') from t_causer where userid = ?", clicked.UserID));
            form.Close();
        }

        [Fact]
        public void EnterMovesToTheNextField()
        {
            CAUserForm form = Open(new CAUserForm());
            Press(form, "btnAdd");
            TextBox code = Find<TextBox>(form, "txtUserCode");
            code.Select();
            // Raises KeyPress with a carriage return, the character Enter produces, on the focused
            // code box.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code, new object[] { new KeyPressEventArgs('\r') });
            Application.DoEvents();
            // Focus must have moved to the user name box, the next field after the code.
            Assert.Equal("txtUserName", Active(form).Name);
            form.Close();
        }

        [Fact]
        public void TwoBankAccountsTickedAreSavedAndShownTickedAgain()
        {
            CAUserCLS userClass;
            CAUser user = NewUsers(1, out userClass)[0];
            CAUserForm form = Open(new CAUserForm());
            Select(Anywhere(Find<UltraTree>(form, "treUser"), userClass.Name));
            ClickControl(Find<UltraTree>(form, "treUser"));

            // btnRel opens the bank account dialog modally. The first two accounts under the first
            // account type are ticked and confirmed with OK, then the dialog is closed with
            // Cancel.
            InDialog<CAACCOUNTForm>(() => Press(form, "btnRel"), dialog =>
            {
                TreeNode type = Find<TreeView>(dialog, "trvaccount").Nodes[0];
                type.Nodes[0].Checked = true;
                type.Nodes[1].Checked = true;
                Find<Button>(dialog, "btnOk").PerformClick();
                Find<Button>(dialog, "btnCancel").PerformClick();
            });
            // Each ticked account becomes one t_caaccount row for the user.
            Assert.Equal(2, Column("select accountid from t_caaccount where userid = ?", user.UserID).Count);

            string[] ticked = null;
            InDialog<CAACCOUNTForm>(() => Press(form, "btnRel"), dialog =>
            {
                // Reopening the dialog and reading the ticked nodes shows that saved accounts
                // start out ticked.
                ticked = Find<TreeView>(dialog, "trvaccount").Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => n.Text).ToArray();
                Find<Button>(dialog, "btnCancel").PerformClick();
            });
            Assert.Equal(2, ticked.Length);
            form.Close();
        }

        [Fact]
        public void ControlLevelShownAndSavedButRefusedOnceInUse()
        {
            // The app type id falls in 900 to 998, since Next(99) returns 0 to 98. For example, 42
            // gives id 942 and item code T942.
            int id = 900 + new Random().Next(99);
            Execute("insert into t_dicenumitem values (?, 'APPTYPE', ?, '测试类型', 1, 1, NULL)", id, "T" + id);
            // Control level 3 is stored for the new type, so rd3 must start checked.
            Execute("insert into t_cactrllevel values (?, 3)", id);
            try
            {
                CAAppTypeForm form = Open(new CAAppTypeForm());
                ListView appTypes = Find<ListView>(form, "lvAppType");
                appTypes.Items.Cast<ListViewItem>().Single(i => i.Text == id.ToString()).Selected = true;
                ClickControl(appTypes);
                Assert.True(Find<RadioButton>(form, "rd3").Checked);
                Find<RadioButton>(form, "rd2").Checked = true;
                // Saving level 2 succeeds while no right uses the type.
                Tool(form, "保存");
                Assert.Equal(Resource.INFO_15001, LastMessage());
                Assert.Equal(new[] { "2" }, Column("select ctrllevel from t_cactrllevel where apptypeid = ?", id));

                // Once a right row uses the type, the level is fixed. The next save is refused,
                // and level 2 stays.
                Execute("insert into t_caappright values (?, 1, ?, 1, '2017-01-01')", 900000 + id, id);
                Find<RadioButton>(form, "rd1").Checked = true;
                Tool(form, "保存");
                Assert.Equal("控制粒度已经应用，不能再修改！", LastMessage());
                Assert.Equal(new[] { "2" }, Column("select ctrllevel from t_cactrllevel where apptypeid = ?", id));
                Tool(form, "关闭");
                Assert.True(form.IsDisposed);
            }
            finally
            {
                // Rows are deleted before the rows they refer to. This cleanup runs even when an
                // assert fails.
                Execute("delete from t_caappright where apptypeid = ?", id);
                Execute("delete from t_cactrllevel where apptypeid = ?", id);
                Execute("delete from t_dicenumitem where itemid = ?", id);
            }
        }

        private static void Execute(string sql, params object[] values)
        {
            // Each value becomes an unnamed VarChar parameter, bound in order to the ? marks of
            // the SQL.
            DACParameters parameters = new DACParameters();
            foreach (object value in values)
                parameters.Add(new OracleParameter("", OracleDbType.VarChar) { Value = value });
            DBAccess.ExecuteNonQuery(CommandType.Text, sql, parameters, false);
        }
    }
}
