namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldAddedEventHandler(DataSource datasource, MetadataField field, QueryColumnListItem queryColumnListItem);

}
