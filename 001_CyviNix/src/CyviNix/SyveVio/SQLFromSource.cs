using System;
using System.Collections;
using System.Reflection;
using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Describes an item in the "FROM" clause of a query.
	/// </summary>
	public abstract class SQLFromSource : AstNode
	{
		MetadataObject _MetadataObject = null;
		MetadataFieldList _FieldList = null;
		
		/// <summary>
		/// A reference to the metatada object inside the current Query
		/// </summary>
		public MetadataObject MetadataObject
		{
			get
			{
				return GetMetadataObject();
			}
			set
			{
				SetMetadataObject(value);
			}
		}
		
		/// <summary>
		/// Stores MetadataFields of MetadataObject list
		/// </summary>
		public MetadataFieldList FieldList
		{
			get { return _FieldList; }
			set { SetFieldList(value);  }
		}
		
		/// <summary>
		/// Specifies the type of join with the next item.
		/// </summary>
		public SQLJoinKind JoinKind = null;
		
		/// <summary>
		/// The join ON condition
		/// </summary>
		public SQLExpressionItem JoinOn = null;

		/// <summary>
		/// The alias object of the item
		/// </summary>
		public SQLAliasObjectAlias Alias = null;

		/// <summary>
		/// Alias columns list
		/// </summary>
		public AstAliasExpressionsList ColumnNamesList = null;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sqlContext">Object owner for the current item</param>
		public SQLFromSource(BaseSQLContext sqlContext) : base(sqlContext)
		{
			_FieldList = new MetadataFieldList(null, SQLContext);
		}

		public override void Dispose()
		{
			_FieldList.Dispose();
			base.Dispose();
		}

		/// <summary>
		///  Deep-cloning.
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <returns></returns>
		public SQLFromSource Clone(BaseSQLContext sqlContext)
		{
			return (SQLFromSource)base.Clone(sqlContext);
		}
		
		/// <summary>
		/// Creates a simple SQL expression by just AST fields without all indents and so on
		/// </summary>
		/// <returns>Generated SQL expression</returns>
		public string GetSimpleExpression(SQLBuilder sqlBuilder)
		{
			sqlBuilder.BeginBuild();
			try
			{
				BuildExpression(sqlBuilder, sqlBuilder.MainQueryFormat);
			}
			finally
			{
				sqlBuilder.EndBuild();
			}
			return sqlBuilder.Result;
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFromSource).GetField("JoinKind", Helpers.InstanceMembers));
			l.Add(typeof(SQLFromSource).GetField("JoinOn", Helpers.InstanceMembers));
			l.Add(typeof(SQLFromSource).GetField("Alias", Helpers.InstanceMembers));
			l.Add(typeof(SQLFromSource).GetField("ColumnNamesList", Helpers.InstanceMembers));
		}
		
		/// <summary>
		/// Copies one item to the current item
		/// </summary>
		/// <param name="source">The source object which is copied to the current item</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			
			if (source is SQLFromSource)
			{
				FieldList = ((SQLFromSource)source).FieldList;
				MetadataObject = ((SQLFromSource)source).MetadataObject;
			}
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildExpression(builder, format);
			BuildAlias(builder, format);
		}

		/// <summary>
		/// Generates the SQL of the join operator preceding the item
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">SQL formatting</param>
		public void BuildJoinOperator(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (JoinKind != null)
				JoinKind.BuildSQL(builder, format);
			else
				builder.WriteSymbol(",");
		}
		
		/// <summary>
		/// Generates the SQL expression of the alias or renaming of the item
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">SQL formating</param>
		public virtual void BuildAlias(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Alias != null)
			{
				builder.Space(3);
				Alias.BuildSQL(builder, format);
			}
		}
		
		/// <summary>
		/// Assembles a FieldList for a single FromSource object. Since FromSource is abstract, this method should be
		/// overridden in derived classes.
		/// </summary>
		/// <param name="cteList">CTE list</param>
		/// <param name="fromSourcesList">A ArrayList object, which must contains all FromSources in the current query. 
		/// You can obtain the ArrayList, that contains them, by calling the FromObjectsToList method.</param>
		/// <param name="calcFieldUsageStats">Calculate fields usage stats</param>
		public virtual void CalcFieldList(ArrayList cteList, ArrayList fromSourcesList, bool calcFieldUsageStats)
		{
			FieldList.Clear();
			
			if (!SQLContext.MetadataContainer.OfflineMode)
			{
				string query = GetSimpleExpression(SQLContext.SQLBuilderExpressionForServer);
				if (!string.IsNullOrEmpty(query))
				{
					query = SQLContext.SyntaxProvider.GetQueryToLoadFieldsForObject("", query);
					SQLContext.LoadFieldsForQuery(query, FieldList);	
				}
			}
		}

		private MetadataObject GetMetadataObject()
		{
			MetadataContainer m = SQLContext.MetadataContainer;

			if (m != null && SQLContext.MetadataContainer.IndexOf(_MetadataObject) != -1)
				return _MetadataObject;

			return null;
		}

		private void SetMetadataObject(MetadataObject m)
		{
			_MetadataObject = m;
		}
		
		private void SetFieldList(MetadataFieldList newValue)
		{
			if (ReferenceEquals(_FieldList, newValue)) return;
			_FieldList.Assign(newValue);
		}

		/// <summary>
		/// Builds SQL for this FROM source column reference
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">SQL format</param>
		/// <returns>Returns false if this FROM source has no columns</returns>
		public virtual bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Alias != null)
				Alias.BuildAliasName(builder, format);
			else
				BuildExpression(builder, format);
			return true;
		}

		/// <summary>
		/// Builds SQL for this FROM source
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">SQL format</param>
		public virtual void BuildColumnSuffix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
		}

		public abstract void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format);
	}
}
