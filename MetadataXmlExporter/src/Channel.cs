/// <summary>
/// Six values with no explicit numbers, so Spaces is zero and BreakAll five.
/// </summary>
internal enum Channel
{
	Spaces,
	Wrapped,
	Indented,
	Expanded,
	BreakTopLevel,
	BreakAll
}
