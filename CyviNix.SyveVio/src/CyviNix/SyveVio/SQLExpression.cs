/*
 * Defines syntax-tree nodes for SQL expressions and query clauses. Each node with child nodes
 * registers their fields through reflection in GetASTFields. Each node renders itself in
 * BuildSQLDirect by writing keywords, symbols, spaces and child nodes to an SQLBuilder. Some nodes
 * add text before, after or around the base class output, while the list and clause nodes write
 * their own text only. Lists are written through BuildList with a separator node that holds a
 * comma and a space.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents analytic window, can contain SQLExpressionPartition, SQLExpressionWindowing and SQLExpressionOrderBy
	/// </summary>
    public class SQLExpressionAnalytic : SQLExpressionNodeList
	{
        public SQLExpressionAnalytic(BaseSQLContext sqlContext) : base(sqlContext)
        {		
        }
	}
	
	/// <summary>
	/// Writes the base comparison output followed by Items in parentheses, e.g. with Items a and b
	/// the tail is "(a, b)".
	/// </summary>
	public class SQLExpressionCompWithSetSetOfExpressions : SQLExpressionCompWithSet
	{
		public SQLExpressionList Items;

		public SQLExpressionCompWithSetSetOfExpressions(BaseSQLContext sqlContext) : base(sqlContext)
        {		
        }

		public SQLExpressionCompWithSetSetOfExpressions(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj) : base(sqlContext, lExpression, operatorObj)
        {
        }

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(typeof(SQLExpressionCompWithSetSetOfExpressions).GetField("Items", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.WriteSymbol("(");
			// A null Items still yields "()", so the parentheses stay balanced.
			if (Items != null)
				using (AstNodeWithList L = new AstNodeWithList(SQLContext))
				{
					//Note, that 2 symbols is used here to avoid incorrect tabulations.
					L.AddSymbol(",");
					L.AddSpace();
					Items.BuildList(builder, format, L);
				}
			builder.WriteSymbol(")");
		}
	}

	/// <summary>
	/// Represent conversion of one type into another without specifying of SQL type (used for LINQ generation).
	/// </summary>
	public class SQLExpressionConvertReverse : SQLExpressionTypeCast
	{
		public SQLExpressionConvertReverse(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionConvertReverse(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Output is CONVERT(<base output>, <CastToType>): the base output comes first inside
			// the parentheses and the target type after the comma.
			builder.WriteKeyword("CONVERT");

			builder.WriteSymbol("(");
			base.BuildSQLDirect(builder, format);
			builder.WriteSymbol(",");
	        builder.Space();

			BuildASTField(CastToType, builder, format);

			builder.WriteSymbol(")");
		}
	}
	
	/// <summary>
	/// Parenthesized list of expressions, e.g. "(1, 2, 3)".
	/// </summary>
	public class SQLExpressionExpressionList : SQLExpressionItem
	{
		public SQLExpressionList Items;

		public SQLExpressionExpressionList(BaseSQLContext sqlContext) : base(sqlContext)
        {		
        }

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(typeof(SQLExpressionExpressionList).GetField("Items", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{

			// No base output is written here, only the parenthesized Items.
			builder.WriteSymbol("(");
			if (Items != null)
				using (AstNodeWithList L = new AstNodeWithList(SQLContext))
				{
					L.AddSymbol(",");
					L.AddSpace();
					Items.BuildList(builder, format, L);
				}

			builder.WriteSymbol(")");
		}
	}

	/// <summary>
	/// Is null expression (EXPR is NULL)
	/// </summary>
	public class SQLExpressionIsValue : SQLExpressionIs
	{
		public AstNode Value;

		public SQLExpressionIsValue(BaseSQLContext sqlContext) : base(sqlContext)
        {		
        }

		public SQLExpressionIsValue(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
        {		
        }

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			// Looked up on the runtime type rather than on this declaring type, unlike the sibling
			// nodes.
			l.Add(GetType().GetField("Value", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Value is appended after the base output and one space.
			base.BuildSQLDirect(builder, format);

			builder.Space();

			if(Value != null)
				Value.BuildSQL(builder, format);
		}
	}

	/// <summary>
	/// Represent logical function (not MSSQL-style comparison function), i.e. returns boolean and can be used without predicate.
	/// </summary>
	public class SQLExpressionLogicalFunction : SQLExpressionFunction
	{
        public SQLExpressionLogicalFunction(BaseSQLContext sqlContext) : base(sqlContext)
        {		
        }

		// возращает True если функция может быть использована в доном контексте без сравнительного выражения
		// например TRUE (0 = 0) вместо ((0 = 0) = TRUE)
        /// <summary> Returns true, if the current context is logical (for example, 'TRUE (0 = 0)' instead of '((0 = 0) = TRUE)')
        /// </summary>
		public override bool IsLogical()
		{
				return(true);
		}

	}

	/// <summary> 
	/// Represent method call expression used for LINQ generator.
	/// </summary>
	public class SQLExpressionMethodCall : SQLExpressionExpressionItem
	{
		public SQLExpressionItem MethodCall;

        public SQLExpressionMethodCall(BaseSQLContext sqlContext) : base(sqlContext)
        {		
        }

        public SQLExpressionMethodCall(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
        {		
        }

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(typeof(SQLExpressionMethodCall).GetField("MethodCall", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Produces &lt;base output&gt;.&lt;MethodCall&gt;, chaining the member call onto the
		/// expression.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.WriteSymbol(".");

			BuildASTField(MethodCall, builder, format);
		}
	}

	/// <summary>
	/// Represents FETCH FIRST <COUNT> ROWS [WITH TIES] query result clause 
	/// </summary>
	public class SQLFetchFirstClause : AstNode
	{
		public SQLExpressionItem Count;

		/// <summary>
		/// Adds PERCENT after Count; ignored when Count is null.
		/// </summary>
		public bool Percent;
		/// <summary>
		/// Chooses WITH TIES instead of ONLY; ignored when Count is null.
		/// </summary>
		public bool WithTies;

		public SQLFetchFirstClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFetchFirstClause).GetField("Count", Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			// Only Count is registered in GetASTFields; the two flags are copied here when the
			// source is the same type and left unchanged otherwise.
			if (source is SQLFetchFirstClause)
				{
					Percent = ((SQLFetchFirstClause)source).Percent;
					WithTies = ((SQLFetchFirstClause)source).WithTies;
				}
		}
	
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Examples: Count 10 with Percent and WithTies gives "FETCH FIRST 10 PERCENT ROWS WITH
			// TIES"; Count 5 with neither gives "FETCH FIRST 5 ROWS ONLY"; a null Count gives
			// "FETCH FIRST ROW ONLY".
			builder.WriteKeyword("FETCH");
			builder.Space();
			builder.WriteKeyword("FIRST");
			// The indent opened here is closed by EndIndent at the end on both branches, so the
			// builder's indentation stays balanced.
			builder.AddIndent(format.IndentInPart);
			// format.NewLineAfterPartKeywords decides whether the count starts on a new line or
			// after a space.
			builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
			if(Count != null)
			{
				BuildASTField(Count, builder, format);
				builder.Space();

				if (Percent)
				{
					builder.WriteKeyword("PERCENT");
					builder.Space();
				}
				 builder.WriteKeyword("ROWS");
				 builder.Space();
				 if(WithTies)
			     {
					builder.WriteKeyword("WITH");
					builder.Space();
					builder.WriteKeyword("TIES");
				 }
			     else
				 {
					builder.WriteKeyword("ONLY");
			     }
			}
			else
			{
				// Without a count a single row is fetched, so the singular ROW is used and both
				// flags are skipped.
				builder.WriteKeyword("ROW");
				builder.Space();
				builder.WriteKeyword("ONLY");
			}
			builder.EndIndent();
		}
	}

	/// <summary>
	/// Represent offset clause of the select query: OFFSET <COUNT> [ROW|ROWS]
	/// </summary>
	public class SQLResultOffsetClause : AstNode
	{
		public SQLExpressionItem Count;

		public SQLResultOffsetClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLResultOffsetClause).GetField("Count", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Always renders "OFFSET <Count> ROWS", using the plural ROWS whatever the count.
			builder.WriteKeyword("OFFSET");
			builder.AddIndent(format.IndentInPart);
			builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
			
			// The count goes on a new line or after a space, depending on
			// format.NewLineAfterPartKeywords.
			BuildASTField(Count, builder, format);
			builder.Space();
			
			builder.WriteKeyword("ROWS");
			builder.EndIndent();
		}
	}
}
