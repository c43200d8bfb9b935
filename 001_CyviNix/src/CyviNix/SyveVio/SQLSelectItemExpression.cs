namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a select item in a select expression list.
	/// </summary>
    public class SQLSelectItemExpression : SQLSelectItem
    {
		/// <summary>
		///  The alias of the select item..
		/// </summary>
        public SQLAliasExpression Alias;
		
		/// <summary>
		///  The expression to select.
		/// </summary>
        public SQLExpressionItem Expression;

		// constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public SQLSelectItemExpression(BaseSQLContext sqlContext):base(sqlContext)
        {
        }

		/// <summary>
		/// Populates the list of reflection Fields Information that are a part of the current object.
		/// </summary>
		/// <param name="l">FieldInfo list to be populated.</param>
		protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields (l);
            l.Add(typeof(SQLSelectItemExpression).GetField("Expression", Helpers.ReflectionFlags));
            l.Add(typeof(SQLSelectItemExpression).GetField("Alias", Helpers.ReflectionFlags));
        }

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if( this.Alias is SQLAliasEqualsExpression )
            {
                this.Alias.BuildSQL(builder, format);
                builder.Space();
                builder.WriteSymbol("=");
                builder.Space();
                this.BuildASTField(this.Expression, builder, format);
            }
            else
            {
                this.BuildASTField(this.Expression, builder, format);
                if( this.Alias != null && !(this.Alias is SQLAliasEqualsExpression))
                {
                    builder.Space();
                    this.Alias.BuildSQL(builder, format);
                }
            }

            // surround calculation fields with alias
            if (this.Alias == null && this.Expression != null && builder.ExpandVirtualFields)
            {
                SQLExpressionItem v = Helpers.GetFullyUnwrapped(this.Expression);
                if (v is SQLExpressionColumn)
                {
                    SQLObjectColumn c = ((SQLExpressionColumn) v).Column;
                    if (c != null)
                    {
                        MetadataField field = c.MetadataField;
                        if (field != null)
                        {
                            if (field.IsVirtualCalculatedField())
                            {
                                SQLAliasExpressionAlias a = new SQLAliasExpressionAlias(this.SQLContext);
                                try
                                {
                                    a.AsKeyword = true;
                                    if (field.Name[0] is AstTokenIdentifier)
                                        a.Alias = field.Name[0].Clone(SQLContext);
                                    else
                                        a.Alias = new AstTokenIdentifier(this.SQLContext, field.NameStrNotQuoted);
                                    builder.Space();
                                    a.BuildSQL(builder, format);
                                }
                                finally { a.Dispose(); }
                            }
                        }
                    }
                }
            }
        }
	} 
}
