/*
 * Holds an ordered list of name parts as text nodes and renders them from last to first with a
 * separator token between parts, optionally followed by a link token and a linked ClauseList2. The
 * text properties render the list into one of the session's output slots, and ToString returns the
 * primary-slot text. Parts come from session lookups, cloned lists or XML, where BuildElement and
 * ReadChildren write and read one CasedTextNode per item element. SameAs, TrimTo and TrimFrom
 * compare or cut the list from its ends; TrimTo and TrimFrom work on a clone.
 */
using System.Collections;
using System.Xml;

class ClauseList2 : TextNodeCollection
{
    /// <summary>
    /// An optional linked clause, rendered after this one by WriteLink and collected ahead of this
    /// list's own items by CollectInto.
    /// </summary>
    internal ClauseList2 DBLink;

    internal string HeadText
    {
        get { return GetHeadText(); }
    }

    internal string TailText
    {
        get { return GetTailText(); }
    }

    internal string MiddleText
    {
        get { return GetMiddleText(); }
    }

    internal string LabelText
    {
        get { return GetLabelText(); }
    }

    internal string ComputedText
    {
        get { return GetComputedText(); }
    }

    internal ClauseList2(DataSession session) : base(session)
    {

    }

    private string GetHeadText()
    {
        return RenderToString(Context.PrimarySlot);
    }

    private string GetLabelText()
    {
        return RenderToString(Context.ReadOnlySlot);
    }

    private string GetMiddleText()
    {
        return RenderToString(Context.TertiarySlot);
    }

    private string GetTailText()
    {
        return RenderToString(Context.SecondarySlot);
    }

    /// <summary>
    /// Writes only the parts, through WriteReverse with the slot's Header options, between
    /// BeginDocument and EndDocument, then returns the slot's Result; DBLink is not written here.
    /// </summary>
    private string GetComputedText()
    {
        Context.PrimarySlot.BeginDocument();

        try
        {
            WriteReverse(Context.PrimarySlot, Context.PrimarySlot.Header);
        }
        finally
        {
            Context.PrimarySlot.EndDocument();
        }

        return Context.PrimarySlot.Result;
    }

    /// <summary>
    /// Throws when the name resolves to nothing; otherwise replaces the current items with those of
    /// the clause that was found.
    /// </summary>
    internal void SetSourceClause(string name)
    {
        ClauseList2 source = Context.LookupTableOrQualified(name);

        if (source == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
        }

        ClearItems();
        CopyFrom(source);
    }

    /// <summary>
    /// Every item must be a CasedTextNode, or the cast throws InvalidCastException.
    /// </summary>
    internal XmlElement BuildElement(XmlDocument document, string elementName, string itemName)
    {
        XmlElement element = document.CreateElement(elementName);

        for (int index = 0; index < Count; index++)
        {
            TextNode2 item = (TextNode2)Items[index];

            element.AppendChild(((CasedTextNode)item).CreateXmlElement(document, itemName));
        }

        return element;
    }

    /// <summary>
    /// Existing items are cleared first, and only child elements named itemName are read, each into
    /// a new CasedTextNode.
    /// </summary>
    internal void ReadChildren(XmlElement parent, string itemName)
    {
        ClearItems();

        for (int index = 0; index < parent.ChildNodes.Count; index++)
        {
            XmlElement child = parent.ChildNodes[index] as XmlElement;

            if (child != null && child.Name == itemName)
            {
                CasedTextNode node = new CasedTextNode(Context);
                node.ReadXmlElement(child);
                AddText(node);
            }
        }
    }

    /// <summary>
    /// The default replacement does nothing and reports false.
    /// </summary>
    protected virtual bool ReplaceObject(SqlNode oldObj, SqlNode newObj)
    {
        return false;
    }

    internal ClauseList2 CastClause(DataSession session)
    {
        return (ClauseList2)CloneFor(session);
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        WriteBody(emitter, options);
    }

    internal void AppendTerm(string text, bool quoted)
    {
        AppendItem(new CasedTextNode(Context, text, quoted));
    }

    /// <summary>
    /// The term is inserted at index 0, which the reverse rendering writes last.
    /// </summary>
    internal void AppendNamedTerm(string text, bool quoted)
    {
        PrependItem(new CasedTextNode(Context, text, quoted));
    }

    internal void AppendByName(string name)
    {
        CasedTextNode node = Context.LookupObjectNameOrQualified(name);

        AppendItem(node);
    }

    internal void PrependByName(string name)
    {
        CasedTextNode node = Context.LookupObjectNameOrQualified(name);

        PrependItem(node);
    }

    internal void AppendAll(ClauseList2 other)
    {
        for (int index = 0; index < other.Count; index++)
        {
            AddText(other[index].CloneNode(Context));
        }
    }

    /// <summary>
    /// Walking other from its last item and inserting each copy at 0 keeps other's order at the
    /// front. For example, this [x] with other [a, b] becomes [a, b, x].
    /// </summary>
    internal void PrependAll(ClauseList2 other)
    {
        for (int index = other.Count - 1; index >= 0; index--)
        {
            TextNode2 copy = other[index].CloneNode(Context);

            InsertText(0, copy);
        }
    }

    internal void AppendItem(TextNode2 item)
    {
        AddText(item);
    }

    internal void PrependItem(TextNode2 item)
    {
        InsertText(0, item);
    }

    public TextNode2 TakeLastItem()
    {
        return TakeTextAt(Count - 1);
    }

    public TextNode2 TakeFirstItem()
    {
        return TakeTextAt(0);
    }

    internal void RemoveFirst()
    {
        RemoveAndDispose(0);
    }

    internal void RemoveLast()
    {
        RemoveAndDispose(Count - 1);
    }

    internal virtual void WriteBody(TextEmitter emitter, RunnerOptions options)
    {
        WriteParts(emitter, options);
        WriteLink(emitter, options);
    }

    /// <summary>
    /// Returns true when each item of other matches, by CompareBaseNames, the item at the same
    /// distance from the end of this list. For example, [a, b, c] against [b, c] compares c with c
    /// and then b with b. A shorter list gives false, and an empty other gives true.
    /// </summary>
    internal bool SameAs(ClauseList2 other)
    {
        int index = Count - 1;
        int otherIndex = other.Count - 1;
        bool result = index >= otherIndex;

        if (result == false)
        {
            return result;
        }

        while (index >= 0 && otherIndex >= 0)
        {
            result = Context.CompareBaseNames((TextNode2)Items[index], other[otherIndex]) == 0;

            if (result == false)
            {
                return result;
            }

            index--;
            otherIndex--;
        }

        return result;
    }

    /// <summary>
    /// Returns a clone without its first count items, and the original list is untouched. Removing
    /// from index count-1 down to 0 keeps the lower indices valid; for example, [a, b, c, d] with
    /// count 1 gives [b, c, d].
    /// </summary>
    internal ClauseList2 TrimTo(int count)
    {
        ClauseList2 copy = CastClause(Context);

        for (int index = count - 1; index >= 0; index--)
        {
            copy.RemoveAndDispose(index);
        }

        return copy;
    }

    /// <summary>
    /// Returns a clone without its last count items, with limit set to Count minus count. For
    /// example, [a, b, c, d] with count 1 gives a limit of 3 and removes only d.
    /// </summary>
    internal ClauseList2 TrimFrom(int count)
    {
        ClauseList2 copy = CastClause(Context);
        int limit = copy.Count - count;

        for (int index = copy.Count - 1; index >= limit; index--)
        {
            copy.RemoveAndDispose(index);
        }

        return copy;
    }

    public override string ToString()
    {
        return HeadText;
    }

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);

        registry.AddField(typeof(ClauseList2).GetField(StringDecoder.Decode("", 61652), SqlHelpers.InstanceMembers));
    }

    internal virtual void WriteParts(TextEmitter emitter, RunnerOptions options)
    {
        WriteReverse(emitter, options);
    }

    /// <summary>
    /// Item Count-1 is written first, and the separator goes only between items. For example, [a,
    /// b, c] is written as c, token, b, token, a.
    /// </summary>
    internal virtual void WriteReverse(TextEmitter emitter, RunnerOptions options)
    {
        for (int index = Count - 1; index >= 0; index--)
        {
            TextNode2 item = this[index];

            item.Render(emitter, options);

            if (index > 0)
            {
                emitter.WriteToken(StringDecoder.Decode("", 62546));
            }
        }
    }

    internal virtual void WriteLink(TextEmitter emitter, RunnerOptions options)
    {
        if (DBLink != null)
        {
            emitter.WriteToken(StringDecoder.Decode("", 62652));
            DBLink.Render(emitter, options);
        }
    }

    /// <summary>
    /// Adds DBLink's items first, recursively, and then this list's own items from last to first.
    /// </summary>
    internal void CollectInto(ArrayList list)
    {
        if (DBLink != null)
        {
            DBLink.CollectInto(list);
        }

        for (int index = Count - 1; index >= 0; index--)
        {
            list.Add(Items[index]);
        }
    }

    internal virtual void CollectItems(ArrayList list)
    {
        CollectInto(list);
    }

    /// <summary>
    /// When a source is found, this copies that source's items into this list as well as returning
    /// true.
    /// </summary>
    internal bool ContainsName(string name)
    {
        TableReference source = Context.LookupSourceOrQualified(name);

        if (source == null)
        {
            return false;
        }

        CopyFrom(source);

        return true;
    }
}
