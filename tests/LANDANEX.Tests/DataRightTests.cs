/*
 * Saves a user's data-right rule for the AGENCY element on menu 2 and checks how CAService turns
 * it into a SQL where fragment. Running that fragment against the agency dictionary shows which
 * items the rule lets through. Each test first grants function rights, because a rule hangs off
 * the acFuncID that the grant creates.
 */
using System.Linq;
using LANDANEX.CA;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.DataRight;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model.Rule;
using Raltetec.Tools.DAC;
using Xunit;

namespace LANDANEX.Tests
{
    public class DataRightTests : DatabaseTest
    {
        /// <summary>
        /// Made per test instance, like every field of an xUnit test class.
        /// </summary>
        private readonly IDataRightService dataRights = CABOFactory.GetDataRightService();

        /// <summary>Saves the user's rule on menu 0101 (virtual account): AGENCY of the given match type and items.</summary>
        private int SaveAgencyRule(CAUser user, int matchTypeID, params int[] agencies)
        {
            // Account 0, menu 2; FindacFuncId returns -1 unless Grant ran first (see
            // FunctionRightTests).
            int acFuncID = CABOFactory.GetFunctionRightService().FindacFuncId(user.UserID, 0, 2);
            // One include item on field 1 with one base value per agency id; none are given for
            // the leaf match type.
            RUScopeItem item = new RUScopeItem { MatchTypeID = matchTypeID, FieldID = 1, ElementCode = "AGENCY", DataType = "N", IsEnum = 1, IsInclude = 1 };
            foreach (int agency in agencies)
                item.BaseValues.Add(new RUBaseValue { BaseValue = agency });
            RUScopeMain rule = new RUScopeMain { DataSourceTypeID = 1, ScopeRuleName = "单位" };
            rule.ScopeItems.Add(item);
            string errMsg = "";
            Assert.True(dataRights.UpdateUserDataRight(new CADataRight { AcFuncID = acFuncID, ManagerID = 1 }, rule, ref errMsg), errMsg);
            return acFuncID;
        }

        [Fact]
        public void RuleIsSavedReadAndGivesTheWhereFragment()
        {
            CAUser user = Db.NewUser();
            FunctionRightTests.Grant(user);
            // Match type 3 with agencies 2 and 3.
            int acFuncID = SaveAgencyRule(user, 3, 2, 3);

            RUScopeItem item = dataRights.FindDataRightRule(acFuncID).ScopeItems.Single();
            Assert.Equal(new[] { 2, 3 }, item.BaseValues.Select(v => v.BaseValue).OrderBy(v => v));

            ICAService service = CAServiceFactory.GetCAService();
            string fragment = service.FindDataRight(user.UserID, 2, "AGENCY");
            // The fragment is rewritten for alias "a" and column ITEMID, so running it against
            // t_dicagency returns exactly the chosen agencies.
            string where = service.DealwithDataRightString(fragment, "AGENCY", "a", "ITEMID");
            Assert.Equal(new[] { 2, 3 }, FunctionRightTests.Ids(
                DBAccess.ExecuteTextDataTable("select a.itemid from t_dicagency a where " + where + " order by a.itemid", ""), "itemid"));
            // a menu below a folder without a rule falls back to no restriction; an unfiltered element gives (1=1)
            Assert.Equal("(1=1)", service.FindDataRight(user.UserID, 2, "FUNDTYPE2"));
        }

        [Fact]
        public void LeafMatchTypeReadsTheDictionaryTable()
        {
            CAUser user = Db.NewUser();
            FunctionRightTests.Grant(user);
            // With no base values, the four-argument FindDataRight for account 0 still yields
            // agencies 2, 3, 5 and 6, read from the dictionary table.
            SaveAgencyRule(user, 4);
            string where = CAServiceFactory.GetCAService().DealwithDataRightString(
                CAServiceFactory.GetCAService().FindDataRight(user.UserID, 0, 2, "AGENCY"), "AGENCY", "a", "ITEMID");
            Assert.Equal(new[] { 2, 3, 5, 6 }, FunctionRightTests.Ids(
                DBAccess.ExecuteTextDataTable("select a.itemid from t_dicagency a where " + where + " order by a.itemid", ""), "itemid"));
        }

        [Fact]
        public void RuleSurvivesAGrantAndIsDeleted()
        {
            CAUser user = Db.NewUser();
            FunctionRightTests.Grant(user);
            SaveAgencyRule(user, 3, 4);
            // A second Grant must not drop the rule: it is found again through a freshly looked-up
            // acFuncID.
            FunctionRightTests.Grant(user);
            int acFuncID = CABOFactory.GetFunctionRightService().FindacFuncId(user.UserID, 0, 2);
            Assert.Equal(4, dataRights.FindDataRightRule(acFuncID).ScopeItems.Single().BaseValues.Single().BaseValue);

            string errMsg = "";
            Assert.True(dataRights.DeleteUserDataRight(acFuncID, ref errMsg), errMsg);
            Assert.Empty(dataRights.FindDataRightRule(acFuncID).ScopeItems);
            // After deletion FindDataRight gives "", not the "(1=1)" of an element without a
            // filter.
            Assert.Equal("", CAServiceFactory.GetCAService().FindDataRight(user.UserID, 2, "AGENCY"));
        }

        [Fact]
        public void MenuIdAndFilterableElements()
        {
            Assert.Equal(2, dataRights.GetMenuID("0101"));
            Assert.Equal(new[] { "AGENCY", "FUNDTYPE" }, CAServiceFactory.GetCAService().FindAllElementCodesOfDataRightFieldInOneMenu(2).OrderBy(e => e));
        }
    }
}
