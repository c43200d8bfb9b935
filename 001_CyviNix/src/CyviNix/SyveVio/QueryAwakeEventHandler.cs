namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void QueryAwakeEventHandler(object sender, ref bool abort);
}
