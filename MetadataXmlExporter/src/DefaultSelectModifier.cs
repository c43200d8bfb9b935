/// <summary>
/// Select modifier that adds no rendering of its own to SelectModifier.
/// </summary>
internal class DefaultSelectModifier : SelectModifier
{
    internal DefaultSelectModifier(DataSession session) : base(session)
    {
    }
}
