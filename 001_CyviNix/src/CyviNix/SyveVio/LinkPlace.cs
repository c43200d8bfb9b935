namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies the place where a Link is shown.
	/// </summary>
	public enum LinkPlace
	{
		/// <summary>
		/// In FROM clause.
		/// </summary>
		From,
		/// <summary>
		/// In WHERE clause.
		/// </summary>
		Where
	}
}
