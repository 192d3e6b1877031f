/*
 * A tree node for an Infragistics UltraTree that carries a CAUserCLS, set once in the constructor
 * and exposed read-only.
 */
using LANDANEX.CA.Model.Rule;
using LANDANEX.Framework.DTO;

using Infragistics.Win.UltraWinTree;

namespace LANDANEX.CA.UI.UIController
{
    class UserCLSTreeNode : UltraTreeNode
    {
        LANDANEX.CA.Model.CA.CAUserCLS userCLS;
        public LANDANEX.CA.Model.CA.CAUserCLS UserCLS
        {
            get { return userCLS; }
        }

        public UserCLSTreeNode(LANDANEX.CA.Model.CA.CAUserCLS userCLS)
        {
            this.userCLS = userCLS;
        }
    }
}
