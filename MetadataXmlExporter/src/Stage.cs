/// <summary>
/// Three values, First, Second and Third, numbered zero to two.
/// </summary>
internal enum Stage
{
	First,
	Second,
	Third
}
