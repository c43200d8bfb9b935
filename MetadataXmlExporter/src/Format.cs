/// <summary>
/// Nine values, from Default as zero through Pixels as eight.
/// </summary>
internal enum Format
{
	Default,
	Raw,
	Quoted,
	Plain,
	Compact,
	Auto,
	Always,
	Never,
	Pixels
}
