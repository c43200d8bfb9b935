using System;

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Represents an output column of the query
	/// </summary>
	public class OutputColumn: UpdatablePersistent
	{
		private QueryBuilder m_parentBuilder;
		private StatisticsOutputColumn m_outputColumn;
		private string m_Name;
		private bool m_visible;

		/// <summary>
		/// Gets the <see cref="QueryBuilder"/> where the output column belongs to.
		/// </summary>
		public QueryBuilder QueryBuilder
		{
			get { return m_parentBuilder; }
		}

		/// <summary>
		/// Gets the <see cref="QueryTransformer.StatisticsOutputColumn"/> that represents the column
		/// </summary>
		public StatisticsOutputColumn Column
		{
			get { return m_outputColumn; }
		}

		/// <summary>
		/// Gets the name of the output column
		/// </summary>
		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// Gets the flag of available column filtering
		/// </summary>
		public bool IsSupportFiltering
		{
			get { return !String.IsNullOrEmpty(GetStatisticsColumnExpressionForFiltration()); }
		}

		/// <summary>
		/// Gets the flag of available column sorting
		/// </summary>
		public bool IsSupportSorting
		{
			get { return !String.IsNullOrEmpty(GetStatisticsColumnExpressionForSorting()); }
		}

		/// <summary>
		/// Gets or sets a <c>Boolean</c> value that shows whether the column is Visible.
		/// </summary>
		/// <value>
		/// <list type="bullet">
		///      <item>
		///         <term><see langword="true"/></term>
		///         <description>The output column is visible</description>
		///     </item>
		///     <item>
		///         <term><see langword="false"/></term>
		///         <description>The output column will be hidden from query viewing</description>
		///     </item>
		/// </list>
		/// </value>
		public bool Visible
		{
			get { return m_visible; }
			set
			{
				if (m_visible != value)
				{
					BeginUpdate();
					try
					{
						m_visible = value;
						NotifyUpdated();
					}
					finally
					{
						EndUpdate();
					}
				}
			}
		}


		internal OutputColumn(QueryBuilder parentBuilder, StatisticsOutputColumn outputColumn)
		{
			m_parentBuilder = parentBuilder;
			m_outputColumn = outputColumn;
			m_Name = GetStatisticsColumnExpressionForSorting();
			m_visible = true;
		}

		/// <summary>
		/// Assignes <c>Source</c> to <c>Self</c>.
		/// </summary>
		public override void Assign(object source)
		{
			OutputColumn src = source as OutputColumn;
			if (src != null)
			{
				BeginUpdate();
				try
				{
					Visible = ((OutputColumn)source).Visible;
				}
				finally
				{
					EndUpdate();
				}
			}
			else
				base.Assign(source);

		}

		private bool SupportComplexName()
		{	  
			if (Column != null &&
				Column.CriteriaItem != null 
				&& Column.CriteriaItem.QueryBuilder.Query.Count == 1)
				return !(Column.CriteriaItem.QueryBuilder.Query[0] is UnionSubQuery);

			return true;
		}
	    
        string QuoteIdIfNeed(string identifier)
        {
            using (var tokenIdentifier = QueryBuilder.SQLContext.ParseIdentifierQuoteIfNeed(identifier))
            {
                return tokenIdentifier.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderExpression);
            }
        }

        /// <summary>
        /// Gets the representation of the column that is suitable to use for sorting only.
        /// </summary>
        /// <value>Expression that is suitable to use for sorting</value>
        public string GetStatisticsColumnExpressionForSorting()
        {
	        if(!String.IsNullOrEmpty(Column.ExpressionAlias))
		        return Column.ExpressionAlias;

            if (SupportComplexName())
            {
                if(!String.IsNullOrEmpty(Column.ObjectName))
                    return QuoteIdIfNeed(Column.ColumnName);
            }
            else
                return Column.Expression;
            return Column.ColumnName;
        }

		/// <summary>
		/// Used for building a sort conditions. Shorthand for the <c>Ascending</c> method
		/// </summary>
		/// <returns>A new instance of the <see cref="SortedColumn"/> class</returns>
		public SortedColumn Asc()
		{
			return Ascending();
		}

		/// <summary>
		/// Used for building a sort conditions.
		/// </summary>
		/// <returns>A new instance of the <see cref="SortedColumn"/> class</returns>
		public SortedColumn Ascending()
		{
			if (!IsSupportSorting)
				throw new QueryBuilderException(SR.EditQueryNotSupported);
			return new SortedColumn(this, GetStatisticsColumnExpressionForSorting(), ItemSortType.Asc);
		}

		/// <summary>
		/// Used for building a sort conditions. Shorthand for the <c>Descending</c> method
		/// </summary>
		/// <returns>A new instance of the <see cref="SortedColumn"/> class</returns>
		public SortedColumn Desc()
		{
			return Descending();
		}

		/// <summary>
		/// Used for building a sort conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="SortedColumn"/> class</returns>
		public SortedColumn Descending()
		{
			if (!IsSupportSorting)
				throw new QueryBuilderException(SR.EditQueryNotSupported);
			return new SortedColumn(this, GetStatisticsColumnExpressionForSorting(), ItemSortType.Desc);
		}

		/// <summary>
		/// Gets the representation of the column that is suitable to use for filtration only.
		/// </summary>
		/// <value>Expression that is suitable to use for filtration</value>
		public string GetStatisticsColumnExpressionForFiltration()
		{
			string expression;
			if (!String.IsNullOrEmpty(Column.ObjectName))
			{
				expression = QuoteIdIfNeed(Column.ColumnName);
				if (!SupportComplexName())
					expression = Column.ObjectNameInQuery + "." + expression;

			}
			else if (!SupportComplexName())
				expression = "(" + Column.Expression + ")";
			else if (String.IsNullOrEmpty(Column.ExpressionAlias))
				expression = Column.ColumnName;
			else
				expression = Column.ExpressionAlias;
			return expression;
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition IsNull()
		{
			return Condition("IS NULL");
		}

		public FilterCondition Not_IsNull()
		{
			return Condition("IS NOT NULL");
		}

		/// <summary>
		/// Used for building a filter conditions. Shorthand for the <c>Not_IsNull</c> method
		/// </summary>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition IsNotNull()
		{
			return Not_IsNull();
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		public FilterCondition Equal(string value)
		{
			return Condition("=" + value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		public FilterCondition Not_Equal(string value)
		{
			return Condition("<>" + value);
		}
		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		public FilterCondition Less(string value)
		{
			return Condition("<" + value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		public FilterCondition Not_Less(string value)
		{
			return GreaterEqual(value);
		}

		/// <summary>
		/// Used for building a filter conditions.
		/// </summary>
		/// <param name="value">The value to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>

		public FilterCondition LessEqual(string value)
		{
			return Condition("<=" + value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">The value to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Not_LessEqual(string value)
		{
			return Greater(value);
		}
		
		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">The value to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Greater(string value)
		{
			return Condition(">" + value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">The value to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Not_Greater(string value)
		{
			return LessEqual(value);
		}
		
		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">The value to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition GreaterEqual(string value)
		{
			return Condition(">=" + value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">The value to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Not_GreaterEqual(string value)
		{
			return Less(value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value1">The lower bound to compare the field</param>
		/// <param name="value2">The upper bound to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Between(string value1, string value2)
		{
			return Condition("BETWEEN " + value1 + " AND " + value2);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value1">The lower bound to compare the field</param>
		/// <param name="value2">The upper bound to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Not_Between(string value1, string value2)
		{
			return Condition("NOT BETWEEN " + value1 + " AND " + value2);
		}
		
		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="values">The list of values to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition In(string values)
		{
			return Condition("IN " + values);
		}
		
		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="values">The list of values to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Not_In(string values)
		{
			return Condition("NOT IN " + values);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">A pattern to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Like(string value)
		{
			return Condition("LIKE " + value);
		}
		
		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">A pattern to compare the field</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Not_Like(string value)
		{
			return Condition("NOT LIKE " + value);
		}

		/// <summary>
		/// Used for building a filter conditions
		/// </summary>
		/// <param name="value">Text of the filter condition</param>
		/// <returns>A new instance of the <see cref="FilterColumnCondition"/> class.</returns>
		public FilterCondition Condition(string value)
		{
			if (!IsSupportFiltering)
				throw new QueryBuilderException(SR.EditQueryNotSupported);

			return new FilterColumnCondition(this, GetStatisticsColumnExpressionForFiltration() + value);
		}

		/// <summary>
		/// Used for building a select conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="SelectedColumn"/> class.</returns>
		public SelectedColumn Count()
		{
			return new SelectedColumn(this, "Count(" + GetColumnReference() + ")");
		}

		/// <summary>
		/// Used for building a select conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="SelectedColumn"/> class.</returns>
		public SelectedColumn Sum()
		{
			return new SelectedColumn(this, "Sum(" + GetColumnReference() + ")");
		}

		/// <summary>
		/// Used for building a select conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="SelectedColumn"/> class.</returns>
		public SelectedColumn Avg()
		{
			return new SelectedColumn(this, "Avg(" + GetColumnReference() + ")");
		}

		/// <summary>
		/// Used for building a select conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="SelectedColumn"/> class.</returns>
		public SelectedColumn Min()
		{
			return new SelectedColumn(this, "Min(" + GetColumnReference() + ")");
		}

		/// <summary>
		/// Used for building a select conditions
		/// </summary>
		/// <returns>A new instance of the <see cref="SelectedColumn"/> class.</returns>
		public SelectedColumn Max()
		{
			return new SelectedColumn(this, "Max(" + GetColumnReference() + ")");
		}

		internal string GetColumnReference()
		{
			if (!String.IsNullOrEmpty(Column.ExpressionAlias))
				return Column.ExpressionAlias;

			if (!String.IsNullOrEmpty(Column.ObjectName))
				return QuoteIdIfNeed(Column.ColumnName);
			return Column.ColumnName;
		}


	}
}
