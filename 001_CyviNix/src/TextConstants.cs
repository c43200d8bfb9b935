/*
 * Holds three text values that the static constructor sets once, before the class is first used;
 * the fields stay writable afterward.
 */
using System.Runtime;
namespace CyviNix.SyveVio
{

internal static class TextConstants
{
	internal static string PrimaryText;
	internal static string SecondaryText;
	internal static string TertiaryText;

	static TextConstants()
	{
		PrimaryText = "password";
		SecondaryText = "Values";
		TertiaryText = "You must login to the database to browse database objects";
	}
}
}
