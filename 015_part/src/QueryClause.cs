/// <summary>
/// Clause selector, where None is zero and therefore the default.
/// </summary>
internal enum QueryClause
{
	None,
	Where,
	Having
}
