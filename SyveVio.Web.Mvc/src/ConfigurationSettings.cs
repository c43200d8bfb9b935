/// <summary>
/// Declares constant setting names, each prefixed AQB, for HTML, callback and resource compression,
/// resource merging, the themes assembly, the theme and style sheet theme, custom theme assemblies,
/// a callback error redirect URL and a resources physical path. Code refers to these constants
/// instead of repeating the literal names. ResourcesPhysicalPath is the one member that holds a
/// path value rather than a setting name.
/// </summary>
public static class ConfigurationSettings
{
    #region Constants
    public const string EnableHtmlCompressionKey = "AQBEnableHtmlCompression";
    public const string EnableCallbackCompressionKey = "AQBEnableCallbackCompression";
    public const string EnableResourceCompressionKey = "AQBEnableResourceCompression";
    public const string EnableResourceMergingKey = "AQBEnableResourceMerging";
    public const string EnableThemesAssemblyKey = "AQBEnableThemesAssembly";
    public const string StyleSheetThemeKey = "AQBStyleSheetTheme";
    public const string ThemeKey = "AQBTheme";
    public const string CustomThemeAssembliesKey = "AQBCustomThemeAssemblies";
    public const string ErrorPageUrlKey = "AQBCallbackErrorRedirectUrl";
    public const string ResourcesPhysicalPathKey = "AQBResourcesPhysicalPath";
    public const string ResourcesPhysicalPath = "";
    #endregion
}
