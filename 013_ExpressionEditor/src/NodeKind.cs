#pragma warning disable 1591

/// <summary>
/// Colour class of a token; Plain is first, so it is the default value.
/// </summary>
internal enum NodeKind
{
	Plain,
	Keyword,
	Type,
	Constant,
	Comment,
	String,
	UserSelectable,
	DoNotUserSelectable
}
