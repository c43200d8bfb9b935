namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents SUBSTRING(expression FROM start [FOR length]); Params holds the expression, the start and the length.
	/// </summary>
	public class SQLExpressionFunctionSubString : SQLExpressionFunction
	{
		public SQLExpressionFunctionSubString(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Params[0] is the string, FROM goes before Params[1], and FOR goes before every later
		/// parameter. Three params give SUBSTRING(s FROM 2 FOR 3); one param gives SUBSTRING(s).
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("SUBSTRING");
			builder.WriteSymbol("(");
			if (Params != null)
			{
				for (int i = 0; i < Params.Count; i++)
				{
					if (i > 0)
					{
						builder.Space();
						builder.WriteKeyword(i == 1 ? "FROM" : "FOR");
						builder.Space();
					}
					Params.Items[i].BuildSQL(builder, format);
				}
			}
			builder.WriteSymbol(")");
		}
	}

	/// <summary>
	/// Represents the Firebird predicate: expression [NOT] CONTAINING expression
	/// </summary>
	public class SQLExpressionContaining : SQLExpressionLogicalOperation
	{
		public bool HaveNot;
		public SQLExpressionItem RExpression;

		public SQLExpressionContaining(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionContaining(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionContaining).GetField("RExpression", Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			// HaveNot is not an AST field, so it is copied by hand.
			if (source is SQLExpressionContaining)
				HaveNot = ((SQLExpressionContaining)source).HaveNot;
		}

		/// <summary>
		/// Hook that lets subclasses change only the keyword while keeping the NOT placement and
		/// the right operand.
		/// </summary>
		protected virtual void BuildOperator(SQLBuilder builder)
		{
			builder.WriteKeyword("CONTAINING");
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			builder.Space();
			if (HaveNot)
			{
				builder.WriteKeyword("NOT");
				builder.Space();
			}
			BuildOperator(builder);
			builder.Space();
			BuildASTField(RExpression, builder, format);
		}
	}

	/// <summary>
	/// Represents the Firebird predicate: expression [NOT] STARTING [WITH] expression
	/// </summary>
	public class SQLExpressionStarting : SQLExpressionContaining
	{
		public bool HaveWith;

		public SQLExpressionStarting(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionStarting(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			// HaveWith is copied for the same reason as HaveNot.
			if (source is SQLExpressionStarting)
				HaveWith = ((SQLExpressionStarting)source).HaveWith;
		}

		protected override void BuildOperator(SQLBuilder builder)
		{
			builder.WriteKeyword("STARTING");
			if (HaveWith)
			{
				builder.Space();
				builder.WriteKeyword("WITH");
			}
		}
	}

	/// <summary>
	/// Represents the full-text predicates CONTAINS / FREETEXT (column | *, 'search text')
	/// </summary>
	public class SQLExpressionFulltextSearchItem : SQLExpressionItem
	{
		public AstTokenKeyword FunctionName;
		public SQLObjectColumn Column;
		public AstTokenString What;

		public SQLExpressionFulltextSearchItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionFulltextSearchItem).GetField("FunctionName", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionFulltextSearchItem).GetField("Column", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionFulltextSearchItem).GetField("What", Helpers.ReflectionBindingFlags));
		}

		public override bool IsLogical()
		{
			return true;
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(FunctionName, builder, format);
			builder.WriteSymbol("(");
			// A null Column writes "*", searching all indexed columns.
			if (Column != null)
				Column.BuildSQL(builder, format);
			else
				builder.WriteSymbol("*");
			builder.WriteSymbol(",");
			builder.Space();
			BuildASTField(What, builder, format);
			builder.WriteSymbol(")");
		}
	}

	/// <summary>
	/// Represents an assignment to a local variable in the select list: @variable operator expression
	/// </summary>
	public class SQLExpressionLocalVarOperation : SQLExpressionItem
	{
		public AstTokenBuiltin LocalVariableName;
		public AstTokenSymbol Operation;
		public SQLExpressionItem Expression;

		public SQLExpressionLocalVarOperation(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionLocalVarOperation).GetField("LocalVariableName", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionLocalVarOperation).GetField("Operation", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionLocalVarOperation).GetField("Expression", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(LocalVariableName, builder, format);
			builder.Space();
			BuildASTField(Operation, builder, format);
			builder.Space();
			BuildASTField(Expression, builder, format);
		}
	}
}
