using System;
using System.Windows.Forms;
using System.ComponentModel;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Active SQL Builder component.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseSQLBuilder : Component
	{
		SQLBuilder _SQLBuilder;
		QueryBuilder _QueryBuilder;
		QueryPart _TargetQueryPart;
		System.EventHandler _SQLUpdated;
		
/// <summary>
/// This ewvent arises when the resulting SQL string was changed.
/// </summary>
public event System.EventHandler SQLUpdated 
{ 
	add { _SQLUpdated = (EventHandler)Delegate.Combine( _SQLUpdated, value);} 
	remove { _SQLUpdated = (EventHandler)Delegate.Remove(_SQLUpdated, value);}
}		

		/// <summary>
		/// The SQL expression of the selected part of the query form.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SQL
		{
			get
			{
				return GetSQL();
			}

			set
			{
				if (QueryBuilder == null)
					throw new QueryBuilderException(Helpers.Localizer.GetString("STR_NOQB", Constants.strNoQueryBuilder));

				if (QueryBuilder.SleepMode)
				{
					QueryBuilder.SQL = value;
					return;
				}

				switch (_TargetQueryPart)
				{
					case QueryPart.Query:
						QueryBuilder.SQL = value;
						break;
					case QueryPart.SubQuery:
						QueryBuilder.ActiveSubQuery.SQL = value;
						break;
					case QueryPart.UnionSubQuery:
						QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.SQL = value;
						break;
				}
			}
		}




		/// <summary>
		/// This property contains reference to the SQLBuilder object, so you can customize it.
		/// </summary>
		[Browsable(false)]
		public SQLBuilder SQLBuilder 
		{ 
			get { return _SQLBuilder; }
		}



		/// <summary>
		/// Returns true when SQL text is beign building.
		/// </summary>
		[Browsable(false)]
		public bool IsUpdating 
		{ 
			get { return GetIsUpdating(); }
		}




		
        /// <summary>
        /// Specifies the Query Builder associated with this component.
        /// </summary>
		[DefaultValue(null)]
		public QueryBuilder QueryBuilder 
		{ 
			get { return _QueryBuilder; }
			set { SetQueryBuilder(value); }
		}




		/// <summary>
		/// Specifies the desired length of long text fields in the resulting SQL expression.
		/// </summary>
		[DefaultValue(80)]
		public int RightMargin 
		{ 
			get { return GetRightMargin(); }
			set { SetRightMargin(value); }
		}




		/// <summary>
		/// Determines the case of keywords in the resulting SELECT statement.
		/// </summary>
		[DefaultValue(KeywordFormat.FirstUpper)]
		public KeywordFormat KeywordFormat 
		{ 
			get { return GetKeywordFormat();	}
			set { SetKeywordFormat(value);		}
		}


		
		/// <summary>
		/// <para>If true all the object identifiers will be enclosed in the object identifier quotation marks.</para>
		/// <para>Will have no effect if the database structure wasn't obtained or the database doesn't support object identifier quotation marks.</para>
		/// </summary>
		[DefaultValue(false)]
		public bool QuoteAllIdentifiers 
		{ 
			get { return (SQLBuilder.QuoteIdentifiers == IdentQuotation.All);	}
			set { SQLBuilder.QuoteIdentifiers = (value ? IdentQuotation.All : IdentQuotation.IfNeed);	}
		}



		
		/// <summary>
		/// Determines when the object identifiers will have the name of their owner/schema removed
		/// </summary>
		[DefaultValue(ObjectPrefixSkipping.SkipAll)]
		public ObjectPrefixSkipping ObjectPrefixSkipping  
		{ 
			get { return GetObjectPrefixSkipping();   }
			set { SetObjectPrefixSkipping(value);}
		}



		/// <summary>
		///  Determines how the main SELECT statement will be formatted.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SQLBuilderSelectFormat MainQueryFormat  
		{ 
			get { return GetMainQueryFormat(); }
			set { SetMainQueryFormat(value);}
		}



		/// <summary>
		/// Determines how subqueries inside expressions will be formatted.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SQLBuilderSelectFormat ExpressionSubqueryFormat		
		{ 
			get { return GetExpressionSubqueryFormat(); }
			set { SetExpressionSubqueryFormat(value);}
		}



		/// <summary>
		/// Determines how derived subqueries will be formatted.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SQLBuilderSelectFormat DerivedQueryFormat 
		{ 
			get { return GetDerivedQueryFormat(); }
			set { SetDerivedQueryFormat(value);}
		}



		/// <summary>
		/// Determines how CTE queries will be formatted.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SQLBuilderSelectFormat CTESubQueryFormat 
		{ 
			get { return GetCTESubQueryFormat(); }
			set { SetCTESubQueryFormat(value);}
		}






		/// <summary>
		/// if <b>true</b> than the assigned "alt. names" (or "assign name") are used as aliases for db objects in the resulted SQL expression.<br/>
		/// Otherwize "alt. name" (or "assigned name") are ignored.
		/// </summary>
		[DefaultValue(true)]
		public bool UseAltNames 
		{ 
			get { return GetUseAltNames();}
			set { SetUseAltNames(value);}
		}



		/// <summary>
		/// Determines handling of the OUTER keyword in links.
		/// </summary>
		[DefaultValue(SkipKeywordMode.DontCare)]
		public SkipKeywordMode OuterKeywordInLinks 
		{ 
			get { return GetOuterKeywordInLinks();}
			set { SetOuterKeywordInLinks(value);}
		}




		/// <summary>
		/// Determines handling of the INNER keyword in links.
		/// </summary>
		[DefaultValue(SkipKeywordMode.DontCare)]
		public SkipKeywordMode InnerKeywordInLinks 
		{ 
			get { return GetInnerKeywordInLinks();}
			set { SetInnerKeywordInLinks(value);}
		}





		/// <summary>
		/// Determines handling of the AS keyword in result expressions.
		/// </summary>
		[DefaultValue(SkipKeywordMode.DontCare)]
		public SkipKeywordMode AsKeywordInExpressionAlias 
		{ 
			get { return GetAsKeywordInExpressionAlias(); }
			set { SetAsKeywordInExpressionAlias(value);}
		}




		/// <summary>
		/// Determines handling of the AS keyword in object aliases.
		/// </summary>
		[DefaultValue(SkipKeywordMode.DontCare)]
		public SkipKeywordMode AsKeywordInObjectAlias 
		{ 
			get { return GetAsKeywordInObjectAlias(); }
			set { SetAsKeywordInObjectAlias(value);}
		}



		/// <summary>
		/// Determines whether to put the parentheses around the AND criteria group in the WHERE, HAVING, ETC. clauses or not.
		/// </summary>
		[DefaultValue(true)]
		public bool ParenthesizeANDGroups 
		{ 
			get { return GetParenthesizeANDGroups();}
			set { SetParenthesizeANDGroups(value);}
		}




		/// <summary>
		/// Determines whether to mark single criteria by parentheses or not.
		/// </summary>
		[DefaultValue(false)]
		public bool ParenthesizeSingleCriterion 
		{ 
			get { return GetParenthesizeSingleCriterion();}
			set { SetParenthesizeSingleCriterion(value);}
		}



		/// <summary>
		/// Determines whether to build simple expressions for virtual data objects or not.
		/// </summary>
		[DefaultValue(false)]
		public bool ExpandVirtualObjects 
		{ 
			get { return GetExpandVirtualObjects();}
			set { SetExpandVirtualObjects(value);}
		}




		/// <summary>
		/// Determines the query part that is in focus of this SQL Builder object.
		/// </summary>
		[DefaultValue(QueryPart.Query)]
		public QueryPart TargetQueryPart 
		{ 
			get { return _TargetQueryPart; }
			set { SetTargetQueryPart(value); }
		}


		/// <summary>
		/// This event occurs when a sub-node of the hierarchy node was built.
		/// Sub-node in this case is a faked object - i.e. where clause, join predicate, aliased expression, etc.
		/// Generally used for highlighting the SQL text.
		/// </summary>
		public event BuildSQLForNodeEventHandler BeginBuildSQLForNode 
		{ 
			add
			{
				_SQLBuilder.BeginBuildSQLForNode += value;
			}

			remove
			{
				_SQLBuilder.BeginBuildSQLForNode -= value;
			}

		} // event



		/// <summary>
		/// This event occurs when the node builded, and the node object is specified as sender.. 
		/// Sub-node in this case is a faked object - i.e. where clause, join predicate, aliased expression, etc.
		/// Generally used for highlighting the SQL text.
		/// </summary>
		public event BuildSQLForNodeEventHandler EndBuildSQLForNode 
		{ 
			add
			{
				_SQLBuilder.EndBuildSQLForNode += value;
			}

			remove
			{
				_SQLBuilder.EndBuildSQLForNode -= value;
			}

		} // event





		/// <summary>
		/// Initialization of BaseSQLBuilder class.
		/// </summary>
		public BaseSQLBuilder()
		{
			_SQLBuilder = CreateSQLBuilder();
			_SQLBuilder.Updated += new System.EventHandler(SQLBuilder_FormatUpdated);
		}




		/// <summary>
		/// Clean up any unmanaged resources. Implementation of Dispose method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_SQLBuilder.Updated -= new System.EventHandler(SQLBuilder_FormatUpdated);
				Helpers.Free(ref _SQLBuilder);
			}

			base.Dispose(disposing);
		}



		~BaseSQLBuilder()
		{
		}




		ObjectPrefixSkipping GetObjectPrefixSkipping()		{ return _SQLBuilder.ObjectPrefixSkipping;		}
		void SetObjectPrefixSkipping(ObjectPrefixSkipping value)
		{ 
			_SQLBuilder.ObjectPrefixSkipping = value;
		}



		string GetSQL()
		{
			AstNode resultAst;
			SQLSubQuerySelectExpression ast;
			bool dispose = false;
			if (QueryBuilder == null)
				return "";

			if (QueryBuilder.SyntaxProvider == null)
				return "";

			if (QueryBuilder.SleepMode)
				return QueryBuilder.SQL;

			switch (TargetQueryPart)
			{
				case QueryPart.Query:
					{
						SQLSelectStatement qbAst = QueryBuilder.ResultQueryAST;
						if (Helpers.IsQueryEmpty(qbAst))
							qbAst = null;
						resultAst = qbAst;
					} break;
				case QueryPart.SubQuery:
					resultAst = QueryBuilder.ActiveSubQuery.ResultAST;
					dispose = true;
					break;
				case QueryPart.UnionSubQuery:
				{
					ast = QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.ResultQueryAST;
					if (ast.OrderBy == null)
						ast.OrderBy = QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.QueryColumnList.GetOrderByClause();

					resultAst = ast;
					dispose = true;
				} break;
				default:
					resultAst = null;
					break;
			}
			
			try{
				if (resultAst != null)
				{
					_SQLBuilder.BeginBuild();
					try
					{
						resultAst.BuildSQL(_SQLBuilder, _SQLBuilder.MainQueryFormat);
					}
					finally
					{
						_SQLBuilder.EndBuild();
					}
					
					return _SQLBuilder.Result;
				}
				return "";
			}
			finally
			{
				if (dispose)
					Helpers.Free(ref resultAst);
			}
		}





		void SetQueryBuilder(QueryBuilder value)
		{
			if (_QueryBuilder != value)
			{
				if (_QueryBuilder != null)
				{
					_QueryBuilder.ActiveUnionSubQueryChanged	-= ActiveUnionSubQueryChanged;
					_QueryBuilder.ActiveSubQueryChanged			-= ActiveSubQueryChanged;
					_QueryBuilder.SQLUpdated					-= QueryBuilder_SQLUpdated;
					_QueryBuilder.Destroying					-= Destroying;
				}

				_QueryBuilder = value;

				if (_QueryBuilder != null)
				{
					_QueryBuilder.Destroying					+= new System.EventHandler(Destroying);
					_QueryBuilder.SQLUpdated					+= new System.EventHandler(QueryBuilder_SQLUpdated);
					_QueryBuilder.ActiveSubQueryChanged			+= new System.EventHandler(ActiveSubQueryChanged);
					_QueryBuilder.ActiveUnionSubQueryChanged	+= new System.EventHandler(ActiveUnionSubQueryChanged);
					RaiseSqlUpdated();
				}
			}
		}




		

		SQLBuilderSelectFormat GetDerivedQueryFormat()
		{
			return _SQLBuilder.FromSubQueryFormat;
		}

		void SetDerivedQueryFormat(SQLBuilderSelectFormat value)
		{	
			_SQLBuilder.FromSubQueryFormat = value;
		}






		SQLBuilderSelectFormat GetMainQueryFormat()
		{
			return _SQLBuilder.MainQueryFormat;
		}

		void SetMainQueryFormat(SQLBuilderSelectFormat value)
		{	
			_SQLBuilder.MainQueryFormat = value;
		}





		int GetRightMargin()
		{
			return _SQLBuilder.RightMargin;
		}

		void SetRightMargin(int value)
		{	
			_SQLBuilder.RightMargin = value;
		}






		SQLBuilderSelectFormat GetExpressionSubqueryFormat()
		{
			return _SQLBuilder.ExpressionsSubQueryFormat;
		}

		void SetExpressionSubqueryFormat(SQLBuilderSelectFormat value)
		{
			_SQLBuilder.ExpressionsSubQueryFormat = value;
		}






		SQLBuilderSelectFormat GetCTESubQueryFormat()
		{
			return _SQLBuilder.CTESubQueryFormat;
		}

		void SetCTESubQueryFormat(SQLBuilderSelectFormat value)
		{
			_SQLBuilder.CTESubQueryFormat = value;
		}





		bool GetIsUpdating()
		{
			return _SQLBuilder.IsUpdating;
		}





		KeywordFormat GetKeywordFormat()
		{ 
			return _SQLBuilder.KeywordFormat;		
		}

		void SetKeywordFormat(KeywordFormat value)
		{ 
			_SQLBuilder.KeywordFormat = value;
		}




		internal void RaiseSqlUpdated()
		{
			if (_SQLUpdated != null)
				_SQLUpdated(this, System.EventArgs.Empty);
		}



		/// <summary>
		/// Invokes when SQL builded
		/// </summary>
		protected void SQLBuilder_FormatUpdated(object Sender, System.EventArgs e)
		{
			RaiseSqlUpdated();
		}



		/// <summary>
		/// Suspends refreshing of the resulting SQL string until EndUpdate method will be called.
		/// Use BeginUpdate/EndUpdate methods then need to assign multiple sql prroperties. 
		/// </summary>
		public void BeginUpdate()
		{
			_SQLBuilder.BeginUpdate();
		}




		/// <summary>
		/// Resumes refreshing of the resulting SQL string and refreshes it immediately.
		/// </summary>
		public void EndUpdate()
		{
			_SQLBuilder.EndUpdate();
		}





		bool GetUseAltNames()
		{
			return _SQLBuilder.UseAltNames;
		}

		void SetUseAltNames(bool value)
		{
			_SQLBuilder.UseAltNames = value;
		}




		SkipKeywordMode GetOuterKeywordInLinks()
		{
			return _SQLBuilder.OuterKeywordInLinks;
		}

		void SetOuterKeywordInLinks(SkipKeywordMode value)
		{
			_SQLBuilder.OuterKeywordInLinks = value;
		}





		SkipKeywordMode GetInnerKeywordInLinks()
		{
			return _SQLBuilder.InnerKeywordInLinks;
		}

		void SetInnerKeywordInLinks(SkipKeywordMode value)
		{
			_SQLBuilder.InnerKeywordInLinks = value;
		}




		/// <summary>
		/// For internal use only
		/// </summary>
		protected virtual SQLBuilder CreateSQLBuilder()
		{
			return null;
		}






		bool GetParenthesizeANDGroups()
		{
			return _SQLBuilder.ParenthesizeANDGroups;
		}

		bool GetParenthesizeSingleCriterion()
		{
			return _SQLBuilder.ParenthesizeSingleCriterion;
		}

		void SetParenthesizeANDGroups(bool value)
		{
			_SQLBuilder.ParenthesizeANDGroups = value;
		}

		void SetParenthesizeSingleCriterion(bool value)
		{
			_SQLBuilder.ParenthesizeSingleCriterion = value;
		}






		SkipKeywordMode GetAsKeywordInExpressionAlias()
		{
			return _SQLBuilder.AsKeywordInExpressionAlias;
		}

		void SetAsKeywordInExpressionAlias(SkipKeywordMode value)
		{
			_SQLBuilder.AsKeywordInExpressionAlias = value;
		}





		SkipKeywordMode GetAsKeywordInObjectAlias()
		{
			return _SQLBuilder.AsKeywordInObjectAlias;
		}

		void SetAsKeywordInObjectAlias(SkipKeywordMode value)
		{
			_SQLBuilder.AsKeywordInObjectAlias = value;
		}




		bool GetExpandVirtualObjects()
		{
			return _SQLBuilder.ExpandVirtualObjects;
		}

		void SetExpandVirtualObjects(bool value)
		{
			_SQLBuilder.ExpandVirtualObjects = value;
		}




		void SetTargetQueryPart(QueryPart value)
		{
			if (TargetQueryPart != value)
			{
				_TargetQueryPart = value;
				RaiseSqlUpdated();
			}
		}



		void ActiveUnionSubQueryChanged(object Sender, System.EventArgs e)
		{
			if (TargetQueryPart == QueryPart.UnionSubQuery)
				RaiseSqlUpdated();
		}



		void ActiveSubQueryChanged(object Sender, System.EventArgs e)
		{
			if (TargetQueryPart == QueryPart.SubQuery)
				RaiseSqlUpdated();
		}




		void QueryBuilder_SQLUpdated(object Sender, System.EventArgs e)
		{
			RaiseSqlUpdated();
		}



		void Destroying(object Sender, System.EventArgs e)
		{
			QueryBuilder = null;
		}




	}
} // namespace CyviNix.SyveVio
