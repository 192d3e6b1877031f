/*
 * Tag values 0 and 1; any other tag matches neither member.
 */
namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// 菜单树节点类型（节点Tag）：0菜单，1科目
    /// </summary>
    enum NodeType
    {
        NoCheck = 0,
        CheckAndClose = 1
    }
}
