internal class TypedComponentList : TextNodeCollection
{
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

    internal int IndexOfTyped(CasedTextNode obj)
    {
        return this.AddText(obj);
    }

    internal int ContainsTyped(CasedTextNode obj)
    {
        return this.RemoveText(obj);
    }

    public CasedTextNode FindTyped(CasedTextNode obj)
    {
        return (CasedTextNode)this.DetachText(obj);
    }

    internal CasedTextNode GetTypedAt(int index)
    {
        return (CasedTextNode)this.TakeTextAt(index);
    }

    internal void SetTypedAt(int index, CasedTextNode value)
    {
        this.InsertText(index, value);
    }

    internal int FindIndex(CasedTextNode obj)
    {
        for (int i = 0; i < this.Count; i++)
        {
            if (this.Context.CompareNames(obj, this[i]) == 0)
            {
                return i;
            }
        }
        return -1;
    }
}
