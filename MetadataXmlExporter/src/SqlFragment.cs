/// <summary>
/// Holds a text value and an IsEnabled flag. WriteText writes the text and, when the flag is set, a
/// decoded token after it. Render wraps WriteText in BeginDocument and EndDocument on the emitter,
/// using the emitter's Header as options, and returns the emitter's Result. CopyFrom copies both
/// values from another SqlFragment.
/// </summary>
class SqlFragment : ExtendableComponent
{
    private string textValue;
    private bool isEnabled;

    internal string TextValue
    {
        get { return textValue; }
        set { textValue = value; }
    }

    internal bool IsEnabled
    {
        get { return isEnabled; }
        set { isEnabled = value; }
    }

    internal SqlFragment(DataSession session) : base(session)
    {
        // New fragments start with a decoded default text.
        this.textValue = StringDecoder.Decode("", 62275);
    }

    internal string Render(TextEmitter emitter)
    {
        emitter.BeginDocument();

        try
        {
            WriteText(emitter, emitter.Header);
        }
        finally
        {
            emitter.EndDocument();
        }

        return emitter.Result;
    }

    internal override void CopyFrom(object source)
    {
        base.CopyFrom(source);

        if (source is SqlFragment)
        {
            this.textValue = ((SqlFragment)source).TextValue;
            this.isEnabled = ((SqlFragment)source).IsEnabled;
        }
    }

    internal void WriteText(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(this.TextValue);

        if (this.IsEnabled)
        {
            emitter.HoldDefaultIndent();
            emitter.WriteText(StringDecoder.Decode("", 60247));
        }
    }
}
