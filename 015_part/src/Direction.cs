/// <summary>
/// Three positions, Start, Middle and End, valued 0 to 2 in order.
/// </summary>
internal enum Direction
{
	Start,
	Middle,
	End
}
