namespace CyviNix.SyveVio
{
	/// <summary>
	///  MSSQLSubSelectStatementExtender class extends sub-select statements for Microsoft SQL Server syntax
	/// </summary>
public class MSSQLSubSelectStatementExtender : AstExtender
{
    /// <summary>
    //  Compute clause of the queried result set
    /// </summary>
    public SQLComputeClause Compute;

    /// <summary>
    //  FOR clause of the queried result set
    /// </summary>
    public AstNodeWithList ForClause;

    /// <summary>
    //  Options of select statement
    /// </summary>
    public AstNodeWithList Option;

    /// <summary>
    //  Creates an instance of the class
    /// </summary>
    /// <param name="sqlContext">SQL context</param>
    public MSSQLSubSelectStatementExtender(BaseSQLContext sqlContext)
        : base(sqlContext)
    {
    }

    /// <summary>
    //  Append field information to AstFieldList
    /// </summary>
    /// <param name="l">the list to which field information is added</param>
    protected override void GetASTFields(AstFieldList l)
    {
        base.GetASTFields(l);
        l.Add(typeof(MSSQLSubSelectStatementExtender).GetField("Compute", Helpers.ReflectionBindingFlags));
        l.Add(typeof(MSSQLSubSelectStatementExtender).GetField("ForClause", Helpers.ReflectionBindingFlags));
        l.Add(typeof(MSSQLSubSelectStatementExtender).GetField("Option", Helpers.ReflectionBindingFlags));
    }

    /// <summary>
    //  Builds SQL representation of this node.
    /// </summary>
    /// <param name="n">Current node</param>
    /// <param name="builder">SQL builder</param>
    /// <param name="format">SQL format options</param>
    public override void BuildSQLForNode(AstNode n, SQLBuilder builder, 
        SQLBuilderSelectFormat format)
    {
        base.BuildSQLForNode(n, builder, format);
        if (Compute != null)
        {
            builder.NewLineOrSpace(format.MainPartsFromNewLine);
            Compute.BuildSQL(builder, format);
        }
        if (ForClause != null)
        {
            builder.NewLineOrSpace(format.MainPartsFromNewLine);
            ForClause.BuildSQL(builder, format);
        }
        if (Option != null)
        {
            builder.NewLineOrSpace(format.MainPartsFromNewLine);
            Option.BuildSQL(builder, format);
        }
    }
}
}
