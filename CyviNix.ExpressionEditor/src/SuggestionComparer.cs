/*
 * Orders suggestion items by ordinal comparison of Text. When the constructor gets true, metadata
 * objects sort ahead of all other items, and items within either group fall back to Text order.
 */
using System.Collections.Generic;

using CyviNix.ExpressionEditor;

#region SuggestionComparer

internal class SuggestionComparer : IComparer<SuggestionItem>
{
	private readonly bool _byLength;

	public SuggestionComparer()
	{
		_byLength = false;
	}

	public SuggestionComparer(bool byLength)
	{
		_byLength = byLength;
	}

	#region IComparer<SuggestionItem> Members

	public int Compare(SuggestionItem x, SuggestionItem y)
	{
		int result = 0;

		if (_byLength)
		{
			if (x.ObjectType == SuggestionObjectType.MetadataObject && y.ObjectType == SuggestionObjectType.MetadataObject)
			{
				result = 0;
			}
			else
			if (x.ObjectType == SuggestionObjectType.MetadataObject)
			{
				return -1;
			}
			else
			if (y.ObjectType == SuggestionObjectType.MetadataObject)
			{
				return 1;
			}
		}

		if (result == 0)
			result = string.CompareOrdinal(x.Text, y.Text);

		return result;
	}

	#endregion
}

#endregion
