namespace CyviNix.SyveVio
{
	using System;

	/// <summary>
	/// Identifies groups of query builder properties.
	/// </summary>
	[Flags]
	public enum QueryBuilderProperties
	{
		/// <summary>
		/// Non-visual properties.
		/// </summary>
		NonVisual = 0x01,
		/// <summary>
		/// Visual properties.
		/// </summary>
		Visual = 0x02,
		/// <summary>
		/// SQL builder properties.
		/// </summary>
		SqlBuilder = 0x04
	}
}
