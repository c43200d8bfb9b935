/// <summary>
/// Request variant in the primary category that, when dispatched, passes itself to the visitor's
/// primary visit method.
/// </summary>
internal class PrimaryHandler : Request
{
    public PrimaryHandler(Node node, Context context) : base(node, context) { }

    protected override string BuildLabel()
    {
        // This label is built from the same two resource strings as SecondaryHandler's label.
        return ResourceStrings.GetInternedString("", 60053) + LabelParts.Name + ResourceStrings.GetInternedString("", 59912);
    }

    internal override string GetCategory()
    {
        return Categories.Primary;
    }

    protected override void Dispatch()
    {
        Visitor.VisitPrimary(this);
    }
}
