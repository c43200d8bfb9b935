using System.Collections;

internal class ItemListFactory : System.Collections.ArrayList
{
	internal ItemList2 CreateList()
	{
		ItemList2 returnValue = default(ItemList2);
		returnValue = new ItemList2();
		return returnValue;
	}

	internal void ResetList(ItemList2 obj)
	{
		// Releases every node in the list through ItemList2.Clear.
		obj.Clear();
	}
}
