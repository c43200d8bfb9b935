namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldAddingEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, DataSource datasource, MetadataField field, ref bool abort);
}
