namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a subquery expression in an SQL statemnet.
	/// </summary>
    public class SQLSubQueryExpression : AstNode
    {
		private string       mUnionOperator;

		/// <summary>
		/// Represents the UNION operator fo the subquery.
		/// </summary>
		public string UnionOperator
		{
			get
			{
				return this.mUnionOperator;
			}
			set
			{
				this.mUnionOperator = value;
			}
		}

        private bool mAll;

		/// <summary>
		/// Represents the whether the ALL expression should be included in the subquery expression. 
		/// This field is read and write.
		/// </summary>
        public bool All
        {
            get
            {
                return this.mAll;
            }
            set
            {
                this.mAll = value;
            }
        }

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sqlContext">The current context for the SQL object model.</param>
        public SQLSubQueryExpression(BaseSQLContext sqlContext) : base(sqlContext)
        {
            this.mUnionOperator = SQLKeywords.Union;
        }

		/// <summary>
		/// Gets the UNION operator without a producing a full SQL representation.
		/// </summary>
		/// <param name="sqlBuilder">The SQL builder that controls the construction of the SQL expression.</param>
        public string GetSimpleUnionOperator(SQLBuilder sqlBuilder)
        {
            sqlBuilder.BeginBuild();
            try
            {
                this.BuildUnionOperator(sqlBuilder, sqlBuilder.MainQueryFormat);
            }
            finally
            {
                sqlBuilder.EndBuild();
            }
            return sqlBuilder.Result;
        }

		/// <summary>
		/// Assignment method.
		/// </summary>
		public override void Assign(object source)
        {
            base.Assign (source);
            if (source is SQLSubQueryExpression)
            {
				this.mUnionOperator = ((SQLSubQueryExpression) source).UnionOperator;
                this.mAll = ((SQLSubQueryExpression)source).All;
            }
        }

		/// <summary>
		/// Method that creates a string representation of the union operator.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public void BuildUnionOperator(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword(this.UnionOperator);
            if (this.All)
            {
                builder.Space();
                builder.WriteKeyword(SQLKeywords.All);
            }
        }
	}
}
