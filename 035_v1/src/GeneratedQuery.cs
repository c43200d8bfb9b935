internal abstract class GeneratedQuery : BlockNode
{
    internal abstract BlockNode BuildQuery(DataSession p0);
    internal GeneratedQuery(DataSession e) : base(e)
    {
    }
    internal GeneratedQuery(DataSession e, object i, TreeNode2 x, BlockNode y) : base(e)
    {
    }
    protected override TreeNode2 CreateClone(DataSession e)
    {
        return BuildQuery(e);
    }
    protected override SqlFragment GetFragment(int e)
    {
        return null;
    }
    protected override int GetCount()
    {
        return 0;
    }
    internal override void CopyFrom(object e)
    {
        throw new ProcessingException(StringDecoder.Decode("", 58963));
    }
    internal override void Render(TextEmitter e, RunnerOptions i)
    {
        using (BlockNode x = BuildQuery(Context))
        {
            x.Render(e, i);
        }
    }
    internal int Count
    {
        get
        {
            return GetCount();
        }
    }
    internal override int AddFragment(SqlFragment e)
    {
        throw new ProcessingException(StringDecoder.Decode("", 60384));
    }
    internal override int RemoveItem(ExtendableComponent e)
    {
        return 0;
    }
    internal override void RemoveFragmentAt(int e)
    {
    }
    internal override SqlFragment TakeFragment(SqlFragment e)
    {
        return null;
    }
    internal override SqlFragment TakeFragment(int e)
    {
        return null;
    }
    internal override void ClearFragments()
    {
    }
    internal override void CollectChildren(System.Collections.ArrayList e)
    {
    }
    internal override FragmentMatch FindFirst()
    {
        return null;
    }
}
