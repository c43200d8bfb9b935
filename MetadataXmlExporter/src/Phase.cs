/// <summary>
/// Two values, with All as zero and Distinct as one.
/// </summary>
internal enum Phase
{
	All,
	Distinct
}
