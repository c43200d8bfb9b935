/// <summary>
/// Three values, with Normal as zero, Upper as one and Lower as two.
/// </summary>
internal enum Variant
{
	Normal,
	Upper,
	Lower
}
