namespace CyviNix.SyveVio
{
/// <summary>
/// The KeywordScanner class overrides the base scanner implementation
/// that we generically provide.
/// </summary>
internal partial class KeywordScanner : CyviNix.SyveVio.BaseScanner {
    /// <summary>
    /// Returns the shared keyword array itself, so callers must not modify it.
    /// </summary>
    public override string[] GetKeywords() {
        return keywords;
    }
}
}
