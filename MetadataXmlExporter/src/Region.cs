/// <summary>
/// Five values, with None as zero and Full as four.
/// </summary>
internal enum Region
{
	None,
	Default,
	Short,
	Partial,
	Full
}
