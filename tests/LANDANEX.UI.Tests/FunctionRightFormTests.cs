/*
 * Drives the function-right screen through Driver, then reads the granted menus and buttons back
 * with SQL. One test ticks menus and buttons, saves, and checks that the screen shows them again
 * after reopening; it then revokes the buttons and deletes everything. Another checks that a
 * button granted on a menu under one account set survives a visit to the same menu under another
 * account set. The last copies one user's rights to two ticked users through the copy dialog,
 * registered with WhenDialogOpens before the copy tool is clicked.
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
    public class FunctionRightFormTests
    {
        /// <summary>Opens the screen with the user selected.</summary>
        private static CAFunctionRightForm OpenFor(CAUser user, CAUserCLS userClass)
        {
            CAFunctionRightForm form = Open(new CAFunctionRightForm());
            // Selecting the user node is what loads that user's rights into the menu tree.
            Select(Node(Find<UltraTree>(form, "treUser"), userClass.Name, user.Code));
            return form;
        }

        /// <summary>The names of the buttons granted to the user, in button order.</summary>
        private static List<string> ButtonNames(int userID)
        {
            // The result is sorted by buttonorder, so the expected list follows the buttons' own
            // order, not the order they were ticked in.
            return Column("select b.name from t_caaccright r, t_caaccfunc f, t_caoperright o, t_pubtoolbutton b " +
                "where f.accrightid = r.accrightid and o.acfuncid = f.acfuncid and b.buttonid = o.buttonid and r.userid = ? order by b.buttonorder", userID);
        }

        [Fact]
        public void TickedMenusAndButtonsAreSavedShownAgainAndDeleted()
        {
            CAUserCLS userClass;
            CAUser user = NewUsers(1, out userClass)[0];
            CAFunctionRightForm form = OpenFor(user, userClass);
            UltraTree menus = Find<UltraTree>(form, "treMenu");
            CheckedListBox buttons = Find<CheckedListBox>(form, "chkButton");
            Node(menus, "预算编制", "预算录入").CheckedState = CheckState.Checked;
            // Ticking the account-set node 行政单位账套 grants the menus beneath it under that account,
            // as the 101 entries in the check below show.
            Node(menus, "会计核算", "行政单位账套").CheckedState = CheckState.Checked;
            Select(Node(menus, "预算编制", "预算录入"));
            // The button list fills only once a menu is selected, and 预算录入 offers three buttons.
            Assert.Equal(new[] { "新增", "修改", "删除" }, buttons.Items.Cast<object>().Select(b => b.ToString()));
            // Indexes 0 and 2 tick 新增 and 删除 and leave 修改 unticked.
            buttons.SetItemChecked(0, true);
            buttons.SetItemChecked(2, true);
            // Moving to another menu before saving checks that the button ticks of 预算录入 are kept
            // across a change of selection.
            Select(Node(menus, "预算编制", "预算审核"));
            Tool(form, "保存");
            form.Close();

            // The save also stores the parent groups on account 0 (01 above 0101, 64 above the
            // account set), while the account set's menus 6401 and 6402 are stored under account
            // 101.
            Assert.Equal(new[] { "0:01", "0:0101", "0:64", "101:6401", "101:6402" }, Menus(user.UserID));
            Assert.Equal(new[] { "新增", "删除" }, ButtonNames(user.UserID));

            form = OpenFor(user, userClass);
            menus = Find<UltraTree>(form, "treMenu");
            // 凭证录入 shows as ticked after reopening, although only its account-set node was ticked
            // before the save.
            Assert.Equal(CheckState.Checked, Node(menus, "会计核算", "行政单位账套", "凭证录入").CheckedState);
            Assert.Equal(CheckState.Unchecked, Node(menus, "预算编制", "预算审核").CheckedState);
            Select(Node(menus, "预算编制", "预算录入"));
            buttons = Find<CheckedListBox>(form, "chkButton");
            Assert.Equal(new[] { "新增", "删除" }, buttons.CheckedItems.Cast<object>().Select(b => b.ToString()));

            // unticking every button of the selected menu and saving revokes them
            buttons.SetItemChecked(0, false);
            buttons.SetItemChecked(2, false);
            Tool(form, "保存");
            Assert.Empty(ButtonNames(user.UserID));

            // 删除 revokes every menu of the user, not only the selected one.
            Tool(form, "删除");
            form.Close();
            Assert.Empty(Menus(user.UserID));
        }

        [Fact]
        public void ButtonsOfAMenuUnderOneAccountOutliveAVisitToItUnderAnother()
        {
            CAUserCLS userClass;
            CAUser user = NewUsers(1, out userClass)[0];
            CAFunctionRightForm form = OpenFor(user, userClass);
            UltraTree menus = Find<UltraTree>(form, "treMenu");
            Node(menus, "会计核算", "行政单位账套", "凭证录入").CheckedState = CheckState.Checked;
            // The menu is selected so that its buttons appear, and its first button, 新增, is ticked
            // under this account set.
            Select(Node(menus, "会计核算", "行政单位账套", "凭证录入"));
            Find<CheckedListBox>(form, "chkButton").SetItemChecked(0, true);
            // Moving to another menu before saving makes the screen take in the button ticks of
            // the menu just left.
            Select(Node(menus, "预算编制", "预算录入"));
            Tool(form, "保存");
            form.Close();

            form = OpenFor(user, userClass);
            menus = Find<UltraTree>(form, "treMenu");
            // The same menu is visited under the other account set, where it holds no buttons;
            // saving afterwards must not clear the button stored under the first account set.
            Select(Node(menus, "会计核算", "事业单位账套", "凭证录入"));
            Select(Node(menus, "预算编制", "预算录入"));
            Tool(form, "保存");
            form.Close();
            Assert.Equal(new[] { "新增" }, ButtonNames(user.UserID));
        }

        [Fact]
        public void CopyGivesTheTickedUsersTheSameRights()
        {
            CAUserCLS userClass;
            List<CAUser> users = NewUsers(3, out userClass);
            CAFunctionRightForm form = OpenFor(users[0], userClass);
            // Ticking the top node 国库支付 alone grants its three child menus as well, as the
            // expected list below shows.
            Node(Find<UltraTree>(form, "treMenu"), "国库支付").CheckedState = CheckState.Checked;
            Tool(form, "保存");

            // The dialog's action is registered before the copy tool opens the modal dialog, and
            // DialogDone below rethrows anything that failed inside it.
            WhenDialogOpens(dialog =>
            {
                UltraTree targets = Find<UltraTree>(dialog, "treUser");
                Node(targets, userClass.Name, users[1].Code).CheckedState = CheckState.Checked;
                Node(targets, userClass.Name, users[2].Code).CheckedState = CheckState.Checked;
                // btnSel takes the ticked users into the dialog's target list before the dialog's
                // own copy tool is clicked.
                Click(dialog, "btnSel");
                Tool(dialog, "复制");
                dialog.Close();
            });
            Tool(form, "复制");
            DialogDone();
            form.Close();

            Assert.Equal(new[] { "0:07", "0:0701", "0:0702", "0:0703" }, Menus(users[0].UserID));
            // Both target users must end up with exactly the source user's menu list.
            Assert.Equal(Menus(users[0].UserID), Menus(users[1].UserID));
            Assert.Equal(Menus(users[0].UserID), Menus(users[2].UserID));
        }
    }
}
