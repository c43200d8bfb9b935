namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies where new lines are inserted in formatted conditions.
	/// </summary>
	public enum SQLBuilderConditionFormatNL
	{
		/// <summary>
		/// No new lines.
		/// </summary>
		None,
		/// <summary>
		/// Before topmost OR operators.
		/// </summary>
		TopmostOr,
		/// <summary>
		/// Before topmost logical operators.
		/// </summary>
		TopmostLogical,
		/// <summary>
		/// Before all logical operators.
		/// </summary>
		AllLogical
	}
}
