namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates server versions supported by SQLSyntaxProvider.
	/// </summary>
	public enum MSAccessServerVersion
	{
		/// <summary>
		/// Microsoft Jet 3 database engine.
		/// </summary>
		MSJET3,

		/// <summary>
		/// Microsoft Jet 4 database engine.
		/// </summary>
		MSJET4,
	}
}
