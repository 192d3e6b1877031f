/*
 * Entry point of the security-management desktop app, which loads settings first so they are ready
 * before CAMainForm is constructed.
 */
using System;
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
            LANDANEX.Framework.ApplicationContext.AppSettings.Load();
            Application.EnableVisualStyles();
            Application.Run(new CAMainForm());
        }
    }
}
