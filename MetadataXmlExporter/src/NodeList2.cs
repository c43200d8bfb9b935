/// <summary>
/// Holds SqlNode2 items and renders them through WriteWithSeparator, using a separator collection
/// made of a decoded token followed by two breaks.
/// </summary>
class NodeList2 : NodeCollection2
{
    internal NodeList2(DataSession session) : base(session)
    {

    }

    internal SqlNode2 this[int index]
    {
        get { return GetNode(index); }
    }

    private SqlNode2 GetNode(int index)
    {
        return (SqlNode2)Items[index];
    }

    internal int AddSqlNode(SqlNode2 node)
    {
        return AddItem(node);
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        // The separator collection is built on every render call, and its items are released once
        // writing is done.
        NodeCollection2 separator = new NodeCollection2(Context);
        string token = StringDecoder.Decode("", 62727);

        separator.AddToken(token);
        separator.AddTwoBreaks();
        WriteWithSeparator(emitter, options, separator);

        separator.ReleaseItems();
    }
}
