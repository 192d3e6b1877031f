/*
 * Shows one dictionary element's items as a tree: it fetches them through the DC service and nests
 * each item under the node already built for its parent code.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;
using LANDANEX.DC.Model.Element;

namespace LANDANEX.DC.UI.Controls
{
    /// <summary>
    /// The code tree of a dictionary element: each node holds an ElementItem in its Tag, nested under
    /// its parent item; the control's Tag holds the DicElement shown.
    /// </summary>
    public class ElementTreeControl : UltraTree
    {
        public ElementTreeControl()
        {
        }

        public ElementTreeControl(IContainer container)
        {
            container.Add(this);
        }

        public void DisplayElementCode(string elementCode)
        {
            IDCService service = DCServiceFactory.GetDCService();
            DicElement element = service.GetSingleElement(elementCode);
            Tag = element;
            Nodes.Clear();
            if (element == null)
            {
                return;
            }

            Dictionary<string, UltraTreeNode> byCode = new Dictionary<string, UltraTreeNode>();
            foreach (ElementItem item in service.GetElementItemsByCode(elementCode))
            {
                UltraTreeNode node = new UltraTreeNode();
                node.Text = item.ElementItemCode + " " + item.ElemnetItemName;
                node.Tag = item;
                UltraTreeNode parent;
                // A parent must come earlier in the service's order: with items 01 then 0101
                // (parent 01), 0101 nests under 01; a later or unknown parent puts the item at the
                // top level.
                if (!string.IsNullOrEmpty(item.SuperItemCode) && byCode.TryGetValue(item.SuperItemCode, out parent))
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    Nodes.Add(node);
                }
                // A repeated code replaces the earlier node here, so later children attach to the
                // last one; a null code is keyed as empty text.
                byCode[item.ElementItemCode ?? ""] = node;
            }
        }
    }
}
