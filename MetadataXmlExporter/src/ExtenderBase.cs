/// <summary>
/// Default extender: it accepts a change if the component applies it, and it renders by calling the
/// component's own RenderCore.
/// </summary>
internal class ExtenderBase : TreeNode2
{
    public ExtenderBase(DataSession session) : base(session)
    {
    }

    internal virtual bool CanExtend(ExtendableComponent item1, object item2)
    {
        return item1.TryApplyChange(item1, item2);
    }

    internal virtual void RenderComponent(ExtendableComponent item, TextEmitter emitter, RunnerOptions options)
    {
        item.RenderCore(emitter, options);
    }
}
