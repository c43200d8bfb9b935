namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies the columns in which the criteria list control should call custom expression builder.
	/// </summary>
	public enum CustomExpressionBuilderColumns
	{
		/// <summary>
		/// The custom expression builder is never called in the criteria list control
		/// </summary>
		Nowhere,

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
		Both
	}
}
