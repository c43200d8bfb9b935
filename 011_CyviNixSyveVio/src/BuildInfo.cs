/*
 * Holds the source branch and revision as static strings.
 */
namespace CyviNix.SyveVio
{
	static class BuildInfo
	{
		internal static string SourceBranch = "BOXFULLREDEFINED";
		internal static string SourceRevision = "15337";
	}
}
