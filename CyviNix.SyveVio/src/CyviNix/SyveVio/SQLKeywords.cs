namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQL keywords the object model writes.
	/// </summary>
	public static class SQLKeywords
	{
		public const string Select = "SELECT";
		public const string KW_SELECT = Select;
		public const string Union = "UNION";
		public const string All = "ALL";
		public const string Or = "OR";
	}
}
