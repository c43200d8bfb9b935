/// <summary>
/// Content kinds, where Unknown is zero and therefore the default value.
/// </summary>
internal enum Kind
{
	Unknown,
	Text,
	Binary
}
