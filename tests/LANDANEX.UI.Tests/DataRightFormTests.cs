/*
 * Drives the data-right screen through Driver the way a user would, then checks the rule tables
 * with SQL. Each test makes a fresh class and users and grants menus 1 and 2 on account 0 first,
 * because RuleItems reaches rules only through t_caaccfunc, that is, through menus the user holds.
 * One test saves a two-item rule, reopens the screen to see it shown again, then deletes it. The
 * other copies the rule through the copy dialog, whose action must be registered with
 * WhenDialogOpens before the copy tool is clicked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.UI.Forms;
using Xunit;
using static LANDANEX.UI.Tests.Driver;

namespace LANDANEX.UI.Tests
{
    public class DataRightFormTests
    {
        /// <summary>Opens the screen on the user's rule for menu 0101 (预算录入, whose seeded rule offers AGENCY and FUNDTYPE).</summary>
        private static CADataRightForm OpenFor(CAUser user, CAUserCLS userClass)
        {
            CADataRightForm form = Open(new CADataRightForm());
            // Node matches each step as a text prefix: first the class by its name, then the user
            // by its code.
            Select(Node(Find<UltraTree>(form, "treUser"), userClass.Name, user.Code));
            Select(Node(Find<UltraTree>(form, "treMenu"), "预算编制", "预算录入"));
            return form;
        }

        private static List<string> RuleItems(int userID)
        {
            // Gives "elementcode:matchtypeid" for every scope item of every data right the user
            // holds, sorted so the expected arrays do not depend on insert order.
            return Column("select concat(concat(s.elementcode, ':'), s.matchtypeid) from t_caaccright r, t_caaccfunc f, t_cadataright d, t_ruscopeitem s " +
                "where f.accrightid = r.accrightid and d.acfuncid = f.acfuncid and s.scoperuleid = d.scoperuleid and r.userid = ? order by 1", userID);
        }

        /// <summary>Adds two rule items, AGENCY 多选 001001 and FUNDTYPE 全部, and saves.</summary>
        private static void SaveTwoItems(CADataRightForm form)
        {
            // Each click adds one domain control, and the two are then found as
            // DataRightDomainCtrl_0 and DataRightDomainCtrl_1.
            Tool(form, "增加规则项");
            Tool(form, "增加规则项");
            Control agency = Find<Control>(form, "DataRightDomainCtrl_0"), fund = Find<Control>(form, "DataRightDomainCtrl_1");
            Pick(Find<ComboBox>(agency, "cboRuFields"), "AGENCY");
            Pick(Find<ComboBox>(agency, "cboMatchRule"), "多选");
            // Anywhere searches the whole element tree, so 001001 is ticked at whatever depth it
            // sits.
            Anywhere(Find<UltraTree>(agency, "treElementCode"), "001001").CheckedState = CheckState.Checked;
            Pick(Find<ComboBox>(fund, "cboRuFields"), "FUNDTYPE");
            Pick(Find<ComboBox>(fund, "cboMatchRule"), "全部");
            Tool(form, "保存");
        }

        [Fact]
        public void RuleWithTwoItemsIsSavedShownAgainAndDeleted()
        {
            CAUserCLS userClass;
            // NewUsers gives each class and user code a random suffix, so repeated runs do not
            // collide.
            CAUser user = NewUsers(1, out userClass)[0];
            Grant(user, 1, 2);
            CADataRightForm form = OpenFor(user, userClass);
            SaveTwoItems(form);
            form.Close();

            // The summary of SaveTwoItems pairs AGENCY with 多选 and FUNDTYPE with 全部, and they are
            // stored as match types 3 and 5.
            Assert.Equal(new[] { "AGENCY:3", "FUNDTYPE:5" }, RuleItems(user.UserID));
            // The agency item's base values, joined back to t_dicagency, must give exactly the one
            // code that was ticked.
            Assert.Equal(new[] { "001001" }, Column("select a.itemcode from t_caaccright r, t_caaccfunc f, t_cadataright d, t_ruscopeitem s, t_rubasevalue v, t_dicagency a " +
                "where f.accrightid = r.accrightid and d.acfuncid = f.acfuncid and s.scoperuleid = d.scoperuleid and v.scopeitemid = s.scopeitemid " +
                "and a.itemid = v.basevalue and r.userid = ?", user.UserID));

            // The screen is reopened so that the checks below read what it loads from the
            // database, not what is left of the earlier edits.
            form = OpenFor(user, userClass);
            Control agency = Find<Control>(form, "DataRightDomainCtrl_0");
            Assert.StartsWith("AGENCY", Find<ComboBox>(agency, "cboRuFields").Text);
            Assert.Equal("多选", Find<ComboBox>(agency, "cboMatchRule").Text);
            Assert.Equal(CheckState.Checked, Anywhere(Find<UltraTree>(agency, "treElementCode"), "001001").CheckedState);
            Assert.Equal("全部", Find<ComboBox>(Find<Control>(form, "DataRightDomainCtrl_1"), "cboMatchRule").Text);

            // 删除 removes the whole rule, so RuleItems comes back empty.
            Tool(form, "删除");
            form.Close();
            Assert.Empty(RuleItems(user.UserID));
        }

        [Fact]
        public void CopyGivesTheTickedUserTheSameRightsAndRules()
        {
            CAUserCLS userClass;
            List<CAUser> users = NewUsers(2, out userClass);
            Grant(users[0], 1, 2);
            CADataRightForm form = OpenFor(users[0], userClass);
            SaveTwoItems(form);
            // The action must be registered before the copy tool is clicked, because the dialog is
            // modal and Tool returns only after the dialog has closed.
            WhenDialogOpens(dialog =>
            {
                Node(Find<UltraTree>(dialog, "treUser"), userClass.Name, users[1].Code).CheckedState = CheckState.Checked;
                Click(dialog, "btnSel");
                Tool(dialog, "复制");
                dialog.Close();
            });
            Tool(form, "复制");
            // DialogDone rethrows any failure from inside the dialog's action here on the test's
            // own path.
            DialogDone();
            form.Close();

            // The copy gives the second user the same menus on account 0 that Grant gave the
            // first, as well as the same rule items.
            Assert.Equal(new[] { "0:01", "0:0101" }, Menus(users[1].UserID));
            Assert.Equal(new[] { "AGENCY:3", "FUNDTYPE:5" }, RuleItems(users[1].UserID));
        }
    }
}
