/// <summary>
/// A typed list
/// </summary>
class TextNodeCollection : NodeCollection2
{
	public TextNodeCollection (DataSession context) : base (context)
	{
		itemType = typeof (ExtendableComponent);
	}

	#region Handles------------------------------------

	/// <summary>
	/// Gets or sets the text node at the given index.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("ChildText")]
	internal new TextNode2 this[int index] 
	{
		get { return (TextNode2)Items[index]; }
		set { Items[index] = value; }
	}

	/// <summary>
	/// Adds a text node to the end of the List.
	/// </summary>
	/// <param name="text">Text node to add.</param>
	internal int AddText (TextNode2 text)
	{
		return AddItem (text);
	}

	/// <summary>
	/// Removes a text node from the List and detaches it.
	/// </summary>
	/// <param name="text">Text node to remove.</param>
	/// <returns>Zero-based index the node had in the List (-1 = not found).</returns>
	internal int RemoveText (TextNode2 text)
	{
		return RemoveItem (text);
	}

	/// <summary>
	/// Removes a text node from the List.
	/// </summary>
	/// <param name="node">Text node to remove from the List.</param>
	/// <returns>The node that had been removed.</returns>
	public TextNode2 DetachText (TextNode2 node)
	{
		return(TextNode2)Detach (node);
	}

	/// <summary>
	/// Removes the text node at the specified index.
	/// </summary>
	/// <param name="index">Zero-based index of the node to remove.</param>
	/// <returns>The node that had been removed.</returns>
	internal TextNode2 TakeTextAt (int index)
	{
		return(TextNode2)TakeItemAt (index);
	}

	/// <summary>
	/// Inserts a text node at the specified index.
	/// </summary>
	/// <param name="index">Zero-based index of the new node.</param>
	/// <param name="text">Text node to insert.</param>
	internal void InsertText (int index, TextNode2 text)
	{
		InsertItem (index, text);
	}

	/// <summary>
	/// Gets the index of the first node whose text equals the value, ignoring case.
	/// </summary>
	/// <param name="value">Text to look for.</param>
	/// <returns>Zero-based index of the node in the List (-1 = not found).</returns>
	internal int IndexOfName (string value)
	{
		for (int i=0; i<Count; i++)
			if (string.Compare (value, this[i].Text, true) == 0)
				return i;
		
		return -1;
	}

	/// <summary>
	/// Gets the index of the first node that the session considers equal to the given node.
	/// </summary>
	/// <param name="node">Node to look for.</param>
	/// <returns>Zero-based index of the node in the List (-1 = not found).</returns>
	internal int IndexOfMatch (TextNode2 node)
	{
		for (int i=0; i<Count; i++)
			if (Context.CompareBaseNames (node, this[i]) == 0)
				return i;
		
		return -1;
	}
	#endregion
}
