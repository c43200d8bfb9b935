/// <summary>
/// Expression list that adds nothing to ExpressionList3's behaviour apart from a session
/// constructor.
/// </summary>
internal class ExtendedNode : ExpressionList3
{
  internal ExtendedNode(DataSession session) : base(session)
  {
  }
}
