namespace CyviNix.SyveVio
{
	/// <summary>
	/// GROUP BY extension type.
	/// </summary>
	public enum SQLGroupByType
	{
		/// <summary>
		/// Plain GROUP BY.
		/// </summary>
		None,
		/// <summary>
		/// CUBE.
		/// </summary>
		Cube,
		/// <summary>
		/// ROLLUP.
		/// </summary>
		Rollup
	}
}
