namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies the cardinality of a join.
	/// </summary>
	public enum LinkCardinality
	{
		/// <summary>
		/// Cardinality is not defined.
		/// </summary>
		Unknown,
		/// <summary>
		/// Parent table / primary key.
		/// </summary>
		One,
		/// <summary>
		/// Child table.
		/// </summary>
		Many
	}
}
