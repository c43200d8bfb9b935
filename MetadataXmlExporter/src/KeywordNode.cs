/// <summary>
/// Renders as one fixed decoded token and holds no fields of its own.
/// </summary>
class KeywordNode : SqlNode2
{
    internal KeywordNode(DataSession session) : base(session)
    {

    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteToken(StringDecoder.Decode("", 57777));
    }
}
