namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldRemovingEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, DataSource datasource, MetadataField field, ref bool abort);

}
