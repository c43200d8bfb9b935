internal enum Phase
{
	Start,
	Running,
	Stop
}
