namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle sub-query restriction clauses.
	/// </summary>
	public enum OracleSQLSubQueryRestrictionType
	{
		/// <summary>
		/// WITH READ ONLY.
		/// </summary>
		WithReadOnly,
		/// <summary>
		/// WITH CHECK OPTION.
		/// </summary>
		WithCheckOption
	}
}
