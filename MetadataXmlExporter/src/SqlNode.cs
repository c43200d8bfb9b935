/*
 * Base for the node types here. It keeps the bound report item, an owned result field list, the
 * join kind and join condition, the alias and a column-name list, and it defines the render and
 * result-collection steps that subclasses override. RenderCore emits the node and then its alias.
 * RenderText captures Emit output as a string, which the default CollectResults hands to the
 * session to fill Results.
 */
using System;
using System.Collections;

using System.Reflection;

internal abstract class SqlNode : ExtendableComponent
{
    /// <summary>
    /// Returned by Source only while the session configuration still contains it.
    /// </summary>
    private ReportItem source;
    private FieldDefinitionList results;
    
    public ReportItem Source
    {
        get
        {
            return GetSource();
        }
        set
        {
            SetSource(value);
        }
    }
    public FieldDefinitionList Results
    {
        get
        {
            return results;
        }
        set
        {
            SetResults(value);
        }
    }

    internal FlagBase JoinKind;
    internal SqlExpression JoinOn;

    internal ValueCheckExpression Alias;
    public ExtenderList ColumnNamesList;

    internal abstract void Emit(TextEmitter emitter, RunnerOptions options);

    internal SqlNode(DataSession context) : base(context)
    {
        // Each node owns a result list from construction; ReleaseAll disposes it.
        this.results = new FieldDefinitionList(null, Context);
    }

    internal void ReleaseAll()
    {
        results.Dispose();
        Detach();
    }

    internal SqlNode CloneNode(DataSession session)
    {
        return (SqlNode)CloneFor(session);
    }

    internal string RenderText(TextEmitter emitter)
    {
        emitter.BeginDocument();
        try
        {
            Emit(emitter, emitter.Header);
        }
        finally
        {
            emitter.EndDocument();
        }
        return emitter.Result;
    }

    #region SOB
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(SqlNode).GetField(StringDecoder.Decode("", 60032), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(SqlNode).GetField(StringDecoder.Decode("", 63021), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(SqlNode).GetField(StringDecoder.Decode("", 60661), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(SqlNode).GetField(StringDecoder.Decode("", 58556), SqlHelpers.InstanceMembers));
    }

    internal override void CopyFrom(object other)
    {
        base.CopyFrom(other);
        if (other is SqlNode)
        {
            // Assigning Results goes through SetResults, which passes the other node's list to
            // this node's own list and never replaces the owned list object.
            Results = ((SqlNode)other).Results;
            Source = ((SqlNode)other).Source;
        }
    }
    #endregion

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        Emit(emitter, options);
        RenderAlias(emitter, options);
    }

    /// <summary>
    /// A null JoinKind falls back to a fixed separator token between list items.
    /// </summary>
    internal void EmitJoinKind(TextEmitter emitter, RunnerOptions options)
    {
        if (JoinKind != null)
            JoinKind.Render(emitter, options);
        else
            emitter.WriteToken(StringDecoder.Decode("", 62727));
    }
    
    internal virtual void RenderAlias(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias != null)
        {
            emitter.HoldIndent(3);
            Alias.Render(emitter, options);
        }
    }

    /// <summary>
    /// Clears Results, then, unless the configuration suppresses it, renders this node through the
    /// read-only slot emitter and lets the session fill Results from the formatted label; empty
    /// text leaves Results empty.
    /// </summary>
    internal virtual void CollectResults(ArrayList sources, ArrayList targets, bool isFunction)
    {
        Results.ClearItems();

        if (!Context.Configuration.IsSuppressed)
        {
            string s = RenderText(Context.ReadOnlySlot);
            if (!string.IsNullOrEmpty(s))
            {
                s = Context.Connection.FormatLabel("", s);
                Context.NotifyAttributeChanged(s, Results);
            }
        }
    }
    
    private ReportItem GetSource()
    {
        // Returns null when there is no configuration or the stored item is no longer in it, so a
        // removed item is never returned.
        if (Context.Configuration == null)
            return null;
        if (Context.Configuration.IndexOfItem(source) != -1)
            return source;
        return null;
    }

    private void SetSource(ReportItem value)
    {
        source = value;
    }

    private void SetResults(FieldDefinitionList value)
    {
        // Nothing happens when the node's own list is passed back in.
        if (results != value)
            results.OnSourceChanged(value);
    }
    
    /// <summary>
    /// The base version always returns true, writing either the alias target or the whole node.
    /// </summary>
    internal virtual bool EmitWithAlias(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias != null)
            Alias.WriteAliasTarget(emitter, options);
        else
            Emit(emitter, options);

        return true;
    }

    internal virtual void WriteSourceLink(TextEmitter emitter, RunnerOptions options) {}
};
