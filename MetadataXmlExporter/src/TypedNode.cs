/// <summary>
/// FunctionCall2 subtype that adds nothing beyond a session constructor.
/// </summary>
internal class TypedNode : FunctionCall2
{
  internal TypedNode(DataSession session) : base(session)
  {
  }
}
