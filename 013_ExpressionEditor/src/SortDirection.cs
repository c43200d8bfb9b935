#pragma warning disable 1591

/// <summary>
/// Ascending is 0, so it is the default value.
/// </summary>
internal enum SortDirection
{
	Ascending = 0x0,
	Descending = 0x1
}
