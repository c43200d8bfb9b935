namespace CyviNix.SyveVio
{
	/// <summary>
	/// Localization keys and default texts of the metadata panels.
	/// </summary>
	internal static class SR
	{
		public const string MD_Statistics = "MD_Statistics";
		public const string MD_StatisticsDefault = "Tables: {0}, Views: {1}, Procedures: {2}, Synonyms: {3}";
	}
}
