/*
 * Tests the user class service against the database. It covers a create, update, find and delete
 * round trip, the depth-first order of the class tree, the refusal to delete a class that still
 * has children or users, and the filter for classes whose users hold a given menu. Every test
 * makes its own classes, so the checks on shared lists look only for the ids that test made.
 */
using System.Collections.Generic;
using System.Linq;
using LANDANEX.CA.BLL;
using LANDANEX.CA.BLL.UserClass;
using LANDANEX.CA.Model.CA;
using Xunit;

namespace LANDANEX.Tests
{
    public class UserClassTests : DatabaseTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a service fetched afresh
        /// from CABOFactory.
        /// </summary>
        private readonly IUserClassService classes = CABOFactory.GetUserClassService();

        [Fact]
        public void ClassIsCreatedUpdatedFoundAndDeleted()
        {
            CAUserCLS userClass = Db.NewClass();
            string errMsg = "";
            userClass.Remark = "备注";
            // errMsg is passed as the assertion message, so a refused update reports the service's
            // own reason.
            Assert.True(classes.UpdateUserClass(userClass, ref errMsg), errMsg);
            Assert.Equal("备注", classes.FindUserClass(userClass.UserCLSID).Remark);
            Assert.True(classes.DeleteUserClass(userClass, ref errMsg), errMsg);
            Assert.Null(classes.FindUserClass(userClass.UserCLSID));
        }

        [Fact]
        public void TreeComesDepthFirstWithSiblingsInIdOrder()
        {
            CAUserCLS root = Db.NewClass();
            CAUserCLS first = Db.NewClass(root.UserCLSID);
            CAUserCLS second = Db.NewClass(root.UserCLSID);
            CAUserCLS grandchild = Db.NewClass(first.UserCLSID);
            CAUserCLS nextRoot = Db.NewClass();

            // first is made before second and gets the lower id, so it comes first; depth-first
            // puts grandchild right after first and before second, and nextRoot last.
            int[] expected = { root.UserCLSID, first.UserCLSID, grandchild.UserCLSID, second.UserCLSID, nextRoot.UserCLSID };
            // other tests may add classes meanwhile: only the order of these five counts
            Assert.Equal(expected, classes.FindAllUserClasses().Select(c => c.UserCLSID).Where(expected.Contains));

            // The subtree call starts with root itself and leaves out nextRoot, which is a
            // separate top-level class.
            Assert.Equal(new[] { root.UserCLSID, first.UserCLSID, grandchild.UserCLSID, second.UserCLSID },
                classes.FindUserClassWithChieldClasses(root.UserCLSID).Select(c => c.UserCLSID));
        }

        [Fact]
        public void ClassWithChildrenOrUsersIsNotDeleted()
        {
            CAUserCLS parent = Db.NewClass();
            CAUserCLS child = Db.NewClass(parent.UserCLSID);
            string errMsg = "";
            // parent still has child under it, so the delete is refused and errMsg must say why.
            Assert.False(classes.DeleteUserClass(parent, ref errMsg));
            Assert.NotEmpty(errMsg);
            Db.NewUser(child.UserCLSID);
            // child has no subclasses, but now holds a user, which is enough to refuse its delete.
            Assert.False(classes.DeleteUserClass(child, ref errMsg));
            Assert.NotNull(classes.FindUserClass(parent.UserCLSID));
            Assert.NotNull(classes.FindUserClass(child.UserCLSID));
        }

        [Fact]
        public void ClassesOfUsersHoldingAMenu()
        {
            CAUser holder = Db.NewUser();
            CAUser other = Db.NewUser();
            FunctionRightTests.Grant(holder);
            // holder is granted through FunctionRightTests.Grant and other is not, so only
            // holder's class is expected for menu 0102.
            List<int> found = classes.FindAllUserClasses("0102").Select(c => c.UserCLSID).ToList();
            Assert.Contains(holder.UserCLSID, found);
            Assert.DoesNotContain(other.UserCLSID, found);
        }
    }
}
