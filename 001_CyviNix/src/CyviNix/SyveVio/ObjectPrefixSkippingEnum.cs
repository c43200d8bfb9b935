namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies which object name prefixes are skipped.
	/// </summary>
	public enum ObjectPrefixSkippingEnum
	{
		/// <summary>
		/// All prefixes are skipped.
		/// </summary>
		SkipAll,
		/// <summary>
		/// Only the database prefix is skipped.
		/// </summary>
		SkipDatabase,
		/// <summary>
		/// No prefix is skipped.
		/// </summary>
		SkipNothing
	}
}
