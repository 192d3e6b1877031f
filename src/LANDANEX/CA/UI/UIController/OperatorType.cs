/*
 * Tag values start at 1, so a tag of 0 matches neither member.
 */
namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// 用户树节点类型（节点Tag）：1用户类别，2用户
    /// </summary>
    enum OperatorType
    {
        Root = 1,
        User = 2
    }
}
