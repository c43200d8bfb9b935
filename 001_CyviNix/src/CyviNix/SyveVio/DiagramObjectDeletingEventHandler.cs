namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DiagramObjectDeletingEventHandler(UnionSubQuery query, DataSource datasource,ref bool abort);

}
