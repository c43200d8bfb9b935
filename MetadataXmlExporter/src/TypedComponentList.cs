/// <summary>
/// Typed collection of CasedTextNode items over TextNodeCollection, with lookup by name comparison
/// rather than by reference.
/// </summary>
internal class TypedComponentList : TextNodeCollection
{
    /// <summary>
    /// The attribute only sets the indexer's compiled name; C# code still indexes with brackets.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("TypedItem")]
    internal CasedTextNode this[int index]
    {
        get
        {
            return GetItemByIndex(index);
        }

        set
        {
            SetItemByIndex(index, value);
        }
    }

    public TypedComponentList(DataSession session) : base(session)
    {
        this.itemType = typeof(CasedTextNode);
    }

    private CasedTextNode GetItemByIndex(int index)
    {
        return (CasedTextNode)this.Items[index];
    }

    private void SetItemByIndex(int index, CasedTextNode newItem)
    {
        this.Items[index] = newItem;
    }

    internal int AddTyped(CasedTextNode item)
    {
        return this.AddText(item);
    }

    internal int RemoveTyped(CasedTextNode item)
    {
        return this.RemoveText(item);
    }

    public CasedTextNode DetachTyped(CasedTextNode item)
    {
        return (CasedTextNode)this.DetachText(item);
    }

    internal CasedTextNode TakeTypedAt(int index)
    {
        return (CasedTextNode)this.TakeTextAt(index);
    }

    internal void InsertTyped(int index, CasedTextNode value)
    {
        this.InsertText(index, value);
    }

    internal int FindIndex(CasedTextNode item)
    {
        // Linear scan that returns the first index whose item the session's CompareNames reports
        // equal to the argument. An empty list or no match gives -1, and with duplicate names the
        // earliest one wins.
        for (int i = 0; i < this.Count; i++)
        {
            if (this.Context.CompareNames(item, this[i]) == 0)
            {
                return i;
            }
        }
        return -1;
    }
}
