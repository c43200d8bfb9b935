namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies the columns of the query column list a setting applies to (custom expression builder, direct editing).
	/// </summary>
	public enum AffectedColumns
	{
		/// <summary>
		/// The custom expression builder is never called in the criteria list control
		/// </summary>
		None,

		/// <summary>
		/// The custom expression builder is always called in the Expression column in the criteria list control
		/// </summary>
		ExpressionColumn,

		/// <summary>
		/// The custom expression builder is always called in the Criteria columns (1-5) in the criteria list control
		/// </summary>
		ConditionColumns,

		/// <summary>
		/// The custom expression builder is always called in any column (Expression and/or Criteria) in the criteria list control
		/// </summary>
		AllColumns
	}
}
