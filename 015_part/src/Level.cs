/// <summary>
/// Severity levels ordered Minor &lt; Major &lt; Critical by underlying value.
/// </summary>
internal enum Level
{
	Minor,
	Major,
	Critical
}
