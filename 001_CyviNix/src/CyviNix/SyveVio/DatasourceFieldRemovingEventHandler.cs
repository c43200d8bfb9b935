namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DatasourceFieldRemovingEventHandler(DataSource datasource, MetadataField field, ref bool abort);

}
