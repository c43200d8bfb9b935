/// <summary>
/// Five values numbered zero to four, running from None to Double.
/// </summary>
internal enum Shift
{
	None,
	Default,
	Always,
	Single,
	Double
}
