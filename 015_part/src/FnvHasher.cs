/// <summary>
/// 32-bit FNV-1a hash that XORs in each whole UTF-16 char. A null string gives 0, and an empty
/// string gives 2166136261.
/// </summary>
internal sealed class FnvHasher
{
	internal static uint ComputeFnvHash(string text)
	{
		uint hash = 0u;
		if (text != null)
		{
			hash = 2166136261u;
			for (int index = 0; index < text.Length; index++)
			{
				hash = (text[index] ^ hash) * 16777619u;
			}
		}
		return hash;
	}
}
