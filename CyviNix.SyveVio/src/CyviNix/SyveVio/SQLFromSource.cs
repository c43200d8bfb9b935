/*
 * Models the entries of a SQL FROM clause, plus ORDER BY items and join-kind keywords, as AST
 * nodes that render themselves through an SQLBuilder. SQLFromSource holds the join kind, ON
 * condition, alias and column-name list, and renders a source as its expression, then its alias,
 * then its column list. Subclasses supply the expression for a named object, a subquery or a
 * variable. Each source keeps its own metadata column list, which CalcMetadata refills from a CTE,
 * a metadata object, a subquery's first union part, or a field-loading query sent through the
 * context. BuildColumnPrefix and BuildColumnSuffix write the qualifier used in front of column
 * references to this source, preferring the alias when one is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace CyviNix.SyveVio
{
	#region SQLFromSource 
	/// <summary>
	/// Represents a custom source in the from clause
	/// </summary>
	public abstract class SQLFromSource : AstNode
	{
		#region Attributes Declaration
	
		private MetadataObject FMetadataObject;
		/// <summary>
		/// Created in the constructor and released in Dispose; the setter copies items into this
		/// same instance and never replaces it.
		/// </summary>
		private MetadataList FMetadata;
		/// <summary>
		/// When null, BuildJoinOperator writes a comma, so the source is rendered as a
		/// comma-separated FROM entry.
		/// </summary>
		public SQLJoinKind JoinKind;
		public SQLExpressionItem JoinOn;
		public SQLAliasObjectAlias Alias;
		public AstAliasExpressionsList ColumnNamesList;
		
		#endregion //Attributes Declaration
	
		#region Properties Declaration
	
		/// <summary>
		/// Returns table, view, session view or procedure to which corresponds a metadata object
		/// </summary>
		/// <remarks>
		/// <see cref="T:CyviNix.SyveVio.MetadataObject">CyviNix.SyveVio.MetadataObject</see>
		/// </remarks>
		public MetadataObject MetadataObject
		{
			get { return this.FMetadataObject; }
			// Only stores the reference; unlike Metadata, nothing is copied.
			set { this.SetFMetadataObject(value); }
		}
		
		
		/// <summary>
		/// Returns list of columns (metadata)
		/// </summary>
		/// <remarks>
		/// <see cref="CyviNix.SyveVio.MetadataList">CyviNix.SyveVio.MetadataList</see>
		/// </remarks>
		public MetadataList Metadata
		{
			get { return FMetadata; }
			// Hands the items to the existing list's Assign rather than swapping the list
			// instance.
			set { this.SetFMetadataList(value); }
		}
		
		#endregion //Properties Declaration
	
		#region Instance construction and destruction
	
		public SQLFromSource(BaseSQLContext sqlContext) : base(sqlContext)
		{
			this.FMetadata = new MetadataList(SQLContext);
		}
		
		public override void Dispose()
		{
			// The metadata list is owned by this node, so it is released before the base node's
			// own cleanup.
			FMetadata.Dispose();
			base.Dispose();
		}
		
		/// <summary>
		/// Creates a copy of the object
		/// </summary>
		public SQLFromSource Clone(BaseSQLContext sqlContext)
		{
			// The cast holds because the base clone keeps the runtime type of this node.
			return (SQLFromSource) base.Clone(sqlContext);
		}
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		/// <summary>
		/// Builds the expression without alias and join info.
		/// </summary>
		public abstract void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format);
		
		/// <summary>
		/// Runs a full Begin/Build/End cycle on the given builder for the bare expression only,
		/// with no alias, join or column list, using the builder's main query format. EndBuild is
		/// in the finally block, so the builder is closed even when building throws. Result is read
		/// only after EndBuild.
		/// </summary>
		public string GetSimpleExpression(SQLBuilder sqlBuilder)
		{
			sqlBuilder.BeginBuild();
			try
			{
				this.BuildExpression(sqlBuilder, sqlBuilder.MainQueryFormat);
			}
			finally
			{
				sqlBuilder.EndBuild();
			}
			return sqlBuilder.Result;
		}
			
		/// <summary>
		/// Registers the join, ON, alias and column-list fields by reflection for the base node;
		/// Metadata and MetadataObject are not in this list and are copied explicitly in Assign.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFromSource).GetField("JoinKind", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLFromSource).GetField("JoinOn", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLFromSource).GetField("Alias", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLFromSource).GetField("ColumnNamesList", Helpers.ReflectionBindingFlags));
		}
		
		public override void Assign(object source)
		{
			base.Assign(source);
			// A source of another node type gets only the base assignment; its metadata fields are
			// left untouched.
			if (source is SQLFromSource)
			{
				this.Metadata = ((SQLFromSource) source).Metadata;
				this.MetadataObject = ((SQLFromSource) source).MetadataObject;
			}
		}
		
		/// <summary>
		/// The order is fixed: expression, then alias, then the column list, as in "(subquery) a
		/// (x, y)". The join operator and ON condition are not written here.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			this.BuildExpression(builder, format);
			this.BuildAlias(builder, format);
			this.BuildColumnNamesList(builder, format);
		}

		/// <summary>
		/// <para>Building join operator</para>
		/// </summary>
		public void BuildJoinOperator(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (this.JoinKind != null)
				this.JoinKind.BuildSQL(builder, format);
			else
				builder.WriteSymbol(",");
		}
		
		/// <summary>
		/// Writes nothing when no alias is set.
		/// </summary>
		public virtual void BuildAlias(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (this.Alias != null)
			{
				builder.Space(3);
				this.Alias.BuildSQL(builder, format);
			}
		}
		
		/// <summary>
		/// Both null and empty lists write nothing, so no empty "()" is produced. Otherwise items
		/// are separated by a comma and a space inside the parentheses and indented by the format's
		/// in-part indent.
		/// </summary>
		public void BuildColumnNamesList(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (this.ColumnNamesList == null)
				return;
			if (ColumnNamesList.Count == 0)
				return;

			builder.WriteSymbol("(");
			builder.AddIndent(format.IndentInPart);
			using (AstNodeWithList s = new AstNodeWithList(SQLContext))
			{
				s.Symbol(",").Space();
				ColumnNamesList.BuildList(builder, format, s);
			}
			builder.EndIndent();
			builder.WriteSymbol(")");
		}
		
		/// <summary>
		/// Always clears Metadata first. In offline mode, with no metadata provider, or when the
		/// expression renders to an empty string, the list stays empty. Otherwise the bare
		/// expression is built with the server builder, wrapped by the syntax provider into a
		/// field-loading query, and the loaded fields fill Metadata. The cteList and
		/// fromSourcesList arguments are not used here.
		/// </summary>
		public virtual void CalcMetadata(IList cteList, IList fromSourcesList)
		{
			MetadataList fields = this.Metadata;
			fields.Clear();
			if (!SQLContext.MetadataContainer.OfflineMode)
			{
				if (SQLContext.MetadataProvider != null)
				{
					string simpleExpression = 
						GetSimpleExpression(SQLContext.SQLBuilderExpressionForServer);
					if (!String.IsNullOrEmpty(simpleExpression))
					{
						simpleExpression =
							SQLContext.SyntaxProvider.GetQueryToLoadFieldsForObject("", simpleExpression);
						SQLContext.LoadFieldsForQuery(simpleExpression, this.Metadata);
					}	
				}	
			}
		}
		
		private void SetFMetadataObject(MetadataObject value)
		{
			this.FMetadataObject = value;
		}
		
		private void SetFMetadataList(IEnumerable<MetadataItem> value)
		{
			// Assigning the list to itself would make Assign read from the list it is writing to,
			// so that case is skipped.
			if (! ReferenceEquals(this.FMetadata, value))
			{
				FMetadata.Assign(value);
			}
		}

        #region ColumnSource
        /// <summary>
        /// Writes the qualifier used before column names from this source. The alias wins when set.
        /// A virtual object that is being expanded gets a name-only alias, and anything else falls
        /// back to the bare expression. Always returns true.
        /// </summary>
        public virtual bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (this.Alias != null)
                this.Alias.BuildAliasName(builder, format);
            else
            if (this.MetadataObject != null)
            {
                if (this.MetadataObject.IsVirtual() && builder.ExpandVirtualObjects)
                {
                    MetadataObject o = this.MetadataObject;
                    // builder.metadataObjects tracks virtual objects whose prefix is currently
                    // being built. Meeting the same object again while it is still listed means
                    // expansion would recurse, so a QueryBuilderException reporting a cyclic
                    // reference is thrown.
                    if (o != null && builder.metadataObjects.Contains(o))
                        throw new QueryBuilderException(String.Format("На объект '{0}' существует циклическая ссылка", o.GetQualifiedNameSQL(null, SQLContext.SQLBuilderExpressionForServer)));
                    try
                    {
                        if (o != null)
                            builder.metadataObjects.Add(o);
                        using (SQLAliasObjectAlias alias = new SQLAliasObjectAlias(SQLContext))
                        {
                            // AltName is taken whenever it is non-empty, regardless of
                            // builder.UseAltNames.
                            string aliasName = String.IsNullOrEmpty(this.MetadataObject.AltName) ? this.MetadataObject.Name : this.MetadataObject.AltName;
                            alias.Alias = new AstTokenIdentifier(SQLContext, aliasName);
                            alias.BuildSQL(builder, format);
                        }
                    }
                    finally
                    {
                        // Removed in finally so that a failed build does not leave the object
                        // listed and falsely trip the cycle check later.
                        if (o != null)
                            builder.metadataObjects.Remove(o);
                    }
                }
                else
                    this.BuildExpression(builder, format);
            }
            else
                this.BuildExpression(builder, format);
            return true;
        }

        public virtual void BuildColumnSuffix(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
        }
        #endregion ColumnSource
	
		#endregion //Methods Declaration
	}
	#endregion SQLFromSource

	#region SQLFromObject 
	/// <summary>
	/// A FROM entry naming a database object, optionally bound to resolved metadata or to a CTE
	/// from the WITH clause.
	/// </summary>
	public class SQLFromObject : SQLFromSource
	{
		#region Attributes Declaration
	
		private SQLWithClauseItem FCTEObject;
		public SQLDatabaseObject Name;
		
		#endregion //Attributes Declaration
	
		#region Properties Declaration

		public SQLWithClauseItem CTEObject
		{
			get { return FCTEObject; }
			set { FCTEObject = value; }
		}
		#endregion //Properties Declaration
	
		#region Instance construction and destruction
	
		public SQLFromObject(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		#endregion //Instance construction and destruction
	
		#region Methods Declaration

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFromObject).GetField("Name", Helpers.ReflectionBindingFlags));
		}
		
		public override void Assign(object source)
		{
			base.Assign(source);
			// The CTE link is not carried over to a copy, so a copied node takes the non-CTE path
			// in CalcMetadata.
			this.FCTEObject = null;
		}
		
		/// <summary>
		/// Three cases, checked in order. A virtual object with expansion on renders its stored
		/// expression AST. An object with resolved metadata renders its qualified name through a
		/// temporary SQLDatabaseObject, honouring alt names and prefix skipping. Otherwise the
		/// parsed Name is written with its full name parts followed by its DB-link part.
		/// </summary>
		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (this.MetadataObject != null && 
                this.MetadataObject.IsVirtual() && builder.ExpandVirtualObjects)
            {
                this.MetadataObject.ExpressionAST.BuildExpression(builder, format);
                return;
            }

            if (this.MetadataObject != null)
            {
                using (SQLQualifiedName names = 
					this.MetadataObject.GetSQLQualifiedName(null, builder.UseAltNames, builder.ObjectPrefixSkipping))
                {
                    using (SQLDatabaseObject name = new SQLDatabaseObject(this.SQLContext))
                    {
                        name.Assign(names);
                        name.BuildSQL(builder, format);
                        return;
                    }
                }
            }

			Name.BuildQualifiedNameNamesFull(builder, format);
			Name.BuildQualifiedNameDBLink(builder, format);
		}

		/// <summary>
		/// A CTE reference copies the CTE's columns. A resolved object loads its object metadata
		/// when online if not yet loaded and copies its items. An unresolved name falls back to the
		/// server query in the base method, and any failure there leaves Metadata empty instead of
		/// propagating.
		/// </summary>
		public override void CalcMetadata(IList cteList, IList fromSourceList)
		{
			if (CTEObject == null)
			{
				if (this.MetadataObject == null)
				{
					try
					{
						base.CalcMetadata(cteList, fromSourceList);
					}
					catch
					{
						Metadata.Clear();
					}
				}
				else
				{
					if (!this.MetadataObject.Items.IsLoaded(MetadataType.ObjectMetadata))
					{
						this.MetadataObject.Items.LoadWhenOnline(MetadataType.ObjectMetadata);
					}
					Metadata.Assign(this.MetadataObject.Items);
				}
			}
			else
			{
				Metadata.Assign(CTEObject.Metadata);
			}
		}
		
		/// <summary>
		/// Every child except Name is told to restore its prefix, while Name itself is visited with
		/// false.
		/// </summary>
		public override void RestoreColumnPrefixRecursive(bool restore)
		{
            if (restore)
                this.RestoreColumnPrefix();
            ArrayList children = new ArrayList();
            this.GetMyChildren(children);
            for (int i = 0; i < children.Count; i++)
                ((AstNodeBase) children[i]).RestoreColumnPrefixRecursive(!ReferenceEquals(children[i], Name));
		}
		
		/// <summary>
		/// Alias first. A virtual object being expanded gets only its name, or its AltName when alt
		/// names are used and one exists. For other resolved objects, a non-empty AltName under
		/// UseAltNames writes the qualified name. Otherwise the bare object name is written when
		/// the provider uses object names as default aliases, or does so for other-server objects
		/// and this object has a Server. In every remaining case the qualified name is written.
		/// </summary>
		public override bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
            if (this.Alias != null)
            {
                this.Alias.BuildAliasName(builder, format);
            }
            else if (this.MetadataObject != null && builder.ExpandVirtualObjects && this.MetadataObject.IsVirtual())
            {
                string name = builder.UseAltNames && !String.IsNullOrEmpty(this.MetadataObject.AltName) 
                ? this.MetadataObject.AltName 
                : this.MetadataObject.Name;
                using (AstTokenIdentifier alias = new AstTokenIdentifier(SQLContext, name))
                    alias.BuildSQL(builder, format);
            }
            else if (this.MetadataObject != null)
            {
                BaseSyntaxProvider provider = this.SQLContext.SyntaxProvider;
                bool useAltName;
                // && binds tighter than ||, so the server check only qualifies the other-server
                // option.
                if (builder.UseAltNames && !String.IsNullOrEmpty(this.MetadataObject.AltName))
                	useAltName = true;
                else if (provider.GetUseObjectNamesAsDefaultAliases() ||
                         provider.GetUseObjectNamesAsDefaultAliasesForObjectsFromOtherServer()
                         && this.MetadataObject.Server != null)
                	useAltName = false;
                else
                	useAltName = true;
                if (useAltName)
                {
                    using (SQLQualifiedName names =
                        this.MetadataObject.GetSQLQualifiedName(null, builder.UseAltNames, builder.ObjectPrefixSkipping))
                        names.BuildQualifiedNameNames(builder, format);
                }
                else
                {
                    using (AstTokenIdentifier name = this.MetadataObject.GetNameIdentifier())
                    	name.BuildSQL(builder, format);
                }
            }
            else
            {
            	var provider = SQLContext.SyntaxProvider;
                // Same rule for an unresolved Name: the element at index 0 of Name is written when
                // default aliases apply, else all name parts. Always returns true.
                if (provider.GetUseObjectNamesAsDefaultAliases() ||
                        provider.GetUseObjectNamesAsDefaultAliasesForObjectsFromOtherServer() && provider.GetObjectNameContainsServerPart(this.Name))
                    this.Name[0].BuildSQL(builder, format);
                else
                    this.Name.BuildQualifiedNameNamesFull(builder, format);
            }

            return true;
		}

		/// <summary>
		/// The DB-link part is written after the column prefix only without an alias, and not when
		/// an AltName is in effect, because the alt-name prefix already replaces the object's
		/// qualified name.
		/// </summary>
		public override void BuildColumnSuffix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (this.Alias == null)
			{
                if (!builder.UseAltNames || this.MetadataObject == null || String.IsNullOrEmpty(this.MetadataObject.AltName))
                    this.Name.BuildQualifiedNameDBLink(builder, format);
			}
		}

		/// <summary>
		/// Without an explicit alias, an expanded virtual object is given its own name, or its
		/// AltName under UseAltNames, as a generated alias, so that column prefixes built by
		/// BuildColumnPrefix still resolve against the inlined expression.
		/// </summary>
		public override void BuildAlias(SQLBuilder builder, SQLBuilderSelectFormat format) 
		{
			if (Alias != null)
				base.BuildAlias(builder, format);
			else
				if (builder.ExpandVirtualObjects && this.MetadataObject != null && this.MetadataObject.IsVirtual())
				{
					builder.Space();
					using (SQLAliasObjectAlias alias = new SQLAliasObjectAlias(SQLContext))
					{
                        if (builder.UseAltNames && !String.IsNullOrEmpty(this.MetadataObject.AltName))
						alias.Alias = new AstTokenIdentifier(SQLContext, this.MetadataObject.AltName);
						else
						alias.Alias = new AstTokenIdentifier(SQLContext, this.MetadataObject.Name);
						alias.BuildSQL(builder, format);
					}
				}
	}
		
		#endregion //Methods Declaration
	}
	#endregion SQLFromObject

	#region SQLFromQuery 
	/// <summary>
	/// A FROM entry that is a parenthesised subquery.
	/// </summary>
	public class SQLFromQuery : SQLFromSource
	{
		#region Attributes Declaration
	
		public SQLSubSelectStatement SubQuery;
		
		#endregion //Attributes Declaration
	
		#region Instance construction and destruction
	
		public SQLFromQuery(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		#endregion //Instance construction and destruction	
		#region Methods Declaration
	
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFromQuery).GetField("SubQuery", Helpers.ReflectionBindingFlags));
		}

		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol("(");
			// The subquery is always built with the builder's FromSubQueryFormat, not the format
			// passed in.
			this.BuildASTField(SubQuery, builder, builder.FromSubQueryFormat);
			builder.WriteSymbol(")");
		}
		
		/// <summary>
		/// Columns come only from the first part of a UNION. If that part is null, the list stays
		/// empty.
		/// </summary>
		public override void CalcMetadata(IList cteList, IList fromSourceList)
		{
			Metadata.Clear();
			SQLSubQuerySelectExpression subS = this.SubQuery.FirstUnionSubQuery();
			if (subS != null)
				this.Metadata.Assign(subS.Metadata);
		}
		
		/// <summary>
		/// Returns false and writes nothing when there is no alias, which tells the caller that no
		/// prefix was produced for this source.
		/// </summary>
		public override bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
            if (this.Alias != null)
            {
                this.Alias.BuildAliasName(builder, format);
                return true;
			}
			return false;
		}
		
		#endregion //Methods Declaration
	}
	#endregion SQLFromQuery

	#region SQLFromVariable 
	/// <summary>
	/// A FROM entry whose expression is a single identifier token held in FromVar.
	/// </summary>
	public class SQLFromVariable : SQLFromSource
	{
		#region Attributes Declaration
	
		public AstTokenIdentifier FromVar;
		
		#endregion //Attributes Declaration
	
		#region Instance construction and destruction
	
		public SQLFromVariable(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFromVariable).GetField("FromVar", Helpers.ReflectionBindingFlags));
		}
	
		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			this.BuildASTField(FromVar, builder, format);
		}
		
		#endregion //Methods Declaration
	}
	#endregion SQLFromVariable
	
	#region SQLOrderByItem 
	/// <summary>
	/// One ORDER BY entry, rendered as the expression, then the sort direction, then the NULLS
	/// placement, then an optional trailing expression.
	/// </summary>
	public class SQLOrderByItem : AstNode
	{
		#region Attributes Declaration
	
		public SQLExpressionItem Expression;
		public SQLOrderByOrders Sort;
		public AstNodeWithList PostExpression;
		public SQLOrderByNullOrdering NullOrdering;
		
		#endregion //Attributes Declaration
	
		#region Instance construction and destruction
	
		public SQLOrderByItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		/// <summary>
		/// Sort and NullOrdering are plain values outside this reflected list, so Assign copies
		/// them separately.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLOrderByItem).GetField("Expression", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLOrderByItem).GetField("PostExpression", Helpers.ReflectionBindingFlags));
		}
		
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLOrderByItem)
			{
				this.Sort = ((SQLOrderByItem) source).Sort;
				this.NullOrdering = ((SQLOrderByItem) source).NullOrdering;
			}
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			this.BuildASTField(Expression, builder, format);
			this.BuildSortOrder(builder, format);
			this.BuildNullOrdering(builder, format);
			if (this.PostExpression != null)
			{
				builder.Space();
				this.PostExpression.BuildSQL(builder, format);
			}
		}

		/// <summary>
		/// Building sorting group.
		/// </summary>
		public void BuildSortOrder(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Asc writes nothing; every other value writes DESC.
			if (this.Sort != SQLOrderByOrders.Asc)
			{
				builder.Space();
				builder.WriteKeyword("DESC");
			}
		}

		public void BuildNullOrdering(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Any value other than NullsFirst or NullsLast writes nothing.
			switch (NullOrdering)
			{
				case SQLOrderByNullOrdering.NullsFirst:
					builder.Space();
					builder.WriteKeyword("NULLS");
					builder.Space();
					builder.WriteKeyword("FIRST");
					break;
				case SQLOrderByNullOrdering.NullsLast:
					builder.Space();
					builder.WriteKeyword("NULLS");
					builder.Space();
					builder.WriteKeyword("LAST");
					break;
				default:
					break;
			}
		}
		#endregion //Methods Declaration
	}
	#endregion SQLOrderByItem
	
	#region SQLJoinKind 
	/// <summary>
	/// Base join kind; both outer checks return false unless a subclass overrides them.
	/// </summary>
	public class SQLJoinKind : AstNode
	{
		#region Instance construction and destruction
	
		public SQLJoinKind(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		public virtual bool IsLeftOuter()
		{
			return false;
		}
		
		public virtual bool IsRightOuter()
		{
			return false;
		}
		#endregion //Methods Declaration
	}
	#endregion SQLJoinKind

	#region SQLJoinKindCross 
	public class SQLJoinKindCross : SQLJoinKind
	{
		#region Instance construction and destruction

		public SQLJoinKindCross(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("CROSS");
			builder.Space();
			builder.WriteKeyword("JOIN");
		}
		#endregion //Methods Declaration
	}
	#endregion SQLJoinKindCross
	
	#region SQLJoinKindFull 
	/// <summary>
	/// Reports both sides as outer. Renders FULL, then whatever BuildOuter writes, then JOIN.
	/// </summary>
	public class SQLJoinKindFull : SQLJoinKindOuter
	{
		#region Instance construction and destruction
	
		public SQLJoinKindFull(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		#endregion //Instance construction and destruction		
		#region Methods Declaration
	
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FULL");
			builder.Space();
			this.BuildOuter(builder, format);
			builder.WriteKeyword("JOIN");
		}
		
		public override bool IsLeftOuter()
		{
			return true;
		}
		
		public override bool IsRightOuter()
		{
			return true;
		}
		#endregion //Methods Declaration
	}
	#endregion SQLJoinKindFull

	#region SQLJoinKindInner 
	public class SQLJoinKindInner : SQLJoinKind
	{
		#region Attributes Declaration
	
		/// <summary>
		/// Set to true in the constructor, so a fresh node asks for the INNER keyword.
		/// </summary>
		public bool Inner;
		
		#endregion //Attributes Declaration
	
		#region Instance construction and destruction
	
		public SQLJoinKindInner(BaseSQLContext sqlContext) : base(sqlContext)
		{
			this.Inner = true;
		}
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLJoinKindInner)
				this.Inner = ((SQLJoinKindInner) source).Inner;
		}
		
		/// <summary>
		/// INNER is written when the node asks for it and the builder mode is not SkipIfPossible.
		/// Otherwise it is written only if the syntax provider makes it mandatory or the mode is
		/// PrintAlways. For example, Inner true with SkipIfPossible and a non-mandatory provider
		/// renders just "JOIN".
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			bool writeInner;
			if (this.Inner && builder.InnerKeywordInLinks != SkipKeywordMode.SkipIfPossible)
				writeInner = true;
			else
			{
				BaseSyntaxProvider provider = SQLContext.SyntaxProvider;
				writeInner = (provider != null && provider.IsInnerKeywordInLinksMandatory())
					|| builder.InnerKeywordInLinks == SkipKeywordMode.PrintAlways;
			}
			if (writeInner)
			{
				builder.WriteKeyword("INNER");
				builder.Space();
			}
			builder.WriteKeyword("JOIN");
		}
		#endregion //Methods Declaration
	}
	#endregion SQLJoinKindInner
	
	#region SQLJoinKindLeft 
	/// <summary>
	/// Reports only the left side as outer and renders LEFT, BuildOuter's output, then JOIN.
	/// </summary>
	public class SQLJoinKindLeft : SQLJoinKindOuter
	{
		#region Instance construction and destruction
	
		public SQLJoinKindLeft(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("LEFT");
			builder.Space();
			this.BuildOuter(builder, format);
			builder.WriteKeyword("JOIN");
		}
		
		public override bool IsLeftOuter()
		{
			return true;
		}
		#endregion //Methods Declaration
	}
	#endregion SQLJoinKindLeft

	#region SQLJoinKindRight 
	/// <summary>
	/// Reports only the right side as outer and renders RIGHT, BuildOuter's output, then JOIN.
	/// </summary>
	public class SQLJoinKindRight : SQLJoinKindOuter
	{
		#region Instance construction and destruction
	
		public SQLJoinKindRight(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		#endregion //Instance construction and destruction
	
		#region Methods Declaration
	
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("RIGHT");
			builder.Space();
			this.BuildOuter(builder, format);
			builder.WriteKeyword("JOIN");
		}
		
		public override bool IsRightOuter()
		{
			return true;
		}
		#endregion //Methods Declaration
	}
	#endregion SQLJoinKindRight
}
