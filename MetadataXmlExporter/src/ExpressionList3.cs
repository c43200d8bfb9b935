/*
 * Holds an ordered list of child nodes and renders them one after another, writing a join keyword
 * or a default separator token between neighbours and a fixed text plus the join condition after
 * any item that has one. Items are added, removed and cleared through the list methods. CopyFrom
 * rebuilds the list from clones of another list's items. CollectChildren exposes the items to tree
 * walks by inserting them after the extender fields. Nested lists are wrapped in a token pair when
 * written, and CollectResults only empties Results.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal class ExpressionList3 : SqlNode
{
    /// <summary>
    /// Backing store for Count and the indexer; DisposeAll sets it to null, so the instance cannot
    /// be used for list operations afterwards.
    /// </summary>
    internal List<SqlNode> Items = new List<SqlNode>();
    internal int Count
    {
        get
        {
            return GetCount();
        }
    }
    [System.Runtime.CompilerServices.IndexerName("Node")]
    internal SqlNode this[int index]
    {
        get
        {
            return GetItem(index);
        }
    }

    internal ExpressionList3(DataSession context) : base(context) {}

    /// <summary>
    /// Releases this node's own results and detaches it before dropping the item references; the
    /// items themselves are not released here, unlike in ClearItems.
    /// </summary>
    internal void DisposeAll()
    {
        ReleaseAll();
        Items.Clear();
        Items = null;
    }
    
    #region element
    private int GetCount() 
    {
        return Items.Count;
    }
    private SqlNode GetItem(int index)
    {
        return Items[index];
    }

    /// <summary>
    /// Old items are released by ClearItems and replaced by clones made for this node's Context, so
    /// the copy owns its own item nodes; a source that is not an ExpressionList3 only gets the base
    /// copy.
    /// </summary>
    internal override void CopyFrom(object source)
    {
        base.CopyFrom(source);
        ExpressionList3 other = source as ExpressionList3;
        if (other != null)
        {
            ClearItems();
            for (int i = 0; i < other.Count; i++)
            {
                AddItem(other.Items[i].CloneNode(Context));
            }
        }
    }

    internal override void CollectChildren(ArrayList children)
    {
        base.CollectChildren(children);
        // Items are inserted at the same index i in reverse order so they end up in list order
        // starting at i; e.g. items A, B, C inserted as C, B, A at i give A, B, C.
        int i = CountExtenderFields(typeof(ExpressionList3));
        for (int j = Count - 1; j >= 0 ; j--)
            children.Insert(i, this[j]);
    }
    #endregion

    private void WriteItem(TextEmitter emitter, RunnerOptions options, SqlNode item)
    {
        // A nested list is enclosed in a token pair so its items stay grouped in the output; any
        // other item renders directly.
        ExpressionList3 nested = item as ExpressionList3;
        if (nested != null)
        {
            emitter.WriteToken(StringDecoder.Decode("", 60317));
            item.Render(emitter, options);
            emitter.WriteToken(StringDecoder.Decode("", 58385));                
        }
        else
            item.Render(emitter, options);
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {            
        for (int i = 0; i < Count; i++)
        {              
            // The first item has no prefix; every later item gets break handling, then its join
            // keyword (or the default separator from EmitJoinKind when JoinKind is null), then
            // more break handling.
            if (i > 0)
            {
                FlagBase joinKind = Items[i].JoinKind;

                // Items with a join kind break only when the filter setting is enabled; items
                // without one break unconditionally, but only in compact mode.
                if (joinKind != null)
                {
                    emitter.TryNewLine(options.FilterSetting.Enabled);
                }
                else if (options.FilterSetting.Compact)
                    emitter.NewLine();

                Items[i].EmitJoinKind(emitter, options);

                // Without a join kind, a break follows the separator only outside compact mode and
                // only when wrapped or enabled is set.
                if (Items[i].JoinKind == null)
                    emitter.TryNewLine(! options.FilterSetting.Compact && (options.FilterSetting.Wrapped || options.FilterSetting.Enabled));
                else
                {
                    emitter.TryNewLine(options.FilterSetting.Wrapped);
                }
            }

            WriteItem(emitter, options, Items[i]);
            // The join condition is written under a pushed priority value and a held indent; the
            // Pop restores the emitter, so PushValue and Pop must stay paired.
            if (Items[i].JoinOn != null)
            {
                emitter.PushValue(options.Priority);
                emitter.TryNewLine(options.FilterSetting.Collapsed);
                emitter.WriteText(StringDecoder.Decode("", 59066));
                emitter.HoldDefaultIndent();
                Items[i].JoinOn.WriteWithOptions(emitter, options, options.FilterSetting.Spacing, 0);
                emitter.Pop();
            }
        }
    }

    internal override void Emit(TextEmitter emitter, RunnerOptions options)
    {
        Render(emitter, options);
    }

    /// <summary>
    /// Returns the new item's index, which is always the last position.
    /// </summary>
    internal int AddItem(SqlNode item)
    {
        Items.Add(item);
        return Items.Count - 1;
    }

    internal int IndexOfItem(SqlNode item)
    {
        return Items.IndexOf(item);
    }

    internal void RemoveItem(int index)
    {
        // The indexer throws for an out-of-range index before anything is removed; a null entry is
        // left in the list.
        SqlNode item = this[index];
        if (item != null)
        {
            Items.RemoveAt(index);
            if (item != null)
                item.Detach();
        }
    }

    internal SqlNode RemoveItemIfPresent(SqlNode item)
    {
        // Looks the item up with List.IndexOf and returns it, or null when it is absent.
        int i = Items.IndexOf(item);
        if (i != -1)
        {
            Items.RemoveAt(i);
            return item;
        }
        else
            return null;
    }

    /// <summary>
    /// Returns null instead of throwing for an index outside 0..Count-1; e.g. with 3 items, index 3
    /// or -1 gives null. The item is returned without being released.
    /// </summary>
    internal SqlNode ExtractAt(int index)
    {
        if (index >= Items.Count)
            return null;

        if (index < 0)
            return null;

        SqlNode item = Items[index];

        Items.RemoveAt(index);

        return item;
    }

    internal void ClearItems()
    {
        // Each item's results are disposed and the item is detached before the list is emptied.
        for (int i = 0; i < Count; i++)
            this[i].ReleaseAll();
        Items.Clear();
    }

    /// <summary>
    /// The list produces no result fields of its own.
    /// </summary>
    internal override void CollectResults(ArrayList sources, ArrayList targets, bool isFunction)
    {
        Results.ClearItems();
    }
}
