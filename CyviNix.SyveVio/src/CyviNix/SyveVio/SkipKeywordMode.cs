namespace CyviNix.SyveVio
{
    /// <summary>
    /// Controls whether an optional keyword is written into the generated SQL.
    /// </summary>
    public enum SkipKeywordMode
    {
        /// <summary>
        /// Keyword should be omitted.
        /// </summary>
        DontCare,
        
        /// <summary>
        /// Keyword could be omitted (depending on data source availability).
        /// </summary>
        SkipIfPossible,
        
        /// <summary>
        /// Keyword shouldn't be omitted.
        /// </summary>
        PrintAlways
    }
}
