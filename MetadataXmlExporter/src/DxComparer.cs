/*
 * Sorts ClauseList2 items through the first item's context comparison.
 */
using System.Collections;

internal class DxComparer : IComparer
{
	int IComparer.Compare(object x, object y)
	{
		ClauseList2 e = (ClauseList2)x;
		// Both arguments must be ClauseList2, or the casts throw.
		return ((TreeNode2)e).Context.CompareItemLists(e, (ClauseList2)y);
	}
}
