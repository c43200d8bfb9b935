
/*
 * AST nodes for SQL Server syntax: a COLLATE suffix, a full-text table function used as a FROM
 * source, and a COMPUTE clause built from aggregate items with an optional BY list. Each node
 * lists its child fields in GetASTFields by reflection on field name and writes its SQL text
 * through SQLBuilder in BuildSQLDirect or BuildExpression.
 */
namespace CyviNix.SyveVio
{
	public class MSSQLCollate : AstNode
	{
		public AstTokenIdentifier Collation;

		public MSSQLCollate(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// GetField looks fields up by exact name, so renaming a field without changing its
			// string here makes the lookup return null.
			l.Add(GetType().GetField("Collation"));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("COLLATE");
            builder.Space();
			this.BuildASTField(this.Collation, builder, format);
		}
	}
}

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Writes a call of the form FuncName(Name, FromCol or *, What[, Count]).
	/// </summary>
	public class MSSQLFromFullTextQuery : SQLFromObject
    {  
      public AstToken FuncName;
      public SQLObjectColumn FromCol;
      public AstToken What;
      public AstTokenNumber Count;

      public MSSQLFromFullTextQuery(BaseSQLContext sqlContext) : base(sqlContext)
      { 
      }

      protected override void GetASTFields(AstFieldList l)
      { 
        base.GetASTFields(l);
        l.Add(GetType().GetField("FuncName"));
        l.Add(GetType().GetField("FromCol"));
        l.Add(GetType().GetField("What"));
        l.Add(GetType().GetField("Count"));
      }

      public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
      {
        this.BuildASTField(FuncName, builder, format);              
        builder.WriteSymbol("(");

        // Name is inherited from SQLFromObject, not declared here.
        this.BuildASTField(this.Name, builder, format);              

        builder.WriteSymbol(","); 
        
        // With no column given, the second argument is written as * instead.
        if (this.FromCol != null)
          this.FromCol.BuildSQL(builder, format);
        else
          builder.WriteSymbol("*");

        builder.WriteSymbol(","); 

        this.BuildASTField(What, builder, format);

        // Count is optional; when null, What is followed directly by the closing parenthesis with
        // no trailing comma.
        if (this.Count != null)
        {
          builder.WriteSymbol(","); 
          this.Count.BuildSQL(builder, format);
        }

        builder.WriteSymbol(")");              
      }

    }
}

namespace CyviNix.SyveVio
{
	public class SQLComputeItem : AstNode
	{
		public SQLQualifiedName FuncName;
		public SQLExpressionItem Expression;

		public SQLComputeItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("FuncName"));
			l.Add(GetType().GetField("Expression"));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
            // FuncName is optional; when null, only the parenthesized expression is written.
            if (this.FuncName != null)
            {                
                this.SQLContext.AggregateNormalize(this.FuncName);
                this.FuncName.BuildSQL(builder, format);
            }

			builder.WriteSymbol("(");
			this.BuildASTField(this.Expression, builder, format);
			builder.WriteSymbol(")");
		}
	}
}

namespace CyviNix.SyveVio
{
	public class SQLComputeClause : AstNodeWithList
	{
		public SQLExpressionList ByPart;

		public SQLComputeClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("ByPart"));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("COMPUTE");
            builder.Space();
			// This indent is paired with EndIndent at the end; dropping either leaves later output
			// wrongly indented.
			builder.AddIndent(format.IndentInPart);

			// The base class writes the list of compute items.
			base.BuildSQLDirect(builder, format);

			if (this.ByPart != null)
			{
                builder.Space();
                builder.WriteKeyword("BY");
				builder.Space();
				this.ByPart.BuildSQL(builder, format);
			}
			builder.EndIndent();
		}
	}
}
