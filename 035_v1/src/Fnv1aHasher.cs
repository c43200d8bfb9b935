using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal sealed class Fnv1aHasher
{
	internal static uint ComputeHash(string rtcTitle)
	{
		uint num = default(uint);
		if (rtcTitle != null)
		{
			num = 2166136261U;
			for (int i = 0; i < rtcTitle.Length; i++)
			{
				num = (((uint)rtcTitle[i] ^ num) * 16777619U);
			}
		}
		return num;
	}
}
