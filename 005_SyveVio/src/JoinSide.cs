internal enum JoinSide
{
	Left,
	Right,
	Both
}
