/// <summary>
/// Three values, with Primary as zero, Secondary as one and Fallback as two.
/// </summary>
internal enum Route
{
	Primary,
	Secondary,
	Fallback
}
