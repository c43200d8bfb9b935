namespace CyviNix.SyveVio
{
	/// <summary>
	/// The hidden-string entry point the factory's controls call; it hands each call to the
	/// existing decoder (ResourceStrings) unchanged.
	/// </summary>
	internal static class j
	{
		internal static string afx(string text, int seed)
		{
			return ResourceStrings.GetInternedString(text, seed);
		}
	}
}
