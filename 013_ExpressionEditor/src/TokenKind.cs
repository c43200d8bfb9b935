#pragma warning disable 1591

/// <summary>
/// Width leaves out only a trailing Symbol, so reordering these values does not change that check.
/// </summary>
internal enum TokenKind
{
	Space,
	Keyword,
	Identifier,
	Symbol
}
