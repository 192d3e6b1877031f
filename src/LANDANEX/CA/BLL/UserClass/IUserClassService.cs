using System.Collections.Generic;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.BLL.UserClass
{
    /// <summary>
    /// UserClass manage interface define
    /// </summary>
    public interface IUserClassService
    {
        #region UserClass interface's function define

        /// <summary>
        /// Validate The UserClass
        /// </summary>
        /// <param name="userClass">UserClass's Info</param>
        /// <param name="errMsg">Ref，when validate false,the error message</param>
        /// <returns>validate the userclass ,return ture or false</returns>
        bool ValidateUserClass(CAUserCLS userClass, ref string errMsg);

        /// <summary>
        /// Create New UserClass
        /// </summary>
        bool CreateUserClass(CAUserCLS userClass, ref string errMsg);

        /// <summary>
        /// Update UserClass
        /// </summary>
        bool UpdateUserClass(CAUserCLS userClass, ref string errMsg);

        /// <summary>
        /// Delete UserClass
        /// </summary>
        bool DeleteUserClass(CAUserCLS userClass, ref string errMsg);
        /// <summary>
        /// Overload keyed by the class ID alone; failure comes back through the return value and
        /// errMsg.
        /// </summary>
        bool DeleteUserClass(int userCLSID, ref string errMsg);

        /// <summary>
        /// Find UserClass by primaryKey
        /// </summary>
        CAUserCLS FindUserClass(int userCLSID);
        /// <summary>
        /// Find UserClass with ChieldClasses
        /// </summary>
        List<CAUserCLS> FindUserClassWithChieldClasses(int userCLSID);
        /// <summary>
        /// Find All UserClasses
        /// </summary>
        List<CAUserCLS> FindAllUserClasses();
        /// <summary>
        /// Same listing, narrowed by a menu code; the parameterless overload returns every class.
        /// </summary>
        List<CAUserCLS> FindAllUserClasses(string menucode);
        #endregion
    }
}
