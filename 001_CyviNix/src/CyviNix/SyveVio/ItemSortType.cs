namespace CyviNix.SyveVio
{
	/// <summary>
	/// Item sort type
	/// </summary>
	public enum ItemSortType
	{
		/// <summary>
		/// Not sorted
		/// </summary>
		None,
		/// <summary>
		/// Sorted ascending
		/// </summary>
		Asc,
		/// <summary>
		/// Sorted descending
		/// </summary>
		Desc
	}

} // namespace CyviNix.SyveVio
