namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle MODEL clause rule update options.
	/// </summary>
	public enum OracleSQLModelUpdateType
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		None,
		/// <summary>
		/// UPDATE.
		/// </summary>
		Update,
		/// <summary>
		/// UPSERT.
		/// </summary>
		Upsert,
		/// <summary>
		/// UPSERT ALL.
		/// </summary>
		UpsertAll
	}
}
