/// <summary>
/// Renders its DatabaseObject, or nothing when that is null. When Source is set, the source is
/// written with its alias, followed by a decoded token and the source's link; otherwise the object
/// itself is written, followed by the token.
/// </summary>
class TableReference2 : SqlNode2
{
    internal TableReference DatabaseObject;

    internal TableReference2(DataSession session) : base(session)
    {

    }

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);

        registry.AddField(typeof(TableReference2).GetField(StringDecoder.Decode("", 59427), SqlHelpers.InstanceMembers));
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        if (DatabaseObject == null)
        {
            return;
        }

        if (DatabaseObject.Source != null)
        {
            DatabaseObject.Source.EmitWithAlias(emitter, options);
        }
        else
        {
            DatabaseObject.Render(emitter, options);
        }

        emitter.WriteToken(StringDecoder.Decode("", 59430));

        if (DatabaseObject.Source != null)
        {
            DatabaseObject.Source.WriteSourceLink(emitter, options);
        }
    }
}
