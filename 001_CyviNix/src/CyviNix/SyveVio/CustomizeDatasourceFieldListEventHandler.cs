namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CustomizeDatasourceFieldListEventHandler(QueryBuilder queryBuilder, DataSource datasource, MetadataFieldList fieldList);


}
