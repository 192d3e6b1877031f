/*
 * Grants, reads and revokes function rights, the tree of apps, accounts, menus and buttons, and
 * checks which menus and buttons the run-time service offers at each control level. Grant is
 * shared with DataRightTests and rebuilds a user's whole rights tree in one
 * UpdateUserFunctionRight call. Tests depend on seeded menus 1–3, 7–8, 10–14 and 50–52, buttons
 * 1–3 on menu 2, and app types 1, 7, 64 and 66. Two tests change app 66's control level, and each
 * ends with it back at the app-type level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANDANEX.CA;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.AppType;
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using Xunit;

namespace LANDANEX.Tests
{
    public class FunctionRightTests : DatabaseTest
    {
        private readonly IFunctionRightService rights = CABOFactory.GetFunctionRightService();
        private readonly IAppTypeService appTypes = CABOFactory.GetAppTypeService();

        /// <summary>
        /// Grants the budget app (1) with menus 01, 0101 (button 新增) and 0102 on the virtual account,
        /// and the accounting app (64) with menus 64 and 6401 (button 新增) on account 101.
        /// </summary>
        public static void Grant(CAUser user)
        {
            // Clearing first makes a repeated Grant replace the earlier tree instead of adding to
            // it, as the data-right test does when it calls Grant twice.
            user.AppRight.Clear();
            user.AccRight.Clear();
            user.AppRight.Add(new CAAppRight { UserID = user.UserID, AppTypeID = 1, ManagerID = 1 });
            user.AppRight.Add(new CAAppRight { UserID = user.UserID, AppTypeID = 64, ManagerID = 1 });
            // Account 0 gets menus 1–3 with button 1 on menu 2; account 101 gets menus 7–8 with
            // button 9 on menu 8.
            user.AccRight.Add(Account(user.UserID, 0, new[] { 1, 2, 3 }, 2, 1));
            user.AccRight.Add(Account(user.UserID, 101, new[] { 7, 8 }, 8, 9));
            string errMsg = "";
            Assert.True(CABOFactory.GetFunctionRightService().UpdateUserFunctionRight(user, ref errMsg), errMsg);
        }

        private static CAAccRight Account(int userID, int acctID, int[] menus, int buttonMenu, int button)
        {
            // Only the menu equal to buttonMenu gets a button; every other menu is granted without
            // buttons.
            CAAccRight account = new CAAccRight { AcctID = acctID, UserID = userID, ManagerID = 1 };
            foreach (int menu in menus)
            {
                CAAccFunc function = new CAAccFunc { MenuID = menu, ManagerID = 1 };
                if (menu == buttonMenu)
                    function.OperRight.Add(new CAOperRight { ButtonID = button, ManagerID = 1 });
                account.AccFunction.Add(function);
            }
            return account;
        }

        [Fact]
        public void RightsTreeIsGrantedReadAndRevoked()
        {
            CAUser user = Db.NewUser();
            Grant(user);
            CAUser read = rights.FindUserFunction(user.UserID);
            // The results are sorted first because the order of the read-back lists is not
            // checked.
            Assert.Equal(new[] { 1, 64 }, read.AppRight.Select(a => a.AppTypeID).OrderBy(a => a));
            Assert.Equal(new[] { 0, 101 }, read.AccRight.Select(a => a.AcctID).OrderBy(a => a));
            Assert.Equal(new[] { 7, 8 }, read.AccRight.Single(a => a.AcctID == 101).AccFunction.Select(f => f.MenuID).OrderBy(m => m));
            Assert.Equal(new[] { 1, 64 }, CAServiceFactory.GetCAService().FindUserAppTypeRight(user.UserID).OrderBy(a => a));
            Assert.Equal(2, CAServiceFactory.GetCAService().FindAcctRight(user.UserID).Count);

            // Menu 2 on account 0 carries only button 1.
            int acFuncID = rights.FindacFuncId(user.UserID, 0, 2);
            Assert.Equal(new[] { 1 }, rights.FindOperationRight(acFuncID).Select(o => o.ButtonID));
            Assert.True(CAServiceFactory.GetCAService().JudgeAccRight(user.UserID, 101));
            Assert.False(CAServiceFactory.GetCAService().JudgeAccRight(user.UserID, 102));

            string errMsg = "";
            Assert.True(rights.DeleteUserFunctionRight(user, ref errMsg), errMsg);
            // -1 is what FindacFuncId gives once no grant remains.
            Assert.Equal(-1, rights.FindacFuncId(user.UserID, 0, 2));
            Assert.Empty(rights.FindUserFunction(user.UserID).AccRight);
        }

        [Fact]
        public void FailedGrantLeavesTheOldRights()
        {
            CAUser user = Db.NewUser();
            Grant(user);
            int acFuncID = rights.FindacFuncId(user.UserID, 0, 2);
            CAUser broken = rights.FindUserFunction(user.UserID);
            // An account with a null AccFunction makes the update throw. The asserts below then
            // find the same acFuncID and buttons, so the failed call left the earlier grant
            // intact.
            broken.AccRight.Add(new CAAccRight { AcctID = 102, UserID = user.UserID, AccFunction = null });
            string errMsg = "";
            Assert.ThrowsAny<Exception>(() => rights.UpdateUserFunctionRight(broken, ref errMsg));
            Assert.Equal(acFuncID, rights.FindacFuncId(user.UserID, 0, 2));
            Assert.Equal(new[] { 1 }, rights.FindOperationRight(acFuncID).Select(o => o.ButtonID));
        }

        [Fact]
        public void MenusAndButtonsOfAppTypesAndUsers()
        {
            CACtrlLevel budget = appTypes.FindAppTypeLevel(1);
            Assert.Equal(new[] { "01", "0101", "0102" }, rights.FindMenusByAppType(budget).Select(m => m.Code));
            Assert.Equal(new[] { "新增", "修改", "删除" }, rights.FindButtonByMenu(2).Select(b => b.Name));
            // The seeded account table has two rows.
            Assert.Equal(2, rights.FindAccountInfo().Rows.Count);

            CAUser user = Db.NewUser();
            Grant(user);
            // Usable menus cover both accounts: 1–3 from account 0 and 7–8 from account 101.
            Assert.Equal(new[] { 1, 2, 3, 7, 8 }, Ids(rights.FindUsableMenu(user.UserID), "menuid").OrderBy(m => m));
            Assert.Equal(new[] { "01", "0101", "0102" }, rights.FindUsableMenuByUserId(user.UserID, budget).Select(m => m.Code));
            Assert.Equal(new[] { "64", "6401" }, rights.FindUsableAccMenuByUserId(user.UserID, 101, 64).Select(m => m.Code));
        }

        [Fact]
        public void RunTimeMenusAndButtonsFollowTheControlLevel()
        {
            ICAService service = CAServiceFactory.GetCAService();
            string errMsg = "";
            // App 66 is set to the app-type level here rather than relying on another test, since
            // test order is not fixed.
            Assert.True(appTypes.SaveAppTypeLevel(new CACtrlLevel { AppTypeID = 66, CtrlLevel = RightCtrlLevel.AppType }, ref errMsg), errMsg);
            // Menus 50–52 are the system-management menus, which also appear in every list below.
            Assert.Equal(new[] { 50, 51, 52 }, Ids(service.FindSystemManageMenu(), "menuid").OrderBy(m => m));
            Assert.Equal(new[] { 1, 2, 3, 50, 51, 52 }, Ids(service.FindUseableMenu(1), "menuid").OrderBy(m => m));

            CAUser user = Db.NewUser();
            Grant(user);
            // budget app at button level: system menus and the granted ones, with the granted buttons only
            DataTable menus = service.FindUseableMenu(user.UserID, 1);
            Assert.Equal(new[] { 1, 2, 3, 50, 51, 52 }, Ids(menus, "menuid").OrderBy(m => m));
            int acFuncID = rights.FindacFuncId(user.UserID, 0, 2);
            // Looked up by acFuncID, only the granted button comes back; looked up by menu, all
            // three buttons of menu 2 do.
            Assert.Equal(new[] { 1 }, Ids(service.FindUseableButtonByACFuncID(acFuncID), "buttonid"));
            Assert.Equal(new[] { 1, 2, 3 }, Ids(service.FindUseableButtonByMenuID(2), "buttonid").OrderBy(b => b));
            // accounting app on account 101; the budget-execution app (66) is at app-type level: all its menus
            Assert.Contains(8, Ids(service.FindUseableMenu(user.UserID, 64, 101), "menuid"));
            // At the app-type level every menu of app 66 is offered, 10–14, without any menu grant
            // for it.
            Assert.Equal(new[] { 10, 11, 12, 13, 14, 50, 51, 52 }, Ids(service.FindUseableMenu(user.UserID, 66, 0), "menuid").OrderBy(m => m));
        }

        [Fact]
        public void ControlLevelsOfAppTypes()
        {
            Assert.Equal(RightCtrlLevel.Button, appTypes.FindAppTypeLevel(1).CtrlLevel);
            // Menu 5 belongs to app type 7.
            Assert.Equal(7, appTypes.FindAppTypeLevelOnMenu(5).AppTypeID);
            Assert.Equal(new[] { 1, 7, 64, 66 }, appTypes.FindAllAppTypeLevel().Select(l => l.AppTypeID));
            Assert.True(appTypes.FindAppTypeLevelIsUsed(1));
            Assert.Equal(64, rights.FindAppTypeItemID("64"));

            string errMsg = "";
            CACtrlLevel execution = new CACtrlLevel { AppTypeID = 66, CtrlLevel = RightCtrlLevel.Menu };
            Assert.True(appTypes.SaveAppTypeLevel(execution, ref errMsg), errMsg);
            Assert.Equal(RightCtrlLevel.Menu, appTypes.FindAppTypeLevel(66).CtrlLevel);
            // Restores app 66 to the app-type level that
            // RunTimeMenusAndButtonsFollowTheControlLevel expects.
            execution.CtrlLevel = RightCtrlLevel.AppType;
            Assert.True(appTypes.SaveAppTypeLevel(execution, ref errMsg), errMsg);
        }

        internal static List<int> Ids(DataTable table, string column)
        {
            // Convert.ToInt32 accepts whatever numeric type the data provider returns for the
            // column.
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).ToList();
        }
    }
}
