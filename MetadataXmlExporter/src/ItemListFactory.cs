/*
 * Creates empty ItemList2 lists and resets one through its Clear.
 */
using System.Collections;

internal class ItemListFactory : System.Collections.ArrayList
{
	internal ItemList2 CreateList()
	{
		return new ItemList2();
	}

	internal void ResetList(ItemList2 list)
	{
		list.Clear();
	}
}
