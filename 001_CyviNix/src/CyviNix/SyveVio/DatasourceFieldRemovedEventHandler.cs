namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldRemovedEventHandler(DataSource datasource, MetadataField field);

}
