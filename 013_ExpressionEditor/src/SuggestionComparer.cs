/*
 * Orders suggestions by ordinal, case-sensitive comparison of Name, the order the catalog's sorted
 * lists and binary searches rely on; the metadata-first variant groups results by kind before
 * name.
 */
using System;
using System.Collections.Generic;
using CyviNix.ExpressionEditor;

#region Suggestion comparer

class SuggestionComparer : IComparer<Suggestion>
{
	readonly bool _metadataFirst = false;
	
	public SuggestionComparer()
	{
		_metadataFirst = false;
	}
	
	public SuggestionComparer(bool metadataFirst)
	{
		_metadataFirst = metadataFirst;
	}
	
	#region IComparer<Suggestion> Members

	/// <summary>
	///		Sorting of objects
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <returns></returns>
	public int Compare(Suggestion x, Suggestion y)
	{
		int returnResult = 0;
		// With metadataFirst, any metadata object sorts before every other kind, and names decide
		// only within the same group.
		if (this._metadataFirst)
		{
			switch (x.ObjectType)
			{
				case SuggestionObjectType.MetadataObject:
					if (y.ObjectType == SuggestionObjectType.MetadataObject)
					{
						break;
					}
					return -1;

				default:
					if (!(x.ObjectType != SuggestionObjectType.MetadataObject && y.ObjectType == SuggestionObjectType.MetadataObject))
					{
						break;
					}
					return 1;
			}
		}

		returnResult = String.CompareOrdinal(x.Name, y.Name);

		return returnResult;
	}

	#endregion
}

#endregion
