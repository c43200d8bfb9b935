/*
 * Holds one static dictionary that maps string keys to integer indexes.
 */
using System.Collections.Generic;

#pragma warning disable 1591

internal class KeywordRegistry
{
	internal static Dictionary<string, int> KeywordIndexes;

}
