namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle FOR UPDATE wait modes.
	/// </summary>
	public enum OracleSQLForUpdateWaitMode
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		Default,
		/// <summary>
		/// NOWAIT.
		/// </summary>
		NoWait,
		/// <summary>
		/// WAIT.
		/// </summary>
		Wait
	}
}
