/// <summary>
/// A BlockNode subtype that adds only a constructor taking the session.
/// </summary>
class DerivedNode : BlockNode
{
    internal DerivedNode(DataSession session) : base(session)
    {

    }
}
