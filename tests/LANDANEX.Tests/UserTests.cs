/*
 * Tests the user service and the CA service against the database. It covers creating, finding,
 * updating, listing and deleting users, and a password change that must leave the other fields
 * alone. It also checks that user codes are unique regardless of case, that deleting user 1 only
 * pauses it, and that deleting any other user removes its rights. The last tests check the
 * business mode, the rights report and the menu-code lookups against seeded data such as the user
 * zhangsan.
 */
using System.Linq;
using LANDANEX.CA;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.User;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using Xunit;

namespace LANDANEX.Tests
{
    public class UserTests : DatabaseTest
    {
        private readonly IUserService users = CABOFactory.GetUserService();

        [Fact]
        public void UserIsCreatedFoundUpdatedListedAndDeleted()
        {
            CAUser user = Db.NewUser(email: "a@b.org");
            // The lookup uses the upper-cased code, so it passes only if codes are matched without
            // regard to case.
            CAUser found = CAServiceFactory.GetCAService().FindUser(user.Code.ToUpper());
            Assert.Equal(user.UserID, found.UserID);
            Assert.Equal("pw", found.Password);
            Assert.Equal("a@b.org", found.Email);

            string errMsg = "";
            found.Name = "改名";
            found.State = UserState.Pause;
            Assert.True(users.UpdateUser(found, ref errMsg), errMsg);
            Assert.Equal("改名", users.FindUser(user.UserID).Name);
            Assert.Contains(users.FindUserByUserClass(user.UserCLSID), u => u.UserID == user.UserID);
            // The DataTable form shows the state as text, so Pause comes back as "暂停" rather than
            // as a number.
            Assert.Equal("暂停", users.FindUserByUserClassDT(user.UserCLSID).Rows[0]["state"]);
            Assert.Contains(users.FindUsersByUserState(UserState.Pause), u => u.UserID == user.UserID);
            // The test expects the new user to be listed under manager 1.
            Assert.Contains(users.FindUsersByManagerID(1), u => u.UserID == user.UserID);
            Assert.Contains(CAServiceFactory.GetCAService().FindUsersByType((int)UserType.Normal), u => u.UserID == user.UserID);

            // This deletes by code, upper-cased again, so the delete-by-code path must also ignore
            // case.
            Assert.True(users.DeleteUser(user.Code.ToUpper(), ref errMsg), errMsg);
            Assert.Null(users.FindUser(user.UserID));
        }

        [Fact]
        public void PasswordChangeKeepsTheOtherFields()
        {
            CAUser user = Db.NewUser(email: "keep@b.org");
            string errMsg = "";
            // UpdateUserPWD is given only the id and the new password; reading the email back
            // proves the rest of the row was kept.
            Assert.True(CAServiceFactory.GetCAService().UpdateUserPWD(user.UserID, "new", ref errMsg), errMsg);
            CAUser found = users.FindUser(user.UserID);
            Assert.Equal("new", found.Password);
            Assert.Equal("keep@b.org", found.Email);
        }

        [Fact]
        public void DuplicateCodeIsRefusedInAnyCase()
        {
            CAUser user = Db.NewUser();
            CAUser other = Db.NewUser(user.UserCLSID);
            // copy has the same code in capitals within the same class, so creating it must fail
            // with a message.
            CAUser copy = new CAUser { UserCLSID = user.UserCLSID, Code = user.Code.ToUpper(), Name = "x", OnlineNum = 1 };
            string errMsg = "";
            Assert.False(users.CreateUser(copy, ref errMsg));
            Assert.NotEmpty(errMsg);
            // The update path has to apply the same case-blind uniqueness check to an existing
            // user.
            other.Code = user.Code.ToUpper();
            Assert.False(users.UpdateUser(other, ref errMsg));
        }

        [Fact]
        public void UserInUseIsOnlyPausedAndFreeUserLosesItsRights()
        {
            string errMsg = "";
            CAUser admin = users.FindUser(1);
            // User 1 is in use, so DeleteUser still returns true but only pauses it; the next
            // lines set it back to Using so later tests find it unchanged.
            Assert.True(users.DeleteUser(admin, ref errMsg), errMsg);
            Assert.Equal(UserState.Pause, users.FindUser(1).State);
            admin.State = UserState.Using;
            Assert.True(users.UpdateUser(admin, ref errMsg), errMsg);

            CAUser user = Db.NewUser();
            FunctionRightTests.Grant(user);
            // A fresh user with granted rights is deleted outright, and FindUsableMenu then
            // returns no rows for its id.
            Assert.True(users.DeleteUser(user, ref errMsg), errMsg);
            Assert.Null(users.FindUser(user.UserID));
            Assert.Empty(CABOFactory.GetFunctionRightService().FindUsableMenu(user.UserID).Rows.Cast<object>());
        }

        [Fact]
        public void BusinessModeAndRightsReport()
        {
            Assert.Equal(2, users.GetBusinessModeCode());
            var report = CAServiceFactory.GetCAService().FindUserRight().Rows.Cast<System.Data.DataRow>();
            Assert.Contains(report, r => (string)r["username"] == "张三" && (string)r["menuname"] == "预算录入" && r["isdistributed"].ToString() == "是");
            // The seeded agency row 2 comes back as its code in brackets, followed by its name.
            Assert.Equal("[001001]局机关", CAServiceFactory.GetCAService().FindElementInfo("t_dicagency", 2));
        }

        [Fact]
        public void UsersHoldingAMenuAreListedByMenuCode()
        {
            Assert.Contains(users.FindUsersByMenuCode("0101"), u => u.Code == "zhangsan");
            // zhangsan holds 0101 and is in class 3, so the class filter keeps the user for 3 and
            // drops it for 4.
            Assert.Contains(users.FindUsersByMenuCodeAndUserCLS("0101", 3), u => u.Code == "zhangsan");
            Assert.DoesNotContain(users.FindUsersByMenuCodeAndUserCLS("0101", 4), u => u.Code == "zhangsan");
        }
    }
}
