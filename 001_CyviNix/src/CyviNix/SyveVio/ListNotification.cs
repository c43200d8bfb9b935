namespace CyviNix.SyveVio
{
	/// <summary>
	/// List notification type
	/// </summary>
	public enum ListNotification
	{
		/// <summary>
		/// New item added to the list
		/// </summary>
		Added = 0,
		/// <summary>
		/// Item extracted from the list
		/// </summary>
		Extracted = 1,
		/// <summary>
		/// Item deleted from the list
		/// </summary>
		Deleted = 2
	}
}
