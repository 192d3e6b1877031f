/*
 * A tree node for the Infragistics UltraTree that carries a CAUser, set by the constructor and
 * replaceable through the User property.
 */
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.Model.CA;

namespace LANDANEX.CA.UI.UIController
{
    class UserTreeNode : UltraTreeNode
    {
        private CAUser user;

        public CAUser User
        {
            get { return user; }
            set { user = value; }
        }

        public UserTreeNode(CAUser user)
        {
            this.user = user;
        }
    }
}
