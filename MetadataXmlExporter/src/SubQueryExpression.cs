/*
 * Wraps a nested query block in a token pair and, when a column-name list is set, appends that
 * list in a second token pair with a separator token and two breaks between names. Results come
 * from the scope of the block's first match and stay empty when there is none.
 */
using System.Collections;
using System.Reflection;

internal class SubQueryExpression : SqlNode
{
    internal BlockNode SubQuery;

    internal SubQueryExpression(DataSession context) : base(context) {}

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(SubQueryExpression).GetField(StringDecoder.Decode("", 63741), SqlHelpers.InstanceMembers));
    }
    
    #region element
    internal override void Emit(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteToken(StringDecoder.Decode("", 60317));
        // The nested block is rendered with emitter.Prefix as its options, not the options passed
        // in.
        RenderChainDefault(SubQuery, emitter, emitter.Prefix);
        emitter.WriteToken(StringDecoder.Decode("", 58385));
    }
    #endregion 

    internal override void CollectResults(ArrayList sources, ArrayList targets, bool isFunction)
    {
        Results.ClearItems();

        FragmentMatch match = SubQuery.FindFirst();
        if (match != null)
            Results.OnSourceChanged(match.Scope);
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        base.RenderCore(emitter, options);
        if (ColumnNamesList != null)
        {
            emitter.WriteToken(StringDecoder.Decode("", 60317));
            // PushValue and Pop bracket the column list, and the finally releases the separator's
            // items even if writing fails.
            emitter.PushValue(options.Priority);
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

    /// <summary>
    /// Returns false without an alias, so the caller renders the expression itself.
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
}
