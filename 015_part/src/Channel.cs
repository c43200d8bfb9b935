/// <summary>
/// Four channels, valued 0 through 3 in declaration order.
/// </summary>
internal enum Channel
{
	Primary,
	Secondary,
	Tertiary,
	Quaternary
}
