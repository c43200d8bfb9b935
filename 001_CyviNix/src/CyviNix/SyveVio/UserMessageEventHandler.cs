namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void UserMessageEventHandler(QueryBuilder sender, UserMessageEventArgs eventArgs);
}
