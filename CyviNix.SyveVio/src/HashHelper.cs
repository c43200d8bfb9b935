/*
 * Computes the 32-bit FNV-1a hash of a string's UTF-16 characters. Null returns 0, and an empty
 * string returns the offset basis.
 */
namespace CyviNix.SyveVio
{
internal sealed class HashHelper
{
	internal static uint ComputeHash(string text)
	{
		uint result = 0U;
		if (text != null)
		{
			int offsetBasis = -2128831035;
			result = (uint)offsetBasis;
			for (int i = 0; i < text.Length; i++)
			{
				result = (text[i] ^ result) * 16777619U;
			}
		}
		return result;
	}
}
}
