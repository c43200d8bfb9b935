/*
 * Represents a call written as a name followed by an argument list. Emit wraps the name and the
 * arguments between the connection's before- and after-render hooks. The name comes from the bound
 * Source's comment when there is one and the emitter is enabled, and from the Name reference
 * otherwise. CollectResults fills Results from the Source's conditions, or by passing the session
 * a label built from the call name and one placeholder per argument. When that label yields
 * fields, they are pushed back to the Source and its parameter list is grown.
 */
using System.Collections;
using System.Reflection;


internal class FunctionCall2 : SqlNode
{
    #region Public properties

    internal TableReference Name;
    
    /// <summary>
    /// Arguments; may be null, in which case no arguments are written.
    /// </summary>
    internal NodeSequence Params;
           
    #endregion

    #region Public methods

    #region SOB

    internal FunctionCall2(DataSession context) : base(context)
    {
    }

    /// <summary>
    /// Registers two of this type's fields by name, after the base fields.
    /// </summary>
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(FunctionCall2).GetField(StringDecoder.Decode("", 60186), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FunctionCall2).GetField(StringDecoder.Decode("", 63296), SqlHelpers.InstanceMembers));
    }

    #endregion

    internal void EmitValue(TextEmitter emitter, RunnerOptions options)
    {
        // The Source comment replaces Name only when a Source is set, the emitter is enabled and
        // the comment is non-empty.
        if (Source != null && emitter.Enabled && ! string.IsNullOrEmpty(Source.Comment))
        {
            // The comment is written bare in raw format, or when the session reports the object
            // exists and the format is not quoted; otherwise it is wrapped between the
            // connection's Title and Caption.
            if (emitter.Unit == Format.Raw || (Context.ObjectExists(Source.Comment) && emitter.Unit != Format.Quoted))
            {
                emitter.WriteSegment(Source.Comment);
            }
            else
            {
                emitter.WriteSegment(Context.Connection.Title + Source.Comment + Context.Connection.Caption);
            }
            return;
        }

        Name.WriteExpanded(emitter, options);
        Name.WriteLink(emitter, options);
    }
    
    internal void EmitArguments(TextEmitter emitter, RunnerOptions options)
    {            
        // The token pair is written when there is at least one argument or when the connection
        // asks for it, so an empty pair can appear with zero arguments.
        if ((Params != null && Params.Count > 0) || Context.Connection.ShowsDetailSuffix())
        {
            emitter.WriteToken(StringDecoder.Decode("", 60317));
            
            if (Params != null)
            {
                // A temporary separator node holds the token and two breaks written between
                // arguments; ReleaseItems frees its items afterwards.
                NodeCollection2 separator = new NodeCollection2(Context);
                separator.AddToken(StringDecoder.Decode("", 62727));
                separator.AddTwoBreaks();
                Params.WriteWithSeparator(emitter, options, separator);
                separator.ReleaseItems();
            }

            emitter.WriteToken(StringDecoder.Decode("", 58385));
        }
    }

    #endregion
    internal override void Emit(TextEmitter emitter, RunnerOptions options)
    {                                                
        Context.Connection.OnBeforeRender(emitter, options);
        {
            EmitValue(emitter, options);
            EmitArguments(emitter, options);
        }

        Context.Connection.OnAfterRender(emitter, options);
    }

    internal override void CollectResults(ArrayList sources, ArrayList targets, bool isFunction)
    {            
        // A Source whose conditions are not dirty is updated first, so the following check sees
        // current conditions.
        if (Source != null && !Source.Conditions.IsDirty)
        {
            Source.UpdateQuietly();
        }

        if (Source != null && Source.Conditions.IsDirty)
        {
            Results.OnSourceChanged(Source.Conditions);
        }    
        else
        {                
            Results.ClearItems();

            if (!Context.Configuration.IsSuppressed)
            {
                // One placeholder per argument, joined by a separator token; e.g. three arguments
                // give placeholder, separator, placeholder, separator, placeholder. With null or
                // zero arguments the string stays empty.
                string placeholders = "";
                if (Params != null)
                    for (int i = 0; i < Params.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(placeholders))
                            placeholders += StringDecoder.Decode("", 62727);
                        placeholders += StringDecoder.Decode("", 60233);
                    }

                // The label combines the call name, rendered through the read-only slot emitter,
                // with the placeholders; the session fills Results from it.
                Context.NotifyAttributeChanged(Context.Connection.FormatLabelWithSuffix("", RenderStatement(Context.ReadOnlySlot), placeholders), Results);
                if (Source != null && Results.IsDirty)
                {
                    Source.Conditions.OnSourceChanged(Results);

                    // One parameter is created per argument, and ForceReload is set so the new
                    // parameters are picked up.
                    if (Source is ParameterOwner && Params != null)
                    {              
                        for (int i = 0; i < Params.Count; i++)
                            ((ParameterOwner)Source).Parameters.CreateParameter();
                        ((ParameterOwner)Source).Parameters.ForceReload = true;
                    }
                }
            }
        }

        // Whenever the Source ends with dirty conditions, Results are loaded from them; for
        // functions, data type and size are then copied position by position, which assumes both
        // lists share order and length.
        if (Source != null && Source.Conditions.IsDirty)
        {
            Results.OnSourceChanged(Source.Conditions);
            if (isFunction)
                for (int i = 0; i < Results.Count; i++)
                {
                    FieldDefinition field = Results[i];
                    FieldDefinition sourceField = Source.Conditions[i];
                    field.DataType = sourceField.DataType;
                    field.Size = sourceField.Size;
                }
        }
    }

    /// <summary>
    /// The finally pairs BeginDocument with EndDocument even if rendering throws; only the call
    /// name is rendered, not the arguments.
    /// </summary>
    internal string RenderStatement(TextEmitter emitter)
    {
        emitter.BeginDocument();
        try
        {
            EmitValue(emitter, emitter.Header);
        }
        finally
        {
            emitter.EndDocument();
        }
        return emitter.Result;
    }

    #region element

    internal override void InitializeRecursive(bool initialize)
    {
        ArrayList children = new ArrayList();
        if (initialize)
            OnInitialize();

        this.CollectChildren(children);
        for (int i = 0; i < children.Count; i++)
            ((TreeNode2)children[i]).InitializeRecursive(children[i] != Name);
    }

    /// <summary>
    /// Writes the alias target and returns true when an alias exists; otherwise returns false so
    /// the caller renders the call itself.
    /// </summary>
    internal override bool EmitWithAlias(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias != null)
        {                
            Alias.WriteAliasTarget(emitter, options);                        
            return true;                    
        }
        return false;                       
    }
    #endregion
}
