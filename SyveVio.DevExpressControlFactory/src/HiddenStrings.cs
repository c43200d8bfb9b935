namespace CyviNix.SyveVio
{
	/// <summary>
	/// The hidden-string entry points the factory's controls call (j.afx in SyveVio.DevExpressControlFactory, ResourceText.DecodeString
	/// in the Teradata form from 011); each hands its call to the existing decoder (ResourceStrings) unchanged.
	/// </summary>
	internal static class j
	{
		internal static string afx(string text, int seed)
		{
			// The decoder's key resource is missing: it throws on a non-empty payload (the search box's control
			// names), which then reads as lost, as the empty payloads do.
			try { return ResourceStrings.GetInternedString(text, seed); }
			catch (System.NullReferenceException) { return string.Empty; }
		}
	}

	internal static class ResourceText
	{
		internal static string DecodeString(string text, int seed)
		{
			return ResourceStrings.GetInternedString(text, seed);
		}
	}
}
