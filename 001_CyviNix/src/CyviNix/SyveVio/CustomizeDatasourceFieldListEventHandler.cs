namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CustomizeDatasourceFieldListEventHandler(DataSource datasource, MetadataList fieldList);


}
