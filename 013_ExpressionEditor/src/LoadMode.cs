#pragma warning disable 1591

/// <summary>
/// Character class; Word is first, so it is the default value.
/// </summary>
internal enum LoadMode
{
	Word,
	Whitespace,
	Other
}
