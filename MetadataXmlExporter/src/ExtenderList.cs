/// <summary>
/// Typed view of a node collection that holds AliasExpression items; each member casts to, or
/// forwards to, the underlying NodeCollection2 operation.
/// </summary>
internal class ExtenderList : NodeCollection2
{
    /// <summary>
    /// The attribute only sets the indexer's compiled name; C# callers still index with brackets.
    /// </summary>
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
        // The cast throws InvalidCastException if Items holds an element of another type.
        return (AliasExpression)this.Items[index];
    }

    private void SetItemByIndex(int index, AliasExpression newItem)
    {
        this.Items[index] = newItem;
    }

    internal int AddExtender(AliasExpression item)
    {
        return this.AddItem(item);
    }

    internal int RemoveExtender(AliasExpression item)
    {
        return this.RemoveItem(item);
    }

    internal AliasExpression DetachExtender(AliasExpression item)
    {
        return (AliasExpression)this.Detach(item);
    }

    internal AliasExpression TakeExtenderAt(int index)
    {
        return (AliasExpression)this.TakeItemAt(index);
    }

    internal void InsertExtender(int index, AliasExpression value)
    {
        this.InsertItem(index, value);
    }
}
