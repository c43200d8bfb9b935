namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetDiagramObjectWidthEventHandler(DataSource datasource, ref int width);
}
