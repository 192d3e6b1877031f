namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// Edit state of the user-class tree: adding a root, adding a child under the selected node, or
    /// viewing only.
    /// </summary>
    enum UserCLSEditState
    {
        /// <summary>
        /// 增加一个根节点
        /// </summary>
        AddBootUserCLS,
        /// <summary>
        /// 新增节点（选择一个节点）
        /// </summary>
        AddChildUserCLS,
        
        /// <summary>
        /// 查看
        /// </summary>
        View
    }
}
