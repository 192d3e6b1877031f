using System.Collections.Generic;
using LANDANEX.CA.Model;
using LANDANEX.CA.Model.CA;
using System.Data;

namespace LANDANEX.CA.IDAL.User
{
    /// <summary>
    /// 用户业务信息数据访问接口
    /// </summary>
    interface IUserDAO
    {
        /// <summary>
        /// 判断用户代码是否存在
        /// </summary>
        /// <param name="code">用户代码</param>
        /// <returns>存在则返回ture，否则返回false</returns>
        bool ExistUserCode(string code);

        /// <summary>
        /// 判断用户代码是否重复
        /// </summary>
        /// <param name="userID">用户主键</param>
        /// <param name="code">用户代码</param>
        /// <returns>重复则返回ture，否则返回false</returns>
        bool RepeatUserCode(int userID, string code);

        /// <summary>
        /// 增加用户信息
        /// </summary>
        void InsertUser(CAUser user);

        /// <summary>
        /// 更新用户信息
        /// </summary>
        void UpdateUser(CAUser user);

        /// <summary>
        /// 按user的UserCode重载的删除方法
        /// </summary>
        /// <param name="user">CAUser</param>
        void DeleteUser(CAUser user);

        /// <summary>
        /// 根据指定用户号删除用户信息
        /// </summary>
        void DeleteUser(string userCode);

        /// <summary>
        /// 查询用户信息
        /// </summary>
        CAUser SelectUser(int userID);

        /// <summary>
        /// 按用户代码查询用户信息
        /// </summary>
        CAUser SelectUser(string userCode);

        /// <summary>
        /// 查询指定类型的用户信息
        /// </summary>
        /// <param name="type">用户类型</param>
        List<CAUser> SelectUsersByType(int type);

        /// <summary>
        /// 通过用户类判断该用户类下有无多个业务用户
        /// </summary>
        /// <param name="userCLSID">用户类编码</param>
        /// <returns>包含用户信息的List</returns>
        List<CAUser> SelectUserByUserClass(int userCLSID);

        /// <summary>
        /// Same query as SelectUserByUserClass, returned as a DataTable for grid binding.
        /// </summary>
        DataTable SelectUserByUserClassDT(int userCLSID);
        /// <summary>
        /// 通过业务主管查找所有用户
        /// </summary>
        /// <param name="managerID">业务主管编码</param>
        List<CAUser> SelectUsersByManagerID(int managerID);
        /// <summary>
        /// 查找菜单代码
        /// </summary>
        List<CAUser> SelectUsersByMenuCode(string menucode);
        /// <summary>
        /// 根据菜单代码和用户类别查询用户
        /// </summary>
        List<CAUser> SelectUsersByMenuCodeAndUserCLS(string menucode, int userCLSID);

        /// <summary>
        /// 查询特定状态的用户
        /// </summary>
        List<CAUser> SelectUsersByUserState(UserState userState);

        /// <summary>
        /// 获取业务模式编码
        /// </summary>
        int GetBusinessModeCode();

        /// <summary>
        /// 根据用户ID查询监督机构信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>监督机构ID列表</returns>
        List<int> GetSuperDepByUserID(int userID);

        /// <summary>
        /// 根据用户ID删除监督机构与用户的关系
        /// </summary>
        void DeleteSuperDepRelationByUserID(int userID);

        /// <summary>
        /// 根据用户ID插入监督机构用户关系
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="superDepIDList">监督机构ID列表</param>
        void InsertSuperDepRelationByUserID(int userID, List<int> superDepIDList);

        /// <summary>
        /// String list of the user's supervising departments; GetSuperDepByUserID returns their
        /// integer IDs.
        /// </summary>
        List<string> GetSuperDepListByUserID(int userID);

        /// <summary>
        /// Untyped result; callers depend on the column names of the query.
        /// </summary>
        DataTable FindUserRight();
        /// <summary>
        /// Looks up one element row by table code and item ID and returns a single string.
        /// </summary>
        string FindElementInfo(string tableCode,int itemID);
    }
}
