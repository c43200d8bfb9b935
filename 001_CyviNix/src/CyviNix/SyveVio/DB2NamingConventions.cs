namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates the object naming conventions of DB2.
	/// </summary>
	public enum DB2NamingConventions
	{
		/// <summary>
		/// SQL naming convention.
		/// </summary>
		SQL,
		/// <summary>
		/// System naming convention.
		/// </summary>
		System
	}
}
