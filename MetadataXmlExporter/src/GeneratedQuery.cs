/// <summary>
/// Abstract query block whose content is produced on demand: Render builds a fresh BlockNode
/// through BuildQuery with the component's Context, renders it and disposes it, and cloning also
/// returns a newly built query. Its own fragment list stays empty: count and lookups give 0 or
/// null, removals and clearing do nothing, and adding a fragment or copying from a source throws
/// ProcessingException. The four-argument constructor ignores owner, parent and child.
/// </summary>
internal abstract class GeneratedQuery : BlockNode
{
    internal abstract BlockNode BuildQuery(DataSession session);
    internal GeneratedQuery(DataSession session) : base(session)
    {
    }
    internal GeneratedQuery(DataSession session, object owner, TreeNode2 parent, BlockNode child) : base(session)
    {
    }
    protected override TreeNode2 CreateClone(DataSession session)
    {
        return BuildQuery(session);
    }
    protected override SqlFragment GetFragment(int index)
    {
        return null;
    }
    protected override int GetCount()
    {
        return 0;
    }
    internal override void CopyFrom(object source)
    {
        throw new ProcessingException(StringDecoder.Decode("", 58963));
    }
    internal override void Render(TextEmitter emitter, RunnerOptions options)
    {
        using (BlockNode query = BuildQuery(Context))
        {
            query.Render(emitter, options);
        }
    }
    internal int Count
    {
        get
        {
            return GetCount();
        }
    }
    internal override int AddFragment(SqlFragment fragment)
    {
        throw new ProcessingException(StringDecoder.Decode("", 60384));
    }
    internal override int RemoveItem(ExtendableComponent item)
    {
        return 0;
    }
    internal override void RemoveFragmentAt(int index)
    {
    }
    internal override SqlFragment TakeFragment(SqlFragment fragment)
    {
        return null;
    }
    internal override SqlFragment TakeFragment(int index)
    {
        return null;
    }
    internal override void ClearFragments()
    {
    }
    internal override void CollectChildren(System.Collections.ArrayList children)
    {
    }
    internal override FragmentMatch FindFirst()
    {
        return null;
    }
}
