#pragma warning disable 1591

/// <summary>
/// Layout state of a line; Added is first, so a new line is not yet Measured.
/// </summary>
internal enum Placement
{
	Added,
	Changed,
	Removed,
	Measured
}
