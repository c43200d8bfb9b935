#pragma warning disable 1591

/// <summary>
/// Width leaves out only a trailing Symbol (the line break), so reordering these values does not change that check.
/// The highlighter names kinds by what it found (normal, comment, stringType text; keyword is the line end it keeps
/// in LineBreakText), layout and painting by how they are measured.
/// </summary>
internal enum TokenKind
{
	Text,
	Space,
	Tab,
	LineBreak,
	Symbol = LineBreak,
	normal = Text,
	comment = Text,
	stringType = Text,
	keyword = LineBreak
}
