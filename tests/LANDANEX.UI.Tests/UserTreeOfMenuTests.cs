/*
 * Checks that the plan tab of the simple function screen lists, under a sub-class node, only the
 * users granted menu 13.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.UI.Forms;
using Xunit;
using static LANDANEX.UI.Tests.Driver;

namespace LANDANEX.UI.Tests
{
    public class UserTreeOfMenuTests
    {
        [Fact]
        public void SubClassesListOnlyTheUsersHoldingTheMenu()
        {
            CAUserCLS parent, child;
            CAUser parentUser = NewUsers(1, out parent)[0];
            // Two users go into a child class under parent. Only users[0] and the parent's user
            // are granted menu 13, so the child node must list users[0] alone.
            CAUser[] users = NewUsers(2, out child, parent.UserCLSID).ToArray();
            Grant(parentUser, 13);
            Grant(users[0], 13);
            CASimpleFunctionForm form = Open(new CASimpleFunctionForm());
            TabControl tabs = Find<TabControl>(form, "tabFunRight");
            tabs.SelectedTab = tabs.TabPages["tabPlan"];
            Application.DoEvents();

            UltraTreeNode childNode = Node(Find<UltraTree>(form, "trVPlanUser"), parent.Name, child.Name);
            // A node's text starts with the user code followed by a space.
            Assert.Equal(new[] { users[0].Code }, childNode.Nodes.Cast<UltraTreeNode>().Select(n => n.Text.Split(' ')[0]));
            form.Close();
        }
    }
}
