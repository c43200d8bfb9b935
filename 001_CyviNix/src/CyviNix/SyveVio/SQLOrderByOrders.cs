namespace CyviNix.SyveVio
{
	/// <summary>
	/// ORDER BY direction.
	/// </summary>
	public enum SQLOrderByOrders
	{
		/// <summary>
		/// Ascending.
		/// </summary>
		Asc,
		/// <summary>
		/// Descending.
		/// </summary>
		Desc
	}
}
