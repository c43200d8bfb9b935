/*
 * Holds a PostgreSQL SELECT INTO clause as a syntax tree node and writes it back as "INTO
 * [TEMPORARY] TABLE name".
 */
namespace CyviNix.SyveVio
{
public class PostgreSQLSelectIntoClause : AstNode
{
    /// <summary>
    /// When true, TEMPORARY is written between INTO and TABLE.
    /// </summary>
    public bool Temporary;
    public SQLQualifiedName TableName;

    public PostgreSQLSelectIntoClause(BaseSQLContext sqlContext) : base(sqlContext)
    {
    }

    protected override void GetASTFields(AstFieldList l)
    {
        base.GetASTFields(l);
        // Only TableName is registered as a tree field.
        l.Add(GetType().GetField("TableName"));
    }

    public override void Assign(object source)
    {
        base.Assign(source);
        if (source is PostgreSQLSelectIntoClause)
        {
            var intoClause = (PostgreSQLSelectIntoClause)source;
            // Temporary is not among the fields listed in GetASTFields, so it is copied here by
            // hand.
            Temporary = intoClause.Temporary;
        }
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
        builder.WriteKeyword("INTO");
        // Indentation opened here is closed by EndIndent after the table name. For example,
        // Temporary=true with table t gives "INTO TEMPORARY TABLE t".
        builder.AddIndent(format.IndentInPart);
        builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
        if (Temporary)
        {
            builder.WriteKeyword("TEMPORARY");
            builder.Space();
        }

        builder.WriteKeyword("TABLE");
        builder.Space();

        BuildASTField(TableName, builder, format);
        builder.EndIndent();
    }
}
}
