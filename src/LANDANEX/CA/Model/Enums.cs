using System;
using LANDANEX.Framework.Utility.Enums;

namespace LANDANEX.CA.Model
{
    /// <summary>
    /// 用户状态枚举
    /// </summary>
    public enum UserState
    {
        /// <summary>
        /// 无效
        /// </summary>
        Invalidation = 0,
        /// <summary>
        /// 使用
        /// </summary>
        Using = 1,
        /// <summary>
        /// 暂停
        /// </summary>
        Pause = 2
    }

    /// <summary>
    /// 用户类型
    /// </summary>
    [Serializable]
    public enum UserType : int
    {
        /// <summary>
        /// Ordinary user; the value 0 is what FindUsersByType receives as its int argument.
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Management user, stored as 1; changing these numbers breaks values already saved as int.
        /// </summary>
        Manage = 1
    }


    /// <summary>
    /// 权限控制级别
    /// </summary>
    [Serializable, IntEnum]
    public enum RightCtrlLevel : int
    {
        /// <summary>
        /// 应用类别
        /// </summary>
        [IntEnumID(1)]
        AppType = 1,
        /// <summary>
        /// 菜单or页面级别
        /// </summary>
        [IntEnumID(2)]
        Menu = 2,
        /// <summary>
        /// 按钮级别
        /// </summary>
        [IntEnumID(3)]
        Button = 3
    }
}
