/*
 * Keeps an ordered list of child components and renders them in list order, optionally with a
 * separator, newlines or both between neighbours. Each Add or Insert helper either wraps a string
 * in one text node type or takes a ready node. It may also put a single LeveledExtender break item
 * in front, and the overloads without a break count use 2. Chaining methods return the collection
 * so calls can be strung together. CopyFrom clones items into this collection's session, and
 * InjectExtenders wraps BlockNode items in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// A typed list
/// </summary>
class NodeCollection2 : ExtendableComponent
{
	/// <summary>
	/// Item type chosen by subclasses; TextNodeCollection sets it to ExtendableComponent in its
	/// constructor.
	/// </summary>
	protected Type itemType;

	/// <summary>
	/// Owned, ordered children; ReleaseItems sets it to null, after which Count, rendering and
	/// every add or insert throw NullReferenceException.
	/// </summary>
	internal List<ExtendableComponent> Items = new List<ExtendableComponent> ();

	public NodeCollection2 (DataSession container) : base (container)
	{
	}

	internal void ReleaseItems()
	{
		// Calls Detach on this collection itself; unlike ClearItems, the children are dropped
		// without Detach calls of their own.
		Detach();

		// Clear references for GC
		Items.Clear();

		Items = null;
	}

	#region Properties

	internal int Count
	{
		get 
		{
			return Items.Count;
		}
		set
		{
			// The new size is applied by SqlHelpers.ResizeList with the true flag; how items are
			// added or dropped is decided there.
			SqlHelpers.ResizeList(Items, value, true);
		}
	}

	#endregion

	#region Functions

	internal override void CopyFrom(object source)
	{
		base.CopyFrom(source);

		NodeCollection2 other = source as NodeCollection2;

		if (other != null)
		{
			// Existing items are detached and cleared first, then each source item is cloned with
			// CloneFor into this collection's session. A source that is not a NodeCollection2
			// leaves the items unchanged.
			ClearItems ();

			for (int i=0; i<((NodeCollection2)source).Count; i++)
				AddItem(((NodeCollection2)source)[i].CloneFor(Context));
		}
	}

	internal override void CollectChildren(ArrayList children)
	{
		base.CollectChildren(children);

		// Items go in after the extender fields that CountExtenderFields counts. Inserting from
		// the last item to the first at one position keeps list order: A, B, C are inserted as C,
		// then B before it, then A.
		int position = CountExtenderFields(typeof(NodeCollection2));

		for (int i=Count-1; i>=0; i--)
			children.Insert(position, this[i]);
	}

	internal override void InjectExtenders(object owner, Type newType)
	{
		base.InjectExtenders(owner, newType);

		for (int i=0; i<Count; i++)
		{
			TreeNode2 child = Items[i];

			// Each non-null BlockNode is replaced at the same index by a newType instance built
			// from (Context, owner, this, child), which wraps the original. newType needs that
			// constructor, or Activator.CreateInstance throws MissingMethodException.
			if (child != null && child is BlockNode)
			{
				TakeItemAt (i);
				InsertItem (i, (ExtendableComponent)Activator.CreateInstance (newType, new object[] { Context, owner, this, child }));
			}
		}
	}

	internal int AddItem (ExtendableComponent item)
	{
		Items.Add (item);

		// Returns the index of the appended item, which is always the last one.
		return Items.Count - 1;
	}

	internal int RemoveItem (ExtendableComponent item)
	{
		int index = Items.IndexOf (item);

		if (index != -1)
			Items.RemoveAt (index);

		// Detach runs even when the item was not in the list, in which case the method returns -1;
		// a null item throws here.
		item.Detach ();

		return index;
	}

	internal void RemoveAndDispose (int index)
	{
		ExtendableComponent item = this[index];

		// The item is disposed before it leaves the list; an index out of range throws at the
		// indexer before anything changes.
		item.Dispose ();

		Items.RemoveAt (index);
	}

	/// <summary>
	/// Removes the first occurrence without calling the item's Detach and returns the argument
	/// whether or not it was found.
	/// </summary>
	public ExtendableComponent Detach (ExtendableComponent item)
	{
		Items.Remove (item);

		return item;
	}

	/// <summary>
	/// Removes and returns the item at index without detaching it, so InjectExtenders can reuse it
	/// inside a wrapper.
	/// </summary>
	public ExtendableComponent TakeItemAt (int index)
	{
		ExtendableComponent item = Items[index];

		Items.RemoveAt (index);

		return item;
	}

	internal void ClearItems()
	{
		// Each item is detached before the list is emptied; a null entry throws
		// NullReferenceException.
		for (int i=0; i<Count; i++)
			Items[i].Detach();

		Items.Clear();
	}

	internal void InsertItem (int index, ExtendableComponent item)
	{
		Items.Insert (index, item);
	}

	internal int IndexOfItem (ExtendableComponent item)
	{
		return Items.IndexOf (item);
	}

	#endregion

	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		for (int i=0; i<Count; i++)
			Items[i].Render (generator, generatorSettings);
	}

	internal void WriteWithOptions (TextEmitter generator, RunnerOptions generatorSettings, FlagOptions flags, ExtendableComponent separator)
	{
		for (int i=0; i<Count; i++)
		{
			Items[i].Render (generator, generatorSettings);

			// Work between items happens only before the next item, never after the last: with
			// three items the newline, separator and TryNewLine steps run twice.
			if (i < Count - 1)
			{
				// Highlighted puts a line break before the separator; Shadowed is passed to
				// TryNewLine after it.
				if (flags.Highlighted)
					generator.NewLine ();

				if (separator != null)
					separator.Render (generator, generatorSettings);

				generator.TryNewLine (flags.Shadowed);
			}
		}
	}

	internal void WriteWithSeparator (TextEmitter generator, RunnerOptions generatorSettings, ExtendableComponent separator)
	{
		for (int i=0; i<Count; i++)
		{
			Items[i].Render (generator, generatorSettings);

			// The separator goes only between items, so a single item or an empty list writes no
			// separator.
			if (separator != null && i < Count - 1)
				separator.Render (generator, generatorSettings);
		}
	}

	#region Append

	/// <summary>
	/// One LeveledExtender item carries the whole count; AddBreaks(3) adds a single item, not
	/// three.
	/// </summary>
	internal void AddBreaks (int count)
	{
		AddItem (new LeveledExtender (Context, count));
	}

	internal void AddTwoBreaks ()
	{
		AddItem (new LeveledExtender (Context, 2));
	}

	internal void AddBreaksForwarded (int count)
	{
		AddBreaks (count);
	}

	internal void AddTwoBreaksDefault ()
	{
		AddBreaks (2);
	}

	/// <summary>
	/// The break item goes before the node, and the breaks count is used only when breakBefore is
	/// true; overloads without a count pass 2.
	/// </summary>
	internal void AddNodeWithBreaks (ExtendableComponent node, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		AddItem (node);
	}

	internal void AddNodeFlagged (ExtendableComponent node, bool breakBefore)
	{
		AddNodeWithBreaks (node, breakBefore, 2);
	}

	internal void AddNode (ExtendableComponent node)
	{
		AddNodeWithBreaks (node, false, 2);
	}

	internal void AddLabelWithBreaks (string text, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		AddItem (new LabelNode (Context, text));
	}

	internal void AddLabelFlagged (string text, bool breakBefore)
	{
		AddLabelWithBreaks (text, breakBefore, 2);
	}

	internal void AddLabel (string text)
	{
		AddLabelWithBreaks (text, false, 2);
	}

	internal void AddLabelForwarded (string text, bool breakBefore, int breaks)
	{
		AddLabelWithBreaks (text, breakBefore, breaks);
	}

	internal void AddLabelFlaggedDefault (string text, bool breakBefore)
	{
		AddLabelWithBreaks (text, breakBefore, 2);
	}

	internal void AddLabelDefault (string text)
	{
		AddLabelWithBreaks (text, false, 2);
	}

	internal void AddIdentifierWithBreaks (string text, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		AddItem (new IdentifierNode (Context, text));
	}

	internal void AddIdentifierFlagged (string text, bool breakBefore)
	{
		AddIdentifierWithBreaks (text, breakBefore, 2);
	}

	internal void AddIdentifier (string text)
	{
		AddIdentifierWithBreaks (text, false, 2);
	}

	internal void AddIdentifierForwarded (string text, bool breakBefore, int breaks)
	{
		AddIdentifierWithBreaks (text, breakBefore, breaks);
	}

	internal void AddIdentifierFlaggedDefault (string text, bool breakBefore)
	{
		AddIdentifierWithBreaks (text, breakBefore, 2);
	}

	internal void AddIdentifierDefault (string text)
	{
		AddIdentifierWithBreaks (text, false, 2);
	}

	/// <summary>
	/// The CasedTextNode constructor used here resolves the text through the session lookup, so the
	/// stored name can differ from text.
	/// </summary>
	internal void AddPhraseWithBreaks (string text, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		AddItem (new CasedTextNode (Context, text));
	}

	internal void AddPhraseFlagged (string text, bool breakBefore)
	{
		AddPhraseWithBreaks (text, breakBefore, 2);
	}

	internal void AddPhrase (string text)
	{
		AddPhraseWithBreaks (text, false, 2);
	}

	internal void AddPhraseForwarded (string text, bool breakBefore, int breaks)
	{
		AddPhraseWithBreaks (text, breakBefore, breaks);
	}

	internal void AddPhraseFlaggedDefault (string text, bool breakBefore)
	{
		AddPhraseWithBreaks (text, breakBefore, 2);
	}

	internal void AddPhraseDefault (string text)
	{
		AddPhraseWithBreaks (text, false, 2);
	}

	internal void AddTokenWithBreaks (string text, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		// Both the Token helpers and the Symbol chaining call end up as TokenNode items.
		AddItem (new TokenNode (Context, text));
	}

	internal void AddTokenFlagged (string text, bool breakBefore)
	{
		AddTokenWithBreaks (text, breakBefore, 2);
	}

	internal void AddToken (string text)
	{
		AddTokenWithBreaks (text, false, 2);
	}

	internal void AddTokenForwarded (string text, bool breakBefore, int breaks)
	{
		AddTokenWithBreaks (text, breakBefore, breaks);
	}

	internal void AddTokenFlaggedDefault (string text, bool breakBefore)
	{
		AddTokenWithBreaks (text, breakBefore, 2);
	}

	internal void AddTokenDefault (string text)
	{
		AddTokenWithBreaks (text, false, 2);
	}

	internal void AddMarkerWithBreaks (string text, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		AddItem (new MarkerNode (Context, text));
	}

	internal void AddMarkerFlagged (string text, bool breakBefore)
	{
		AddMarkerWithBreaks (text, breakBefore, 2);
	}

	internal void AddMarker (string text)
	{
		AddMarkerWithBreaks (text, false, 2);
	}

	internal void AddMarkerForwarded (string text, bool breakBefore, int breaks)
	{
		AddMarkerWithBreaks (text, breakBefore, breaks);
	}

	internal void AddMarkerFlaggedDefault (string text, bool breakBefore)
	{
		AddMarkerWithBreaks (text, breakBefore, 2);
	}

	internal void AddMarkerDefault (string text)
	{
		AddMarkerWithBreaks (text, false, 2);
	}

	internal void AddSeparatorWithBreaks (string text, bool breakBefore, int breaks)
	{
		if (breakBefore)
			AddBreaks (breaks);

		AddItem (new SeparatorNode (Context, text));
	}

	internal void AddSeparatorFlagged (string text, bool breakBefore)
	{
		AddSeparatorWithBreaks (text, breakBefore, 2);
	}

	internal void AddSeparator (string text)
	{
		AddSeparatorWithBreaks (text, false, 2);
	}

	internal void AddSeparatorForwarded (string text, bool breakBefore, int breaks)
	{
		AddSeparatorWithBreaks (text, breakBefore, breaks);
	}

	internal void AddSeparatorFlaggedDefault (string text, bool breakBefore)
	{
		AddSeparatorWithBreaks (text, breakBefore, 2);
	}

	internal void AddSeparatorDefault (string text)
	{
		AddSeparatorWithBreaks (text, false, 2);
	}

	#endregion

	#region Insert

	internal void InsertBreaks (int index, int count)
	{
		InsertItem (index, new LeveledExtender (Context, count));
	}

	/// <summary>
	/// A MarkupExtender item stands for the newline; AddNewline appends the same kind of item.
	/// </summary>
	internal void InsertNewline (int index)
	{
		InsertItem (index, new MarkupExtender (Context));
	}

	internal void InsertNodeWithBreaks (int index, ExtendableComponent node, bool breakBefore, int breaks)
	{
		// The node goes in first, then the break at the same index pushes it one place on, so the
		// break ends up before it. For index 3 the break is at 3 and the node at 4.
		InsertItem (index, node);

		if (breakBefore)
			InsertBreaks (index, breaks);
	}

	internal void InsertNodeFlagged (int index, ExtendableComponent node, bool breakBefore)
	{
		InsertNodeWithBreaks (index, node, breakBefore, 2);
	}

	internal void InsertNode (int index, ExtendableComponent node)
	{
		InsertNodeWithBreaks (index, node, false, 2);
	}

	internal void InsertLabelWithBreaks (int index, string text, bool breakBefore, int breaks)
	{
		InsertItem (index, new LabelNode (Context, text));

		if (breakBefore)
			InsertBreaks (index, breaks);
	}

	internal void InsertLabelFlagged (int index, string text, bool breakBefore)
	{
		InsertLabelWithBreaks (index, text, breakBefore, 2);
	}

	internal void InsertLabel (int index, string text)
	{
		InsertLabelWithBreaks (index, text, false, 2);
	}

	internal void InsertPhraseWithBreaks (int index, string text, bool breakBefore, int breaks)
	{
		InsertItem (index, new CasedTextNode (Context, text));

		if (breakBefore)
			InsertBreaks (index, breaks);
	}

	internal void InsertPhraseFlagged (int index, string text, bool breakBefore)
	{
		InsertPhraseWithBreaks (index, text, breakBefore, 2);
	}

	internal void InsertPhrase (int index, string text)
	{
		InsertPhraseWithBreaks (index, text, false, 2);
	}

	internal void InsertTokenWithBreaks (int index, string text, bool breakBefore, int breaks)
	{
		InsertItem (index, new TokenNode (Context, text));

		if (breakBefore)
			InsertBreaks (index, breaks);
	}

	internal void InsertTokenFlagged (int index, string text, bool breakBefore)
	{
		InsertTokenWithBreaks (index, text, breakBefore, 2);
	}

	internal void InsertToken (int index, string text)
	{
		InsertTokenWithBreaks (index, text, false, 2);
	}

	internal void InsertMarkerWithBreaks (int index, string text, bool breakBefore, int breaks)
	{
		InsertItem (index, new MarkerNode (Context, text));

		if (breakBefore)
			InsertBreaks (index, breaks);
	}

	internal void InsertMarkerFlagged (int index, string text, bool breakBefore)
	{
		InsertMarkerWithBreaks (index, text, breakBefore, 2);
	}

	internal void InsertMarker (int index, string text)
	{
		InsertMarkerWithBreaks (index, text, false, 2);
	}

	internal void InsertSeparatorWithBreaks (int index, string text, bool breakBefore, int breaks)
	{
		InsertItem (index, new SeparatorNode (Context, text));

		if (breakBefore)
			InsertBreaks (index, breaks);
	}

	internal void InsertSeparatorFlagged (int index, string text, bool breakBefore)
	{
		InsertSeparatorWithBreaks (index, text, breakBefore, 2);
	}

	internal void InsertSeparator (int index, string text)
	{
		InsertSeparatorWithBreaks (index, text, false, 2);
	}

	#endregion

	#region Chaining

	internal void AddNewline ()
	{
		AddItem (new MarkupExtender (Context));
	}

	internal void AddNewlineDefault ()
	{
		AddNewline ();
	}

	public NodeCollection2 Breaks (int count)
	{
		AddBreaks (count);
		return this;
	}

	public NodeCollection2 DoubleBreak ()
	{
		return Breaks (2);
	}

	public NodeCollection2 Newline ()
	{
		AddNewline ();
		return this;
	}

	/// <summary>
	/// Each chaining method appends like its Add counterpart and returns this, so calls can be
	/// strung together, such as list.Label(a).Newline().Phrase(b).
	/// </summary>
	public NodeCollection2 Node (ExtendableComponent node)
	{
		AddNode (node);
		return this;
	}

	public NodeCollection2 Label (string text)
	{
		AddLabel (text);
		return this;
	}

	public NodeCollection2 Identifier (string text)
	{
		AddIdentifier (text);
		return this;
	}

	public NodeCollection2 Phrase (string text)
	{
		AddPhrase (text);
		return this;
	}

	public NodeCollection2 Symbol (string symbol)
	{
		AddToken (symbol);
		return this;
	}

	public NodeCollection2 Marker (string text)
	{
		AddMarker (text);
		return this;
	}

	public NodeCollection2 Separator (string text)
	{
		AddSeparator (text);
		return this;
	}

	#endregion

	/// <summary>
	/// IndexerName gives the compiled indexer the name ChildDescriptor, and new hides the base
	/// indexer; the setter replaces an item without detaching the old one.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("ChildDescriptor")]
	new public ExtendableComponent this[int index] 
	{
		get { return Items[index]; }
		set { Items[index] = value; }
	}

}
