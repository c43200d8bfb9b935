/// <summary>
/// Component whose own rendering writes a line break; its clones keep the MarkupExtender type.
/// </summary>
internal class MarkupExtender : ExtendableComponent
{
    public MarkupExtender(DataSession session) : base(session)
    {
    }

    internal MarkupExtender CloneAs(DataSession session)
    {
        return (MarkupExtender)this.CloneFor(session);
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.NewLine();
    }
}
