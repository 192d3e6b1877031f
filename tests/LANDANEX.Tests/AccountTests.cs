/*
 * Exercises the account, superior-department and rule-configuration services against the
 * configured database, through CABOFactory and CAServiceFactory. The tests rely on seeded data:
 * two account types, menu 2 with AGENCY and FUNDTYPE rule fields, menus under code 01 and a
 * district code. Some calls return SQL text, which the tests run through DBAccess to read actual
 * values. Users are made fresh through Db, so rows tied to users do not collide between tests.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANDANEX.CA;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.CaAccount;
using LANDANEX.CA.BLL.Rule;
using LANDANEX.CA.BLL.SuperDepContrast;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.Model.CA;
using LANDANEX.CA.Model.Rule;
using LANDANEX.CA.Model.SuperDepContrast;
using Xunit;

namespace LANDANEX.Tests
{
    public class AccountTests : DatabaseTest
    {
        [Fact]
        public void BankAccountsOfAUser()
        {
            ICaAccountService accounts = CABOFactory.GetCaAccountService();
            // The two seeded account types, in the order the service returns them.
            Assert.Equal(new[] { "ZEROACCOUNT", "BASICACCOUNT" }, accounts.GetCAAccountType().Select(t => t.accountType));
            CAUser user = Db.NewUser();
            // A user with no bank account gives an empty string.
            Assert.Equal("", accounts.FindCaAccountSql(user.UserID));

            // The account is written through CAService and read back both ways: as objects from
            // ICaAccountService, and as SQL text from CAService that DBAccess runs to fetch the
            // account code.
            CAServiceFactory.GetCAService().InsertUserAccount(new List<CAAccUBnk>
            {
                new CAAccUBnk { userID = user.UserID, accountTypeID = 1, accountID = 2, accountCode = "6222000000000002" }
            });
            Assert.Equal(new[] { 2 }, accounts.GetCaAccount(user.UserID).Select(a => a.accountID));
            string sql = CAServiceFactory.GetCAService().GetCaAccount(user.UserID);
            Assert.Equal("6222000000000002", Raltetec.Tools.DAC.DBAccess.GetString(sql));
        }

        [Fact]
        public void SuperiorDepartmentMappingAndAddresses()
        {
            ISuperDepContrastService mapping = CABOFactory.GetSuperDepContrastService();
            // InsertAll returns 1 for one row. Single() then requires the mapping table to hold
            // only this row, and its ITEMID is read back from it.
            Assert.Equal(1, mapping.InsertAll(new List<SuperDepContrastDTO>
            {
                new SuperDepContrastDTO { ELEMENTCODE = "SUPERDEP", ITEMCODE = "001", ITEMNAME = "省财政厅", LEVELNO = 1, ISLEAF = 1 }
            }));
            DataTable all = mapping.QueryAll();
            int departmentID = System.Convert.ToInt32(all.Rows.Cast<DataRow>().Single()["ITEMID"]);

            IUserService users = CABOFactory.GetUserService();
            CAUser user = Db.NewUser();
            // Relations are stored as department ids, but CAService reports them as item codes.
            // Deleting by user clears every relation of that user.
            users.InsertSuperDepRelationByUserID(user.UserID, new List<int> { departmentID });
            Assert.Equal(new[] { departmentID }, users.GetSuperDepByUserID(user.UserID));
            Assert.Equal(new[] { "001" }, CAServiceFactory.GetCAService().GetSuperDepListByUserID(user.UserID));
            users.DeleteSuperDepRelationByUserID(user.UserID);
            Assert.Empty(users.GetSuperDepByUserID(user.UserID));

            Assert.Equal("110000", mapping.GetSuperAddress().DistrictCode);
        }

        [Fact]
        public void RuleConfigurationOfMenus()
        {
            IRuleManageService rules = CABOFactory.GetRuleManageService();
            // The seeded match types in id order; the data-right tests pass their ids as numbers.
            Assert.Equal(new[] { "=", ">=", "多选", "末级", "全部", "<=" }, rules.FindRUMatchTypes().Select(m => m.MatchTypeName));
            Assert.Equal(new[] { "AGENCY", "AMT", "FUNDTYPE" }, rules.GetCurElement(2).Keys);
            Assert.Equal(new[] { "01", "0101", "0102" },
                rules.FindMenusForDataRightRule(CABOFactory.GetAppTypeService().FindAppTypeLevel(1)).Select(m => m.Code));
            // The AGENCY field of menu 2 under account 0 counts as used.
            Assert.True(rules.RuleFieldUsed(rules.FindRuDataSourceTypeByMenuId(2, 0).RuFields.Single(f => f.ElementCode == "AGENCY")));

            // menu 0101 gets the amount too, then loses it again
            string errMsg = "";
            // Adds AMT to menu 2 next to its seeded fields. The field read back is not used yet,
            // so it may be removed.
            RUDataSourceType type = new RUDataSourceType { DataSourceTypeID = 1, MenuID = 2, AcctID = 0 };
            type.RuFields.Add(new RUField { ColumnCode = "AMOUNT", ElementCode = "AMT", ElementName = "金额", IsEnum = 0, DataType = "N" });
            Assert.True(rules.UpdateMenuRuField(type, ref errMsg), errMsg);
            RUField field = rules.FindRuDataSourceTypeByMenuId(2, 0).RuFields.Single(f => f.ElementCode == "AMT");
            Assert.False(rules.RuleFieldUsed(field));
            // ElementName "DELETE" on a field that carries its stored identity makes the next
            // update remove it, leaving the two seeded fields.
            field.ElementName = "DELETE";
            type.RuFields[0] = field;
            Assert.True(rules.UpdateMenuRuField(type, ref errMsg), errMsg);
            Assert.Equal(new[] { "AGENCY", "FUNDTYPE" }, rules.FindRuDataSourceTypeByMenuId(2, 0).RuFields.Select(f => f.ElementCode).OrderBy(e => e));
        }

        [Fact]
        public void RuleConfigurationIsCopiedToAnotherMenu()
        {
            IRuleManageService rules = CABOFactory.GetRuleManageService();
            RUDataSourceType source = rules.FindRUDataSourceTypeByMenuID(2);
            source.DataSourceTypeID = 0; // as RuleCopyForm does: the target gets a rule of its own
            source.MenuID = 13;
            source.DataSourceTypeName = "计划录入";
            string errMsg = "";
            Assert.True(rules.UpdateMenuRuDataSourceType(source, ref errMsg), errMsg);
            // The copy gives menu 13 the same fields, and menu 2 keeps its own.
            Assert.Equal(new[] { "AGENCY", "FUNDTYPE" }, rules.FindRuDataSourceTypeByMenuId(13, 0).RuFields.Select(f => f.ElementCode).OrderBy(e => e));
            Assert.Equal(new[] { "AGENCY", "FUNDTYPE" }, rules.FindRuDataSourceTypeByMenuId(2, 0).RuFields.Select(f => f.ElementCode).OrderBy(e => e));
        }

        [Fact]
        public void RuleOfAMenuUnderOneAccountLeavesTheOtherAccountsRule()
        {
            IRuleManageService rules = CABOFactory.GetRuleManageService();
            string errMsg = "";
            // Saves menu 14 under two accounts with different fields; each account's rule keeps
            // its own field after the other is saved.
            foreach (int acctID in new[] { 101, 102 })
            {
                RUDataSourceType type = new RUDataSourceType { MenuID = 14, AcctID = acctID, DataSourceTypeName = "计划审核" };
                type.RuFields.Add(new RUField { ColumnCode = "ITEMID", ElementCode = acctID == 101 ? "AGENCY" : "FUNDTYPE", IsEnum = 1, DataType = "N" });
                Assert.True(rules.UpdateMenuRuDataSourceType(type, ref errMsg), errMsg);
            }
            Assert.Equal("AGENCY", rules.FindRuDataSourceTypeByMenuId(14, 101).RuFields.Single().ElementCode);
            Assert.Equal("FUNDTYPE", rules.FindRuDataSourceTypeByMenuId(14, 102).RuFields.Single().ElementCode);
        }
    }
}
