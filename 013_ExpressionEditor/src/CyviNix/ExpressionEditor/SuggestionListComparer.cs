/*
 * Orders suggestion objects by their Prefix with culture-sensitive string.Compare, so lists sorted
 * with it can be binary-searched by prefix.
 */
using System.Collections.Generic;

namespace CyviNix.ExpressionEditor
{
	internal class SuggestionListComparer : System.Collections.Generic.IComparer<SuggestionObject>
	{
		#region IComparer<SuggestionObject> Members

		public int Compare(SuggestionObject x, SuggestionObject y)
		{
			return string.Compare(x.Prefix, y.Prefix);
		}

		#endregion
	}
}
