/// <summary>
/// Renders an expression together with its optional alias through a TextEmitter. A DerivedAliasNode
/// alias is written before the expression with a separating token, and any other alias is written
/// after it. When there is no alias and the emitter's Bold flag is set, a column whose field has a
/// relation is followed by a temporary negated NullCheckExpression that names the field, and that
/// node is detached once rendered.
/// </summary>
class AliasedExpression : SqlNode2
{
    internal AliasExpression Alias;
    internal SqlExpression Expression;

    internal AliasedExpression(DataSession session) : base(session)
    {

    }

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);

        registry.AddField(typeof(AliasedExpression).GetField(StringDecoder.Decode("", 60661), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(AliasedExpression).GetField(StringDecoder.Decode("", 60131), SqlHelpers.InstanceMembers));
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        if (Alias != null && (Alias as DerivedAliasNode) != null)
        {
            Alias.Render(emitter, options);

            emitter.HoldDefaultIndent();
            emitter.WriteToken(StringDecoder.Decode("", 58430));
            emitter.HoldDefaultIndent();
        }

        RenderChainDefault(Expression, emitter, options);

        if (Alias != null && !(Alias is DerivedAliasNode))
        {
            emitter.HoldDefaultIndent();
            Alias.Render(emitter, options);
        }

        // The extra null-check part is written only when there is no alias, there is an expression
        // and Bold is true. For example, an unaliased column reference to a related field gets it,
        // but an aliased one does not.
        if (Alias != null || Expression == null || emitter.Bold == false)
        {
            return;
        }

        SqlExpression unwrapped = SqlHelpers.UnwrapLeft(Expression);

        if (!(unwrapped is ColumnReference))
        {
            return;
        }

        LinkItem column = ((ColumnReference)unwrapped).Column;

        if (column == null)
        {
            return;
        }

        FieldDefinition field = column.Group;

        if (field == null || field.HasRelation() == false)
        {
            return;
        }

        NullCheckExpression fieldAlias = new NullCheckExpression(Context);

        try
        {
            fieldAlias.Negated = true;

            // The field's first name node is cloned when it is a CasedTextNode; otherwise a new
            // node is built from the field's DisplayName.
            if (field.Name[0] is CasedTextNode)
            {
                fieldAlias.Alias = field.Name[0].CloneNode(Context);
            }
            else
            {
                fieldAlias.Alias = new CasedTextNode(Context, field.DisplayName);
            }

            emitter.HoldDefaultIndent();
            fieldAlias.Render(emitter, options);
        }
        finally
        {
            // Detaching in finally releases the temporary node even when rendering throws.
            fieldAlias.Detach();
        }
    }
}
