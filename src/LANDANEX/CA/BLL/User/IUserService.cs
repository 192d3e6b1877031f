using System.Collections.Generic;
using System.Data;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.BLL.User
{
    /// <summary>
    /// 用户管理接口定义
    /// </summary>
    public interface IUserService
    {
        #region 用户基本功能：用户、设置用户功能权限、用户账套（机构）选择

        /// <summary>
        /// 验证用户
        /// </summary>
        /// <param name="user">用户对象</param>
        /// <param name="errMsg">Ref，验证失败时提示的错误信息</param>
        /// <returns>验证是否通过</returns>
        bool ValidateUser(CAUser user, ref string errMsg);
        /// <summary>
        /// 新建用户
        /// </summary>
        bool CreateUser(CAUser user, ref string errMsg);
        /// <summary>
        /// 修改用户
        /// </summary>
        bool UpdateUser(CAUser user, ref string errMsg);
        /// <summary>
        /// 删除用户
        /// </summary>
        bool DeleteUser(CAUser user, ref string errMsg);
        /// <summary>
        /// Overload that identifies the user by code alone; like the object form it reports failure
        /// through the return value and errMsg rather than by throwing.
        /// </summary>
        bool DeleteUser(string userCode, ref string errMsg);
        /// <summary>
        /// 查找单个用户
        /// </summary>
        CAUser FindUser(int userID);
        /// <summary>
        /// 通过用户编码获取用户
        /// </summary>
        CAUser FindUser(string userCode);
        /// <summary>
        /// 查找特定类型的用户 
        /// </summary>
        /// <param name="type">UserType</param>
        List<CAUser> FindUsersByType(int type);
        /// <summary>
        /// 查找菜单代码
        /// </summary>
        List<CAUser> FindUsersByMenuCode(string menucode);
        /// <summary>
        /// 根据菜单代码和用户类别查询用户
        /// </summary>
        List<CAUser> FindUsersByMenuCodeAndUserCLS(string menucode, int userCLSID);
        /// <summary>
        /// 通过用户类判断该用户类下有无多个业务用户
        /// </summary>
        /// <returns>包含用户信息的List</returns>
        List<CAUser> FindUserByUserClass(int userCLSID);
        /// <summary>
        /// 通过用户类判断该用户类下有无多个业务用户
        /// </summary>
        /// <returns>包含用户信息的DataTable</returns>
        DataTable FindUserByUserClassDT(int userCLSID);
        /// <summary>
        /// 通过业务主管查找所有用户
        /// </summary>
        List<CAUser> FindUsersByManagerID(int managerID);
        /// <summary>
        /// 查找特定状态的用户
        /// </summary>
        List<CAUser> FindUsersByUserState(UserState userState);
        /// <summary>
        /// 获取业务模式编码
        /// </summary>
        int GetBusinessModeCode();
        /// <summary>
        /// Returns the IDs of the supervising departments linked to the user; callers wanting
        /// display text use GetSuperDepListByUserID instead.
        /// </summary>
        List<int> GetSuperDepByUserID(int userID);
        /// <summary>
        /// Removes every supervising-department link of the user, so a replace is done by calling
        /// this first and then InsertSuperDepRelationByUserID.
        /// </summary>
        void DeleteSuperDepRelationByUserID(int userID);
        /// <summary>
        /// Adds one link per ID in superDepIDList; it does not clear existing links, so calling it
        /// without the delete first can leave duplicates.
        /// </summary>
        void InsertSuperDepRelationByUserID(int userID, List<int> superDepIDList);
        /// <summary>
        /// String form of the user's supervising departments, alongside the integer IDs from
        /// GetSuperDepByUserID.
        /// </summary>
        List<string> GetSuperDepListByUserID(int userID);
        /// <summary>
        /// Returns user rights as an untyped DataTable, so callers depend on the column names of
        /// the underlying query.
        /// </summary>
        DataTable FindUserRight();
        /// <summary>
        /// Looks up one element row by table code and item ID and returns it as a single string.
        /// </summary>
        string FindElementInfo(string tableCode, int itemID);
        #endregion

    }
}
