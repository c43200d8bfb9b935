namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldRemovedEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, DataSource datasource, MetadataField field);

}
