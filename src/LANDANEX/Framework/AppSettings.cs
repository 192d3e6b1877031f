using System;
using System.Configuration;
using Raltetec.Tools.DAC;
using Raltetec.Tools.UtilityLib.ApplicationContext;

namespace LANDANEX.Framework.ApplicationContext
{
    /// <summary>Reads the program's settings (App.config) into the module: connection, schema, user and app type.</summary>
    public static class AppSettings
    {
        /// <param name="configFile">the .config file; by default the running program's</param>
        public static void Load(string configFile = null)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = configFile ?? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            DBAccess.ConnectionString = config.ConnectionStrings.ConnectionStrings["LANDANEX"].ConnectionString;
            AppParameters.Schema = config.AppSettings.Settings["Schema"].Value;
            BusinessParameters.UserID = int.Parse(config.AppSettings.Settings["UserID"].Value);
            BusinessParameters.AppType = (AppTypes)Enum.Parse(typeof(AppTypes), config.AppSettings.Settings["AppType"].Value);
        }
    }
}
