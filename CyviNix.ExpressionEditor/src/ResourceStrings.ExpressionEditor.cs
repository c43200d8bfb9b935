/// <summary>
/// The names under which the expression editor reads its hidden strings (013: ReadString, CyviNix.ExpressionEditor: GetString);
/// both go to the one decoder of ResourceStrings.cs.
/// </summary>
internal sealed partial class ResourceStrings
{
	public static string ReadString(string text, int seed)
	{
		return GetInternedString(text, seed);
	}

	public static string GetString(string text, int seed)
	{
		return GetInternedString(text, seed);
	}
}
