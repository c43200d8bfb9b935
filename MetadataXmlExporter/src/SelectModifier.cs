/// <summary>
/// Base for select modifiers: a session-bound component with no members of its own.
/// </summary>
internal class SelectModifier : ExtendableComponent
{
    internal SelectModifier(DataSession session) : base(session)
    {
    }
}
