/*
 * Declares three void callback signatures: one with no arguments, one receiving an UltraTree
 * control, and one receiving a RuFieldOrMatchTypeChangedEventArgs.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace LANDANEX.CA.UI.Control
{
    /// <summary>
    /// "数据权限"改变使用的事件处理器
    /// </summary>
    public delegate void DataRightChangedEventHandler();
    public delegate void DataRightValueOfTreeViewNodesChangedEventHandler(UltraTree treeViewControl);
    public delegate void RuFieldOrMatchTypeChangedEventHandler(RuFieldOrMatchTypeChangedEventArgs e);
}
