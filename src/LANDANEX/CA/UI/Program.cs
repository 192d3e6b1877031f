using System;
using System.Configuration;
using System.Windows.Forms;

namespace LANDANEX.CA.UI
{
    static class Program
    {
        /// <summary>
        /// 读取配置（数据库连接、模式、当前用户、应用类型）后显示主窗体。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Raltetec.Tools.DAC.DBAccess.ConnectionString = ConfigurationManager.ConnectionStrings["LANDANEX"].ConnectionString;
            Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters.Schema = ConfigurationManager.AppSettings["Schema"];
            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID = int.Parse(ConfigurationManager.AppSettings["UserID"]);
            LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType = (LANDANEX.Framework.ApplicationContext.AppTypes)Enum.Parse(typeof(LANDANEX.Framework.ApplicationContext.AppTypes), ConfigurationManager.AppSettings["AppType"]);
            Application.EnableVisualStyles();
            Application.Run(new CAMainForm());
        }
    }
}
