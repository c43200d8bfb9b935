/// <summary>
/// Mutable value holding major, minor and build numbers, all zero by default.
/// </summary>
internal struct Version
{
	internal int Major;

	internal int Minor;

	internal int Build;
}
