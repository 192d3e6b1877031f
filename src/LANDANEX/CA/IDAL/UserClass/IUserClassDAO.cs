using System.Collections.Generic;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.IDAL.UserClass
{
    /// <summary>
    /// 用户类业务信息数据访问接口
    /// </summary>
    interface IUserClassDAO
    {
        #region UserClass dao interface define

        /// <summary>
        /// Insert UserClass
        /// </summary>
        void InsertUserClass(CAUserCLS userClass);

        /// <summary>
        /// Update UserClass
        /// </summary>
        void UpdateUserClass(CAUserCLS userClass);

        /// <summary>
        /// Delete UserClass by Primary Key
        /// </summary>
        void DeleteUserClass(int userCLSID);

        /// <summary>
        /// Select UserClass by Primary Key
        /// </summary>
        CAUserCLS SelectUserClass(int userCLSID);
        /// <summary>
        /// Select UserClass with chiefl classes by Primary Key
        /// </summary>
        List<CAUserCLS> SelectUserClassWithChieldClasses(int userCLSID);
        /// <summary>
        /// Select All UserClasses
        /// </summary>
        List<CAUserCLS> SelectAllUserClasses();
        /// <summary>
        /// 判断用户是否存在下级用户类
        /// </summary>
        bool IfExistChild(CAUserCLS userClass);
        /// <summary>
        /// 判断是否被用户引用
        /// </summary>
        bool ifUsed(CAUserCLS userClass);
        /// <summary>
        /// 根据菜单代码获取用户类
        /// </summary>
        List<CAUserCLS> SelectAllUserClasses(string menuCode);

        #endregion
    }
}
