/// <summary>
/// Eight values numbered zero through seven, with None first and Numb last.
/// </summary>
internal enum Priority
{
	None,
	One,
	Many,
	Normal,
	High,
	Alph,
	Char,
	Numb
}
