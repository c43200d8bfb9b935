namespace CyviNix.SyveVio
{
    /// <summary>
    /// Entry point called as StringLookup.GetInternedString/GetString for hidden strings; it is the
    /// same decoder as ResourceStrings.GetInternedString (same scheme, same missing key).
    /// </summary>
    internal static class StringLookup
    {
        public static string GetInternedString(string text, int seed)
        {
            return ResourceStrings.GetInternedString(text, seed);
        }

        public static string GetString(string text, int seed)
        {
            return ResourceStrings.GetInternedString(text, seed);
        }
    }
}
