#pragma warning disable 1591

/// <summary>
/// Read is first, so it is the default value.
/// </summary>
internal enum LoadMode
{
	Read,
	Write,
	Append
}
