namespace CyviNix.SyveVio.Localization
{
	/// <summary>
	/// Keys under which the menu texts of the data source controls are looked up in the language files
	/// (Localizer.GetString(key, default text)).
	/// </summary>
	public static class TextLocalizer
	{
		public const string strEdit = "strEdit";
		public const string strRemove = "strRemove";
		public const string strExpand = "strExpand";
		public const string strCollapse = "strCollapse";
		public const string strCheckAll = "strCheckAll";
		public const string strUncheckAll = "strUncheckAll";
		public const string strDeleteCTE = "strDeleteCTE";
		public const string strStrAftofitHeight = "strStrAftofitHeight";
		public const string strLinkedObjects = "strLinkedObjects";
		public const string strNoLinkedObjects = "strNoLinkedObjects";
		public const string strSwitchToDerivedTable = "strSwitchToDerivedTable";
		// shown as the menu item while the linked objects are being loaded
		public const string strLoadingObjects = "Loading objects...";
	}
}
