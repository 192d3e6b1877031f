/*
 * Declares a UI controller whose two constructors, one taking an IFunctionRightService, have empty
 * bodies.
 */
using LANDANEX.CA.BLL.FunctionRight;
using LANDANEX.CA.BLL;
using LANDANEX.CA.Model.CA;
using System.Windows.Forms;

namespace LANDANEX.CA.UI.UIController
{
    internal class ButtonListUIC
    {
        internal ButtonListUIC()
        { }

        internal ButtonListUIC(IFunctionRightService functionRightService)
        { }
    }
}
