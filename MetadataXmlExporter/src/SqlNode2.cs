/// <summary>
/// A node type bound to a DataSession that adds only a constructor.
/// </summary>
class SqlNode2 : ExtendableComponent
{
    internal SqlNode2(DataSession session) : base(session)
    {

    }
}
