namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies the type of join between linked tables. 
	/// </summary>
	public enum LinkSideType
	{
		/// <summary>
		/// Equivalent to INNER JOIN syntax.
		/// </summary>
		Inner,
		/// <summary>
		/// Equivalent to OUTER JOIN syntax.
		/// </summary>
		Outer
	}
}
