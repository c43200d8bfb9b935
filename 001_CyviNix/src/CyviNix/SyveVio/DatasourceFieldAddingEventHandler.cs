namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldAddingEventHandler(DataSource datasource, MetadataField field, ref bool abort);
}
