namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void FilterDatabaseObjectEventHandler(QueryBuilder sender, string objectName, ref bool visible);

}
