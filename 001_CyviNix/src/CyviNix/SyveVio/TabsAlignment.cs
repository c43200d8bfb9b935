namespace CyviNix.SyveVio
{
	/// <summary>
	/// Alignment of tabs.
	/// </summary>
	public enum TabsAlignment
	{
		/// <summary>
		/// Left aligned.
		/// </summary>
		Left,
		/// <summary>
		/// Right aligned.
		/// </summary>
		Right
	}
}
