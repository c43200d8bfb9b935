namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void MetadataObjectEventHandler(MetadataContainer sender, MetadataObject metadataObject);
}
