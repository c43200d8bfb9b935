/*
 * Represents a reference to a named object in the output. In italic mode Emit writes the Source's
 * formula. Otherwise it writes the Source comment, raw or wrapped in the connection's Title and
 * Caption, or else the FromObj reference with its link. Results come from the Provider's column
 * scope when one is set, from the base rendering path when no Source is bound, and from the
 * Source's conditions otherwise. EmitWithAlias, WriteSourceLink and RenderAlias split the same
 * alias, comment or FromObj choice across separate output steps.
 */
using System;
using System.Collections;
using System.Reflection;

internal class ObjectReference : SqlNode
{
    /// <summary>
    /// When set, it supplies Results through its ColumnScope ahead of any Source.
    /// </summary>
    private Action provider;

    internal Action Provider
    {
        get
        {
            return provider;
        }
        set
        {
            provider = value;
        }
    }
    internal TableReference FromObj;

    internal ObjectReference(DataSession context) : base(context) {}

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(ObjectReference).GetField(StringDecoder.Decode("", 60780), SqlHelpers.InstanceMembers));
    }

    internal override void CopyFrom(object source)
    {
        base.CopyFrom(source);
        // The provider is not carried over, so a copy takes its results from Source or from the
        // base path.
        provider = null;
    }

    #region element
    internal override void Emit(TextEmitter emitter, RunnerOptions options)
    {
        // The formula check comes first, so in italic mode a formula wins over both the comment
        // and FromObj.
        if (Source != null && emitter.Italic && Source.HasFormula())
        {
            Source.Formula.Render(emitter, options);
            return;
        }

        if (Source != null && emitter.Enabled && ! string.IsNullOrEmpty(Source.Comment))
        {
            if (emitter.Unit == Format.Raw || (Context.ObjectExists(Source.Comment) && emitter.Unit != Format.Quoted))
            {
                emitter.WriteSegment(Source.Comment);
            }
            else emitter.WriteSegment(Context.Connection.Title + Source.Comment + Context.Connection.Caption);
        }
        else
        {
            FromObj.WriteExpanded(emitter, options);
            FromObj.WriteLink(emitter, options);
        }
    }
    #endregion
    internal override void CollectResults(ArrayList sources, ArrayList targets, bool isFunction)
    {            
        if (Provider != null)
            Results.OnSourceChanged(Provider.ColumnScope);
        else if (Source == null)
        {
            // Any exception from the base rendering path is swallowed and leaves Results empty.
            try
            {
                base.CollectResults(sources, targets, isFunction);
            }
            catch
            {
                Results.ClearItems();
            }
        }
        else
        {
            if (!Source.Conditions.IsDirty)
                Source.UpdateQuietly();

            Results.OnSourceChanged(Source.Conditions);

            // For functions, data type and size are copied from the Source conditions by position.
            if (isFunction)
            {                    
                for (int i = 0; i < Results.Count; i++)
                {
                    FieldDefinition value = Results[i];

                    FieldDefinition orgValue = Source.Conditions[i];

                    value.DataType = orgValue.DataType;
                    value.Size = orgValue.Size;
                }
            }
        }            
    }

    internal override void InitializeRecursive(bool initialize)
    {                       
        if (initialize)
            OnInitialize();

        ArrayList children = new ArrayList();
        this.CollectChildren(children);
        for (int i = 0; i < children.Count; i++)
            ((TreeNode2)children[i]).InitializeRecursive(children[i] != FromObj);
    }

    internal override bool EmitWithAlias(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias != null)
        {
            Alias.WriteAliasTarget(emitter, options);
            return true;
        }
        else
        {
            // Without an alias this always returns true, writing the comment or FromObj without
            // its link, which WriteSourceLink writes separately.
            if (Source != null &&
                emitter.Enabled && !string.IsNullOrEmpty(Source.Comment))
            {
                if (emitter.Unit == Format.Raw || (Context.ObjectExists(Source.Comment) && emitter.Unit != Format.Quoted))
                {
                    emitter.WriteSegment(Source.Comment);
                }
                else
                    emitter.WriteSegment(Context.Connection.Title + Source.Comment + Context.Connection.Caption);
            }
            else
                FromObj.WriteExpanded(emitter, options);
            return true;
        }
    }

    internal override void WriteSourceLink(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias == null)
        {
            // No link is written when an alias exists or when the comment was written in place of
            // FromObj, matching the choice in EmitWithAlias.
            if (Source != null && emitter.Enabled && !string.IsNullOrEmpty(Source.Comment))
                return;
            FromObj.WriteLink(emitter, options);
        }
    }

    internal override void RenderAlias(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias == null && emitter.Italic)
        {
            // In italic mode a formula source gets a temporary alias expression named after the
            // comment (when enabled and non-empty) or a cased copy of the source name. It is
            // detached in the finally block so it never outlives the call.
            if (Source != null && Source.HasFormula())
            {
                emitter.HoldDefaultIndent();
                {
                    ValueCheckExpression aliasExpression = new ValueCheckExpression(Context);
                    try
                    {
                        if (emitter.Enabled && ! string.IsNullOrEmpty(Source.Comment))
                            aliasExpression.Alias = new CasedTextNode(Context, Source.Comment);
                        else
                            aliasExpression.Alias = Source.Name.CloneCasedText(Context);
                        aliasExpression.Render(emitter, options);
                    }
                    finally
                    {
                        aliasExpression.Detach();
                    }
                }
                return;
            }
        }

        base.RenderAlias(emitter, options);
    }
}
