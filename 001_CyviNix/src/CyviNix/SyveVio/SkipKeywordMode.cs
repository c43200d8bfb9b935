namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies whether an optional keyword is printed.
	/// </summary>
	public enum SkipKeywordMode
	{
		/// <summary>
		/// No preference.
		/// </summary>
		DontCare,
		/// <summary>
		/// Skip the keyword if possible.
		/// </summary>
		SkipIfPossible,
		/// <summary>
		/// Always print the keyword.
		/// </summary>
		PrintAlways
	}
}
