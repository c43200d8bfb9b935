#pragma warning disable 1591

/// <summary>
/// Top is first, so it is the default value.
/// </summary>
internal enum Placement
{
	Top,
	Bottom,
	Left,
	Right
}
