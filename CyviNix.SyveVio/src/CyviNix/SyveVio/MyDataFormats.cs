namespace CyviNix.SyveVio
{
	/// <summary>
	/// Drag-and-drop formats of the union buttons. A union button drags itself, so the format is the
	/// full name of its class: UnionButton by default, DevExpressUnionButton from the DevExpress factory.
	/// </summary>
	internal static class MyDataFormats
	{
		public static readonly string UnionButton = typeof(UnionButton).FullName;
		public const string Query = "CyviNix.SyveVio.DevExpressUnionButton";
	}
}
