/*
 * Holds Node objects in an ArrayList, calling Enter on each node added through AddItem or
 * InsertItem and Leave when it leaves through RemoveAndRelease or Clear. The Raw methods skip both
 * calls, so AssignFrom moves a source's nodes here with neither call.
 */
using System;
using System.Collections;

internal class ItemList2 : System.Collections.ArrayList
{
	private Node Item(int i)
	{
		return (Node) this[i];
	}
	
	private void Item(int i, Node node)
	{
		this[i] = node;
	}

	protected int AddRaw(Node node)
	{
		return base.Add(node);
	}

	protected void InsertRaw(int index, Node node)
	{
		base.Insert(index, node);
	}

	protected void RemoveRaw(int index)
	{
		base.RemoveAt(index);
	}

	protected void ClearRaw()
	{
		base.Clear();
	}

	internal int AddItem(Node node)
	{
		node.Enter();
		return base.Add(node);
	}

	internal void InsertItem(int index, Node node)
	{
		node.Enter();
		base.Insert(index, node);
	}

	internal void RemoveAndRelease(int i)
	{
		Node node = (Node) this[i];

		base.RemoveAt(i);
		node.Leave();
	}

	public override void Clear()
	{
		// Walks backward, nulling each slot before its Leave and skipping slots that are already
		// null.
		for (int i = Count - 1; i >= 0; i--)
		{
			Node node = (Node) this[i];
			this[i] = null;
			if (node != null)
			{
				node.Leave();
			}
		}
		base.Clear();
	}

	internal void AppendItems(ItemList2 source)
	{
		int i = 0;
		
		// Capacity grows once to the combined count, and null source entries are not appended.
		if (Capacity < source.Count + Count)
		{
			Capacity = source.Count + Count;
		}
		for (i = 0; i <= source.Count - 1; i++)
		{
			if (source[i] != null)
			{
				AddItem((Node) source[i]);
			}
		}
	}

	internal void CopyItemsFrom(ItemList2 source)
	{
		int i = 0;
		
		while (this.Count > 0)
		{
			this.Clear();
		}
		if (Capacity < source.Count)
		{
			Capacity = source.Count;
		}
		for (i = 0; i <= source.Count - 1; i++)
		{
			AddItem((Node) source[i]);
		}
	}

	internal void AssignFrom(ItemList2 source)
	{
		int i = 0;
		int j = 0;
		
		while (this.Count > 0)
		{
			this.Clear();
		}
		for (i = 0; i <= source.Count - 1; i++)
		{
			// Null placeholders make the indexer assignments below valid; copied nodes get no
			// Enter, and ClearRaw empties the source without Leave.
			this.Add(null);
		}
		for (j = 0; j <= source.Count - 1; j++)
		{
			this[j] = source[j];
		}
		source.ClearRaw();
	}
}
