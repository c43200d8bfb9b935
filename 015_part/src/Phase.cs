/// <summary>
/// Lifecycle phases ordered Initial, Running, Done, valued 0 to 2.
/// </summary>
internal enum Phase
{
	Initial,
	Running,
	Done
}
