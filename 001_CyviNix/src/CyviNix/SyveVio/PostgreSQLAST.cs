/*
 * PostgreSQL-specific syntax-tree nodes that each write their own SQL text through a SQLBuilder: a
 * schema-qualified operator wrapped as FUNCTION(...), positional parameters written as $n, array
 * subscripts and slices, and an extender that appends LIMIT and OFFSET after a sub-select. Each
 * node's GetASTFields first takes the base class's field list and then adds its own public fields
 * by name, so those names must match the field declarations.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    #region Operator
    public class PostgreSQLOperator : SQLOperator
    {
        /// <summary>
        /// Optional schema qualifier; when null, the operator is written without a schema prefix.
        /// </summary>
        public AstTokenIdentifier	SchemaName;

        public PostgreSQLOperator(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields (l);
            // GetField looks the field up by its name string, so renaming SchemaName without
            // changing this string makes the lookup return null.
            l.Add(this.GetType().GetField("SchemaName"));
        }

		#region Overrided members

		/// <summary>
		/// With SchemaName s the output is FUNCTION(s. followed by the base operator text and a
		/// closing parenthesis; without a schema it is FUNCTION( base text ).
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FUNCTION");
            builder.WriteSymbol("(");

            if (SchemaName != null)
            {
                SchemaName.BuildSQL(builder, format);
                builder.WriteSymbol(".");
            }

            base.BuildSQLDirect(builder, format);
            builder.WriteSymbol(")");
		}

		#endregion
	
    }
    #endregion

    #region PositionalParam
    public class PostgreSQLPositionalParam : SQLExpressionItem
    {
        /// <summary>
        /// Written unchanged after the dollar sign, so 2 becomes $2.
        /// </summary>
        public int		ParamNum;

        public PostgreSQLPositionalParam(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        
		#region Overrided members

        public override void Assign(object source)
        {
            base.Assign(source);

            // ParamNum is copied only when the source is also a positional parameter; for any
            // other source it keeps its current value.
            if (source is PostgreSQLPositionalParam)
				ParamNum = ((PostgreSQLPositionalParam)source).ParamNum;
        }

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol("$");
            builder.WriteNumber(ParamNum.ToString());
		}

		#endregion
    }
    #endregion

    #region ExpressionArraySelection
    public class PostgreSQLExpressionArraySelection : SQLExpressionExpressionItem
    {
        public SQLExpressionItem	BeginIndex;
        public SQLExpressionItem	EndIndex;

        public PostgreSQLExpressionArraySelection(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        public PostgreSQLExpressionArraySelection(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression)
        {
        }

        
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields (l);

            l.Add(this.GetType().GetField("BeginIndex"));
            l.Add(this.GetType().GetField("EndIndex"));
        }

		#region Overrided members

		/// <summary>
		/// The array expression comes first from the base class; BeginIndex is built without a null
		/// check, so it must be set. BeginIndex 1 and EndIndex 3 give expr[1:3], and with EndIndex
		/// null the result is expr[1].
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
            builder.WriteSymbol("[");
            
            BeginIndex.BuildSQL(builder, format);
            
            if (EndIndex != null)
            {
                builder.WriteSymbol(":");
                EndIndex.BuildSQL(builder, format);
            }
            
            builder.WriteSymbol("]");
		}

		#endregion
    }
    #endregion

    #region SubSelectStatementExtender
    public class PostgreSQLSubSelectStatementExtender : AstExtender
    {
        public SQLLimit		Limit;
        public SQLOffset	Offset;

        public PostgreSQLSubSelectStatementExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

		#region Overrided members

		/// <summary>
		/// The node must be a SQLSubSelectStatement, or the cast throws. The statement text comes
		/// first, then LIMIT, then OFFSET, and each clause is skipped when its field is null.
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLSubSelectStatement lStatement = (SQLSubSelectStatement)n;

			lStatement.BuildSQLDirect(builder, format);
            this.BuildLimit(builder, format);
            this.BuildOffset(builder, format);
		}

		#endregion
        
        public void BuildLimit (SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (Limit != null)
            {
                // Puts the clause on a new line or after a space, depending on the format's
                // MainPartsFromNewLine setting.
                builder.NewLineOrSpace(format.MainPartsFromNewLine);
                Limit.BuildSQL (builder, format);
            }
        }

        public void BuildOffset (SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (Offset != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine);
                Offset.BuildSQL (builder, format);
            }
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields (l);

            l.Add(this.GetType().GetField("Limit"));
            l.Add(this.GetType().GetField("Offset"));
        }
    }
    #endregion
}
