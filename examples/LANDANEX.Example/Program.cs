using System;
using System.Data;
using LANDANEX.CA;
using LANDANEX.CA.Model.CA;
using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.Example
{
    /// <summary>
    /// Usage: LANDANEX.Example [user code] [app type id] [menu code] [element code]
    /// Prints the user's usable menus with their buttons, and the WHERE fragment that limits the rows
    /// the user may see on the screen of the menu, for a table aliased "t" whose column is named after the element.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string userCode = args.Length > 0 ? args[0] : "zhangsan";
            int appTypeID = args.Length > 1 ? int.Parse(args[1]) : 1;
            string menuCode = args.Length > 2 ? args[2] : "0101";
            string elementCode = args.Length > 3 ? args[3] : "AGENCY";

            AppSettings.Load();
            ICAService service = CAServiceFactory.GetCAService();
            CAUser user = service.FindUser(userCode);
            if (user == null)
            {
                Console.WriteLine("No user " + userCode);
                return 1;
            }
            Console.WriteLine("User {0} [{1}] {2}, state {3}", user.UserID, user.Code, user.Name, user.State);

            int menuID = 0;
            DataTable menus = service.FindUseableMenu(user.UserID, appTypeID);
            Console.WriteLine("Menus of app type {0}:", appTypeID);
            foreach (DataRow menu in menus.Rows)
            {
                int acFuncID = Convert.ToInt32(menu["acFuncID"]);
                DataTable buttons = acFuncID > 0 ? service.FindUseableButtonByACFuncID(acFuncID)
                    : service.FindUseableButtonByMenuID(Convert.ToInt32(menu["menuid"]));
                string names = "";
                foreach (DataRow button in buttons.Rows)
                    names += " " + button["name"];
                Console.WriteLine("  {0,-8} {1}{2}", menu["code"], menu["name"], names.Length > 0 ? "  [" + names.Trim() + "]" : "");
                if (menu["code"].ToString() == menuCode)
                    menuID = Convert.ToInt32(menu["menuid"]);
            }

            string dataRight = service.FindDataRight(user.UserID, menuID, elementCode);
            Console.WriteLine("Data right on menu {0}, {1}: {2}", menuCode, elementCode,
                service.DealwithDataRightString(dataRight, elementCode, "t", elementCode));
            return 0;
        }
    }
}
