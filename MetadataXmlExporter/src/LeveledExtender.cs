/// <summary>
/// Component whose own rendering holds the emitter indent at Level, which defaults to 3.
/// </summary>
internal class LeveledExtender : ExtendableComponent
{
    internal int Level;

    public LeveledExtender(DataSession session) : base(session)
    {
        this.Level = 3;
    }

    public LeveledExtender(DataSession session, int level) : base(session)
    {
        this.Level = level;
    }

    internal override void CopyFrom(object source)
    {
        base.CopyFrom(source);
        if (source is LeveledExtender)
        {
            this.Level = ((LeveledExtender)source).Level;
        }
    }

    public LeveledExtender CloneInstance()
    {
        // The clone is built through the session constructor, so it starts at Level 3; CopyFrom
        // then sets it to the source's Level.
        return (LeveledExtender)this.CloneFor(this.Context);
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.HoldIndent(this.Level);
    }
}
