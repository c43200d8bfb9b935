/// <summary>
/// Request variant in the secondary category that, when dispatched, passes itself to the visitor's
/// secondary visit method.
/// </summary>
internal class SecondaryHandler : Request
{
    public SecondaryHandler(Node node, Context context) : base(node, context) { }

    protected override string BuildLabel()
    {
        // LabelParts.Name is placed between two fixed resource strings.
        return ResourceStrings.GetInternedString("", 60053) + LabelParts.Name + ResourceStrings.GetInternedString("", 59912);
    }

    internal override string GetCategory()
    {
        return Categories.Secondary;
    }

    protected override void Dispatch()
    {
        Visitor.VisitSecondary(this);
    }
}
