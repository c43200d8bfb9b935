/// <summary>
/// Three values, with Added as zero, Removed as one and Deleted as two.
/// </summary>
internal enum Status
{
	Added,
	Removed,
	Deleted
}
