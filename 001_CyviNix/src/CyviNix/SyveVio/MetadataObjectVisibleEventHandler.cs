namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void MetadataObjectVisibleEventHandler(MetadataContainer sender, MetadataObject metadataObject, ref bool visible);
}
