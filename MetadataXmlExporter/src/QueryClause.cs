/// <summary>
/// Three values, with NoClause as the zero default, then Where and Having.
/// </summary>
internal enum QueryClause
{
	NoClause,
	Where,
	Having
}
