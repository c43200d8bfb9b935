/// <summary>
/// A node sequence that writes one fixed token when SelectAll is set, and otherwise writes its
/// items joined by a separator token whose line breaks depend on the secondary-stage options.
/// </summary>
internal class SelectAllList : NodeSequence
{
    internal bool SelectAll;

    internal SelectAllList(DataSession context) : base(context) {}


    internal override void CopyFrom(object other)
    {
        base.CopyFrom(other);
        if (other is SelectAllList)
        {
            SelectAll = ((SelectAllList)other).SelectAll;
        }
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        if (!SelectAll)
        {
            // The separator is built on each render: a newline before the token when highlighted,
            // then one newline when shadowed or two breaks otherwise. The using block disposes it.
            using (NodeCollection2 separator = new NodeCollection2(Context))
            {
                if (options.SecondaryStage.Highlighted)
                    separator.AddNewline();
                separator.AddToken(StringDecoder.Decode("", 62727));
                if (options.SecondaryStage.Shadowed)
                    separator.AddNewline();
                else
                    separator.AddTwoBreaks();

                WriteWithSeparator(emitter, options, separator);
            }
        }
        else
            emitter.WriteToken(StringDecoder.Decode("", 57777));
    }

    /// <summary>
    /// Writes two fixed texts with the default indent held between them; the list items are not
    /// written here.
    /// </summary>
    internal void EmitBlock(TextEmitter emitter, RunnerOptions options)
    {                                    
        emitter.WriteText(StringDecoder.Decode("", 61207));
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 61018));
    }
}
