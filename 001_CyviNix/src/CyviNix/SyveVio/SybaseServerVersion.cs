namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Sybase server kinds.
	/// </summary>
	public enum SybaseServerVersion
	{
		/// <summary>
		/// Sybase Adaptive Server Anywhere.
		/// </summary>
		SybaseASA,
		/// <summary>
		/// Sybase Adaptive Server Enterprise.
		/// </summary>
		SybaseASE
	}
}
