namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// 用户编辑状态
    /// </summary>
    enum UserEditState
    {
        /// <summary>
        /// 新增用户状态
        /// </summary>
        New,
        /// <summary>
        /// 修改用户状态
        /// </summary>
        Update,
        /// <summary>
        /// 查看用户状态
        /// </summary>
        View
    }
}
