// Stand-in for Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters: the application's settings
// that the data layer reads (table schema prefix, debug switch). The host sets them at start.
namespace Raltetec.Tools.UtilityLib.ApplicationContext
{
    public static class AppParameters
    {
        /// <summary>Prefix put before every table name: "" or "OWNER." with the trailing dot.</summary>
        public static string Schema { get; set; } = "";

        public static bool IsDebug { get; set; }
    }
}
