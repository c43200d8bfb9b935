/// <summary>
/// Priorities ordered Low &lt; Normal &lt; High by underlying value.
/// </summary>
internal enum Priority
{
	Low,
	Normal,
	High
}
