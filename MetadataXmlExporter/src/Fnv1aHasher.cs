/*
 * Hashes a string with 32-bit FNV-1a, and a null string yields zero.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal sealed class Fnv1aHasher
{
	internal static uint ComputeHash(string text)
	{
		uint hash = default(uint);
		if (text != null)
		{
			hash = 2166136261U;
			for (int i = 0; i < text.Length; i++)
			{
				// Each UTF-16 code unit is XORed in and then multiplied, and uint overflow wraps.
				hash = (((uint)text[i] ^ hash) * 16777619U);
			}
		}
		return hash;
	}
}
