namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CustomizeDatasourceCaptionEventHandler(DataSource datasource, ref string caption);

}
