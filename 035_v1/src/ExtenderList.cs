internal class ExtenderList : NodeCollection2
{
    [System.Runtime.CompilerServices.IndexerName("ExtenderItem")]
    internal AliasExpression this[int index]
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

    public ExtenderList(DataSession session) : base(session)
    {
    }

    private AliasExpression GetItemByIndex(int index)
    {
        return (AliasExpression)this.Items[index];
    }

    private void SetItemByIndex(int index, AliasExpression newItem)
    {
        this.Items[index] = newItem;
    }

    internal int IndexOfExtender(AliasExpression obj)
    {
        return this.AddItem(obj);
    }

    internal int ContainsExtender(AliasExpression obj)
    {
        return this.RemoveItem(obj);
    }

    internal AliasExpression FindExtender(AliasExpression obj)
    {
        return (AliasExpression)this.Detach(obj);
    }

    internal AliasExpression ExtenderAt(int index)
    {
        return (AliasExpression)this.TakeItemAt(index);
    }

    internal void SetExtenderAt(int index, AliasExpression value)
    {
        this.InsertItem(index, value);
    }
}
