internal class SelectModifier : ExtendableComponent
{
    internal SelectModifier(DataSession e) : base(e)
    {
    }
}
