namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates MySQL locking clauses of a SELECT statement.
	/// </summary>
	public enum MySQLSubQueryLockMode
	{
		/// <summary>
		/// No locking clause.
		/// </summary>
		None,
		/// <summary>
		/// FOR UPDATE.
		/// </summary>
		ForUpdate,
		/// <summary>
		/// LOCK IN SHARE MODE.
		/// </summary>
		LockInShare
	}
}
