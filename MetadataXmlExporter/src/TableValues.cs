/*
 * Renders its Items node through the default chain, then its alias, and then, when a column-name
 * list is set, that list inside a token pair. A separator token and two breaks are written between
 * the names, under a pushed priority value.
 */
using System.Reflection;

internal class TableValues : SqlNode
{
    public NodeCollection2 Items;

    internal TableValues(DataSession context) : base(context) {}

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        // Registers one field of this type by name, after the base fields.
        registry.AddField(typeof(TableValues).GetField(StringDecoder.Decode("", 63434), SqlHelpers.InstanceMembers));
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        base.RenderCore(emitter, options);
        if (ColumnNamesList != null)
        {
            emitter.WriteToken(StringDecoder.Decode("", 60317));
            emitter.PushValue(options.Priority);
            // The separator's items are released in the finally block, so they are freed even if
            // writing the names throws.
            NodeCollection2 separator = new NodeCollection2(Context);
            try
            {
                separator.AddToken(StringDecoder.Decode("", 62727));
                separator.AddTwoBreaks();
                ColumnNamesList.WriteWithSeparator(emitter, options, separator);
            }
            finally
            {
                separator.ReleaseItems();
            }
            emitter.Pop();
            emitter.WriteToken(StringDecoder.Decode("", 58385));
        }
    }

    internal override void Emit(TextEmitter emitter, RunnerOptions options)
    {
        RenderChainDefault(Items, emitter, options);
    }
}
