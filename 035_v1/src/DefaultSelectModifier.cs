internal class DefaultSelectModifier : SelectModifier
{
    internal DefaultSelectModifier(DataSession e) : base(e)
    {
    }
}
