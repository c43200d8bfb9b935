/*
 * Pairs a KeyLocation source with an integer offset in one value type.
 */
using System.Net.NetworkInformation;

internal struct LookupEntry
{
	public KeyLocation Source;
	public int Offset;
}
