#pragma warning disable 1591

/// <summary>
/// Border style of the font picker; None is 0, so it is the default value.
/// </summary>
internal enum PaletteIndex
{
	None,
	FixedSingle,
	FixedSingle3D,
	FixedDouble,
	Fixed3D,
	RaisedOuter,
	SunkenOuter,
	WindowFrame
}
