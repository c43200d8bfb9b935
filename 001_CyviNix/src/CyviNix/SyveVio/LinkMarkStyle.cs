namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies the style for the links' flags that represent LinkSideType.Outer
	/// </summary>
	public enum LinkMarkStyle
	{
		/// <summary>
		/// Access link mark style
		/// </summary>
		Access,
		/// <summary>
		/// Enterprise manager link mark style
		/// </summary>
		EnterpriseManager
	}
}
