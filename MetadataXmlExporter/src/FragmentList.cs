/*
 * Groups SqlFragment children into a composite fragment that can nest other FragmentList
 * instances. Rendering writes the first child, then for each later child a line break, that
 * child's own text from WriteText, another line break and the child itself; nested lists are
 * wrapped in opening and closing tokens. The add, remove, take and clear methods manage the
 * backing list: remove and clear detach the fragments, while take returns them undetached to the
 * caller. FindFirst searches depth first for the first fragment that is not a list.
 */
using System;
using System.Collections;

class FragmentList : SqlFragment
{
    internal int Count
    {
        get { return GetCount(); }
    }

    internal SqlFragment this[int index]
    {
        get { return GetFragment(index); }
    }

    private ArrayList fragments = new ArrayList();

    internal FragmentList(DataSession session) : base(session)
    {

    }

    protected virtual SqlFragment GetFragment(int index)
    {
        return (SqlFragment)fragments[index];
    }

    protected virtual int GetCount()
    {
        return fragments.Count;
    }

    /// <summary>
    /// Replaces the current children, which ClearFragments detaches, with clones made for this
    /// session; a source of another type copies only the base state.
    /// </summary>
    internal override void CopyFrom(object source)
    {
        base.CopyFrom(source);

        FragmentList other = source as FragmentList;

        if (other != null)
        {
            ClearFragments();

            for (int index = 0; index < other.Count; index++)
            {
                AddFragment((SqlFragment)other[index].CloneFor(Context));
            }
        }
    }

    internal override void CollectChildren(ArrayList list)
    {
        base.CollectChildren(list);

        // Inserting from the last child to the first at the same position leaves the children in
        // their original order after the extender fields. For example, f0 and f1 at position p end
        // up as f0 then f1 starting at p.
        int position = CountExtenderFields(typeof(FragmentList));

        for (int index = Count - 1; index >= 0; index--)
        {
            list.Insert(position, this[index]);
        }
    }

    private void WriteFragment(TextEmitter emitter, RunnerOptions options, SqlFragment fragment)
    {
        FragmentList nested = fragment as FragmentList;

        if (nested != null)
        {
            emitter.WriteToken(StringDecoder.Decode("", 60317));
        }

        fragment.Render(emitter, options);

        if (fragment is FragmentList)
        {
            emitter.WriteToken(StringDecoder.Decode("", 58385));
        }
    }

    /// <summary>
    /// The text of each later fragment acts as the connector before it, and the first fragment's
    /// text is never written. For example, [f0, f1] gives f0, a break, the text of f1, a break,
    /// then f1.
    /// </summary>
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        if (this.Count > 0)
        {
            WriteFragment(emitter, options, this[0]);
        }

        for (int index = 1; index < Count; index++)
        {
            emitter.TryNewLine(options.Enabled);
            this[index].WriteText(emitter, options);
            emitter.TryNewLine(options.Enabled);

            WriteFragment(emitter, options, this[index]);
        }
    }

    internal virtual int AddFragment(SqlFragment fragment)
    {
        return fragments.Add(fragment);
    }

    internal virtual int RemoveItem(ExtendableComponent item)
    {
        int index = fragments.IndexOf(item);

        if (index != -1)
        {
            fragments.RemoveAt(index);

            if (item != null)
            {
                item.Detach();
            }
        }

        return index;
    }

    internal virtual void RemoveFragmentAt(int index)
    {
        SqlFragment fragment = this[index];

        if (fragment != null)
        {
            fragment.Detach();
        }

        fragments.RemoveAt(index);
    }

    /// <summary>
    /// The fragment must be in the list, because IndexOf returns -1 otherwise and the indexer then
    /// throws; the fragment is not detached.
    /// </summary>
    internal virtual SqlFragment TakeFragment(SqlFragment fragment)
    {
        SqlFragment taken = (SqlFragment)fragments[fragments.IndexOf(fragment)];

        fragments.Remove(fragment);

        return taken;
    }

    internal virtual SqlFragment TakeFragment(int index)
    {
        SqlFragment taken = (SqlFragment)fragments[index];

        fragments.RemoveAt(index);

        return taken;
    }

    internal virtual void ClearFragments()
    {
        for (int index = 0; index < Count; index++)
        {
            this[index].Detach();
        }

        fragments.Clear();
    }

    /// <summary>
    /// Empty nested lists are passed over and the search continues. The first non-list fragment
    /// reached must be a FragmentMatch, or the cast throws, and the result is null when there is
    /// none.
    /// </summary>
    internal virtual FragmentMatch FindFirst()
    {
        FragmentMatch result = null;

        for (int index = 0; index < Count; index++)
        {
            SqlFragment fragment = this[index];
            FragmentList nested = fragment as FragmentList;

            if (nested == null)
            {
                return (FragmentMatch)fragment;
            }

            result = nested.FindFirst();

            if (result != null)
            {
                return result;
            }
        }

        return result;
    }
}
