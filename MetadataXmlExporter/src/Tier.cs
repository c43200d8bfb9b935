/// <summary>
/// Five values numbered zero to four, with Text first and Pop last.
/// </summary>
internal enum Tier
{
	Text,
	Indent,
	Break,
	Push,
	Pop
}
