namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void SqlNotificationDelegate(object sender, SqlNotificationArgs args);
}
