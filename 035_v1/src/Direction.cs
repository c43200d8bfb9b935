internal enum Direction
{
	Forward,
	Backward,
	Up,
	Down
}
