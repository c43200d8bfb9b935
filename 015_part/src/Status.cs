/// <summary>
/// Two states, where Active is zero and therefore the default.
/// </summary>
internal enum Status
{
	Active,
	Inactive
}
