/// <summary>
/// Two values, with First as zero and Last as one.
/// </summary>
internal enum Level
{
	First,
	Last
}
