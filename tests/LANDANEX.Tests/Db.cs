/*
 * Gives every database test class the program's settings, and makes users and user classes with
 * unique codes through the module's own services. Disabling parallel runs keeps the tests from
 * working against the shared database at the same time. NewUser makes a new class unless it is
 * given one, so a test can call it with no setup.
 */
using System;
using System.IO;
using LANDANEX.CA.BLL;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.ApplicationContext;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANDANEX.Tests
{
    /// <summary>Every test class works with the program's own settings.</summary>
    public abstract class DatabaseTest
    {
        /// <summary>
        /// Runs once, loading LANDANEX.config from the test output folder.
        /// </summary>
        static DatabaseTest()
        {
            AppSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LANDANEX.config"));
        }
    }

    /// <summary>Users and classes made through the module, with codes of their own.</summary>
    internal static class Db
    {
        public static string Code(string prefix)
        {
            // Ten hex characters of a new GUID keep codes apart across tests and runs: "U" yields
            // an 11-character code.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static CAUserCLS NewClass(int parentID = 0)
        {
            // SupperID 0 is the default parent. The UserCLSID that NewUser reads afterwards must
            // be filled in by CreateUserClass.
            CAUserCLS userClass = new CAUserCLS { Name = Code("cls"), SupperID = parentID };
            string errMsg = "";
            Assert.True(CABOFactory.GetUserClassService().CreateUserClass(userClass, ref errMsg), errMsg);
            return userClass;
        }

        public static CAUser NewUser(int userClassID = 0, string email = null)
        {
            // A userClassID of 0 means a new class is made first.
            if (userClassID == 0)
                userClassID = NewClass().UserCLSID;
            CAUser user = new CAUser
            {
                UserCLSID = userClassID, Code = Code("U"), Name = "测试", ManagerID = 1, OnlineNum = 1,
                OverdueDate = "2030-12-31", Password = "pw", State = UserState.Using, Type = UserType.Normal, Email = email
            };
            string errMsg = "";
            // Tests use user.UserID afterwards, so CreateUser must fill it in.
            Assert.True(CABOFactory.GetUserService().CreateUser(user, ref errMsg), errMsg);
            return user;
        }
    }
}
