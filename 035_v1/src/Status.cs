internal enum Status
{
	Idle,
	Active,
	Done
}
