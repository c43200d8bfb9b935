// The names 001's code calls the hidden-string decoder by: the same decoder (015_part/src/ResourceStrings.cs).
internal sealed partial class ResourceStrings
{
	public static string Decode(string text, int seed)
	{
		return GetInternedString(text, seed);
	}

	public static string Resolve(string text, int seed)
	{
		return GetInternedString(text, seed);
	}
}
