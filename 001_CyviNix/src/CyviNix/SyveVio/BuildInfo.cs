namespace CyviNix.SyveVio
{
    internal static class BuildInfo
    {
        /// <summary>
        /// Four dotted parts, so System.Version can parse it.
        /// </summary>
        internal static string VersionStr = "1.16.0.339";
        /// <summary>
        /// Digits only, not a DateTime; parse before any date arithmetic.
        /// </summary>
        internal static string BuildDate = "129685014065180705";
        /// <summary>
        /// Query string added to the product links: the version of this build.
        /// </summary>
        internal static string UrlParameters = "?version=" + VersionStr;
    }
}
