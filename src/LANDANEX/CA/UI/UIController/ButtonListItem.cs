/*
 * Wraps a PubButton so anything that shows items through ToString displays the button's Name while
 * still holding the whole button.
 */
using LANDANEX.Framework.DTO;

namespace LANDANEX.CA.UI.UIController
{
    internal class ButtonListItem
    {
        private LANDANEX.Framework.DTO.PubButton pubButton;
        public LANDANEX.Framework.DTO.PubButton PubButton
        {
          get{return pubButton;}
          set{pubButton=value;}
         }

        public ButtonListItem(PubButton pubButton)
	    {
            this.pubButton=pubButton;
	    }
        public override string ToString()
        {
            return PubButton.Name;
        }
    }
}
