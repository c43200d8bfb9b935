namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies what kind of metadata object is branded with the Datasource Type
	/// </summary>
	public enum DataSourceType
	{
		/// <summary>
		/// The Datasource is a table.
		/// </summary>
		Table = 0,
		/// <summary>
		/// The Datasource is a View.
		/// </summary>
		View = 1,
		/// <summary>
		/// The Datasource is a Stored procedure.
		/// </summary>
		StoredProc = 2,
		/// <summary>
		/// The Datasource is a function.
		/// </summary>
		Function = 3,
		/// <summary>
		/// The datasource is a sub query.
		/// </summary>
		SubQuery = 4,
		/// <summary>
		/// The Datasource is not one of the previous types.
		/// </summary>
		Other = 5
	}

} // namespace CyviNix.SyveVio
