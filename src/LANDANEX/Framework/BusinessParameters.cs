namespace LANDANEX.Framework.ApplicationContext
{
    /// <summary>Kinds of application the module runs in; an install application may not edit user classes.</summary>
    public enum AppTypes
    {
        BusinessApp = 0,
        InstallApp = 1
    }

    /// <summary>Who works and in which application: set at start from the settings.</summary>
    public static class BusinessParameters
    {
        public static int UserID { get; set; }

        public static AppTypes AppType { get; set; }
    }
}
