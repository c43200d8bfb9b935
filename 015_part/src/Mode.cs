/// <summary>
/// Three-state switch, where Off is zero and therefore the default.
/// </summary>
internal enum Mode
{
	Off,
	On,
	Auto
}
