#pragma warning disable 1591

/// <summary>
/// Tab of the find and replace dialog, equal to the tab index; Find is 0, so it is the default value.
/// </summary>
internal enum SortDirection
{
	Find = 0x0,
	Replace = 0x1
}
