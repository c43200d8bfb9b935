/*
 * Two-state switch; Off is first, so it is the default value.
 */
#pragma warning disable 1591

internal enum Toggle
{
	Off,
	On
}
