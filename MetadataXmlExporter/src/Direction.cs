/// <summary>
/// Two values, with Input as zero and Output as one.
/// </summary>
internal enum Direction
{
	Input,
	Output
}
