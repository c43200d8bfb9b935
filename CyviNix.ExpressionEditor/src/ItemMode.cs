#pragma warning disable 1591

/// <summary>
/// Frame style of the font picker; None (no frame) is first, so it is the default value.
/// </summary>
internal enum ItemMode
{
	None,
	Flat,
	Raised,
	Sunked,
	Etched,
	Bump,
	Dotted,
	Double
}
