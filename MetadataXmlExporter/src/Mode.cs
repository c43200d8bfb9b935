/// <summary>
/// Two values, with Ascending as zero and Descending as one.
/// </summary>
internal enum Mode
{
	Ascending,
	Descending
}
