namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetMetadataTreeToolTipTextEventHandler(QueryBuilder sender, MetadataObject metadataObject, ref string tooltipText);
}
