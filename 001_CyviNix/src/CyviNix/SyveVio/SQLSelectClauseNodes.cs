/*
 * Defines the syntax-tree nodes for the parts of a SELECT statement: FROM sources (named objects,
 * derived queries, variables), join kinds, ORDER BY items, WITH-clause items and the select modes.
 * Each node writes its SQL text into a SQLBuilder through BuildSQLDirect or BuildExpression, using
 * keywords and symbols looked up by key through ResourceStrings. Each node lists its child nodes
 * for the base AST machinery by adding reflected fields in GetASTFields. The FROM sources also
 * fill their FieldList in CalcFieldList, from CTE metadata, database metadata or a subquery, so
 * that later stages can resolve columns.
 */
using System.Collections;
using Microsoft.Win32;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// A FROM source that names a database object or a CTE. Its SQL text depends on whether
	/// metadata is bound, whether the object is a virtual calculated one, and whether the builder
	/// prefers alternate names.
	/// </summary>
	public class SQLFromObject : SQLFromSource
	{
		/// <summary>
		/// This field is set only through CTEObject. When it is set, CalcFieldList takes its
		/// columns from the CTE instead of from metadata.
		/// </summary>
		private SQLWithClauseItem fCTE;
		public SQLDatabaseObject FromObj;

		public SQLWithClauseItem CTEObject
		{
			get { return fCTE; }
		    set { fCTE = value; }
		}
		public SQLFromObject(BaseSQLContext sqlContext) : base(sqlContext) {}

		/// <summary>
		/// Adds the reflected FromObj field after the base fields, so the base machinery treats the
		/// qualified name as a child node.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);	
			l.Add(typeof (SQLFromObject).GetField(ResourceStrings.Resolve("FromObj"), Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
			base.Assign (source);
			// The CTE link is not carried over from the source, so a copied node has none until
			// CTEObject is set again.
			fCTE = null;
		}

		/// <summary>
		/// Output is chosen in this order. An expanded virtual calculated object writes its
		/// expression AST in place of a name. Otherwise an alternate name is written when enabled
		/// and non-empty. Otherwise the full qualified name is written, followed by its DB link.
		/// </summary>
		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (MetadataObject != null)
			{
				if (MetadataObject.IsVirtualCalculatedObject() && builder.ExpandVirtualObjects)
				{
					MetadataObject.ExpressionAST.BuildExpression(builder, format);
					return;
				}
			}

			if (MetadataObject != null && builder.UseAltNames && !string.IsNullOrEmpty(MetadataObject.AltName))
			{
				// This is a temporary identifier, case-sensitive as the syntax provider reports.
				// The finally block disposes it even if BuildSQL throws.
				AstTokenIdentifier altname = new AstTokenIdentifier(SQLContext, MetadataObject.AltName,
					SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
				try
				{
					altname.BuildSQL(builder, format);
				}
				finally
				{
					altname.Dispose();
				}
				return;
			}

			// The full name is written first and the DB link second, so the link text comes after
			// the name.
			FromObj.BuildQualifiedNameNamesFull(builder, format);
			FromObj.BuildQualifiedNameDBLink(builder, format);
		}

		public override void CalcFieldList(ArrayList cteList, ArrayList fromSourceList, bool calcFieldUsageStats)
		{
		    // A CTE reference takes priority over metadata. Its columns come from the CTE item's
		    // FieldList, and no usage statistics are recorded.
		    if (CTEObject != null)
            {
                FieldList.Assign(CTEObject.FieldList);
                return;
            }
            
			if (MetadataObject != null)
			{
				// Fields may load lazily, so they are loaded before copying. Otherwise FieldList
				// could be assigned an empty list.
				if (!MetadataObject.Fields.Loaded)
					MetadataObject.LoadFieldsOnDemand();
				FieldList.Assign(MetadataObject.Fields);
				if (calcFieldUsageStats)
				{
					for (int i = 0; i < FieldList.Count; i++)
					{
						MetadataField newField = FieldList[i];
						// Pairs entries by index, which assumes Assign kept the same count and
						// order. For example, with fields A, B, C, FieldList[1] gets column stats
						// pointing at metadata field B under the name "B".
						MetadataField templateField = MetadataObject.Fields[i];
						newField.PrepareStatsCollections();
						newField.ObjectStats.AddObject(MetadataObject, MetadataObject.FullName);
						newField.ColumnStats.AddColumn(MetadataObject, MetadataObject.FullName, templateField, templateField.Name);
					}
				}
			}
			else
			{
				try
				{
					// With no metadata, the base class works out the fields. Statistics then carry
					// no object or template field, only the FromObj node and each field's own
					// name.
					base.CalcFieldList(cteList, fromSourceList, calcFieldUsageStats);
					if (calcFieldUsageStats)
					{
						for (int i = 0; i < FieldList.Count; i++)
						{
							MetadataField newField = FieldList[i];
							newField.PrepareStatsCollections();
							newField.ObjectStats.AddObject(null, FromObj);
							newField.ColumnStats.AddColumn(null, FromObj, null, newField.Name);
						}
					}
				}
				catch
				{
					// Any failure while computing the fields leaves this source with an empty
					// field list instead of passing the exception up.
					FieldList.Clear();
				}
			}
		}

		public override void RestoreColumnPrefixRecursive(bool restore)
		{
			// This node's own prefix is restored only on request. Every child except FromObj is
			// then asked to restore, and FromObj is passed false.
			if (restore)
			{
				RestoreColumnPrefix();
			}

			ArrayList children = new ArrayList();
			GetMyChildren(children);
			for (int i = 0; i < children.Count; i++)
			{
				((AstNodeBase)children[i]).RestoreColumnPrefixRecursive(children[i] != (object)FromObj);
			}
		}

		public override bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The while loop runs at most once and works as an if: an explicit alias always wins
			// as the column prefix.
			while (Alias != null)
			{
				Alias.BuildAliasName(builder, format);
				return true;
			}

			// This loop also runs at most once. An alternate name is used when enabled, otherwise
			// break falls through to the full name. The method returns true on every path.
			while (MetadataObject != null)
			{
				if (builder.UseAltNames && !string.IsNullOrEmpty(MetadataObject.AltName))
				{
					AstTokenIdentifier altname = new AstTokenIdentifier(SQLContext, MetadataObject.AltName,
						SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
					try
					{
						altname.BuildSQL(builder, format);
					}
					finally
					{
						altname.Dispose();
					}
					return true;
				}
				break;
			}

			FromObj.BuildQualifiedNameNamesFull(builder, format);
			return true;
		}

		public override void BuildColumnSuffix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Mirrors BuildColumnPrefix, so the DB link is appended only when the prefix was the
			// full qualified name, never after an alias or an alternate name.
			if (Alias != null)
				return;

		    if (builder.UseAltNames && MetadataObject != null)
		    {
		        if (!string.IsNullOrEmpty(MetadataObject.AltName))
		            return;
		    }

			FromObj.BuildQualifiedNameDBLink(builder, format);
		}

		public override void BuildAlias(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// An explicit alias is written by the base class, and the loop returns after one pass.
			while (Alias != null)
			{
				base.BuildAlias(builder, format);
				return;
			}

		    // Without an explicit alias, only an expanded virtual calculated object gets an alias.
		    // BuildExpression replaced its name with an expression, so the alias keeps it
		    // addressable.
		    if (!builder.ExpandVirtualObjects || MetadataObject == null || !MetadataObject.IsVirtualCalculatedObject())
		        return;

		    builder.Space();

            SQLAliasObjectAlias fAlias = new SQLAliasObjectAlias(SQLContext);
			try
			{
				// The synthesized alias is the alternate name when enabled and non-empty,
				// otherwise the object's own name cloned for this context. The alias node is
				// disposed in the finally block.
				if (builder.UseAltNames && !string.IsNullOrEmpty(MetadataObject.AltName))
				{
					fAlias.Alias = new AstTokenIdentifier(SQLContext, MetadataObject.AltName);
				}
				else
				{
					fAlias.Alias = MetadataObject.Name.Clone(SQLContext);
				}

				fAlias.BuildSQL(builder, format);
			}
			finally
			{
				fAlias.Dispose();
			}
		}
	}

	/// <summary>
	/// A derived table in the FROM clause: a parenthesized subquery, optionally followed by a
	/// column name list.
	/// </summary>
	public class SQLFromQuery : SQLFromSource
	{
		public SQLSubSelectStatement SubQuery;

        public SQLFromQuery(BaseSQLContext sqlContext) : base(sqlContext) {}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);	
			l.Add(typeof (SQLFromQuery).GetField(ResourceStrings.Resolve("SubQuery"), Helpers.ReflectionBindingFlags));
		}

		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol(ResourceStrings.Resolve("Symbol_OpenParenthesis"));

			// The subquery is formatted with the builder's FromSubQueryFormat, not the caller's
			// format.
			BuildASTField(SubQuery, builder, builder.FromSubQueryFormat);

			builder.WriteSymbol(ResourceStrings.Resolve("Symbol_CloseParenthesis"));
		}

		public override void CalcFieldList(ArrayList cteList, ArrayList fromSourceList, bool calcFieldUsageStats)
		{
			// The list is cleared first, so it stays empty when there is no first union subquery
			// to copy from.
			FieldList.Clear();

			// Only the first subquery of a union chain supplies the column list.
			SQLSubQuerySelectExpression subQuery = SubQuery.FirstUnionSubQuery();
			if (subQuery != null)
			{
				FieldList.Assign(subQuery.FieldList);
				return;
			}
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			// The optional column name list follows the base output in parentheses. Items are
			// separated by the TreeText_Space symbol plus a space, and the indent added here is
			// closed by EndIndent.
			if (ColumnNamesList != null)
			{
				builder.WriteSymbol(ResourceStrings.Resolve("Symbol_OpenParenthesis"));
				builder.AddIndent(format.IndentInPart);
				AstNodeWithList withList = new AstNodeWithList(this.SQLContext);
				try
				{
				    withList.AddSymbol(ResourceStrings.Resolve("TreeText_Space"));
				    withList.AddSpace();
				    ColumnNamesList.BuildList(builder, format, withList);
				}
				finally
				{
					withList.Dispose();
				}
				builder.EndIndent();

				builder.WriteSymbol(ResourceStrings.Resolve("Symbol_CloseParenthesis"));
			}
		}

		public override bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Only an alias can qualify columns of a derived table. Without one the method returns
			// false and writes nothing.
			while (Alias != null)
			{
				Alias.BuildAliasName(builder, format);
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A FROM source that is a variable. Its output is just the FromVar identifier.
	/// </summary>
	public class SQLFromVariable : SQLFromSource
	{
		public AstTokenIdentifier FromVar;

        public SQLFromVariable(BaseSQLContext sqlContext) : base(sqlContext) {}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);	
			l.Add(typeof (SQLFromVariable).GetField(ResourceStrings.Resolve("FromVar"), Helpers.ReflectionBindingFlags));
		}

		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(FromVar, builder, format);
		}
	}

	public class SQLJoinKindCross : SQLJoinKind
	{
		public SQLJoinKindCross(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Writes CROSS, a space, then JOIN.
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Cross"));
			builder.Space();
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Join"));
		}
	}

	public class SQLJoinKindFull : SQLJoinKindOuter
	{
		public SQLJoinKindFull(BaseSQLContext sqlContext) : base(sqlContext) {}

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The base BuildOuter step is placed between FULL and JOIN. The type reports itself as
			// both left and right outer.
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Full"));
			builder.Space();
			BuildOuter(builder, format);
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Join"));
		}

		public override bool IsLeftOuter()
		{
			return true;
		}

		public override bool IsRightOuter()
		{
			return true;
		}
	}

	public class SQLJoinKindInner : SQLJoinKind
	{
		/// <summary>
		/// Set to true by the constructor and copied by Assign from another inner join kind.
		/// </summary>
		public bool Inner;

        public SQLJoinKindInner(BaseSQLContext sqlContext) : base(sqlContext)
        {
            Inner = true;
        }

		public override void Assign(object source)
		{
			base.Assign (source);

		    var sourceJoinKind = source as SQLJoinKindInner;
		    if (sourceJoinKind != null)
				Inner = sourceJoinKind.Inner;
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// INNER is written in three cases: Inner is set and the builder is not in
			// SkipIfPossible mode, the syntax provider requires the keyword, or the mode is
			// PrintAlways. For example, with Inner true, SkipIfPossible and no requirement, only
			// JOIN is written.
			if ((Inner && builder.InnerKeywordInLinks != SkipKeywordMode.SkipIfPossible) ||
			    (SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsInnerKeywordInLinksMandatory()) || 
                builder.InnerKeywordInLinks == SkipKeywordMode.PrintAlways)
			{
			    builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Inner"));
			    builder.Space();
			}

			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Join"));
		}
	}

	public class SQLJoinKindLeft : SQLJoinKindOuter
	{
		public SQLJoinKindLeft(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Same layout as FULL, but reports only IsLeftOuter.
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Left"));
			builder.Space();
			BuildOuter(builder, format);
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Join"));
		}

		public override bool IsLeftOuter()
		{
			return true;
		}

	}

	public class SQLJoinKindRight : SQLJoinKindOuter
	{
	    public SQLJoinKindRight(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Same layout, but reports only IsRightOuter.
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Right"));
			builder.Space();
			BuildOuter(builder, format);
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Join"));
		}

		public override bool IsRightOuter()
		{
			return true;
		}
	}

	/// <summary>
	/// One ORDER BY entry: an expression, then optional DESC and NULLS FIRST/LAST, then an optional
	/// trailing expression list.
	/// </summary>
	public class SQLOrderByItem : AstNode
	{
		public SQLExpressionItem Expression;
		public SQLOrderByOrders Sort;
		public AstNodeWithList PostExpression;

		public SQLOrderByNullOrdering NullOrdering;

	    public SQLOrderByItem(BaseSQLContext sqlContext) : base(sqlContext) {}

		protected override void GetASTFields(AstFieldList l)
		{
			// Only Expression and PostExpression are child nodes. Sort and NullOrdering are plain
			// values, so Assign copies them itself.
			base.GetASTFields(l);

			l.Add(typeof (SQLOrderByItem).GetField(ResourceStrings.Resolve("Expression"), Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLOrderByItem).GetField(ResourceStrings.Resolve("PostExpression"), Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
		    base.Assign(source);

		    var sourceItem = source as SQLOrderByItem;
		    if (sourceItem != null)
		    {
		        Sort = sourceItem.Sort;
		        NullOrdering = sourceItem.NullOrdering;
		    }
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Output order: expression, sort direction, null ordering, post-expression (written
			// after a space when present).
			BuildASTField(Expression, builder, format);
			BuildSortOrder(builder, format);
			BuildNullOrdering(builder, format);
			if (PostExpression != null)
			{
				builder.Space();
				PostExpression.BuildSQL(builder, format);
			}
		}

		public void BuildSortOrder(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Any value other than orderByDefault writes DESC. ASC is never written.
			if (Sort != SQLOrderByOrders.orderByDefault)
			{
				builder.Space();
				builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Desc"));
			}
		}

		public void BuildNullOrdering(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Values other than NullsFirst and NullsLast write nothing.
			switch (NullOrdering)
			{
				case SQLOrderByNullOrdering.NullsFirst:
					builder.Space();
					builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Nulls"));
					builder.Space();
					builder.WriteKeyword(ResourceStrings.Resolve("Keyword_First"));
					break;
				case SQLOrderByNullOrdering.NullsLast:
					builder.Space();
					builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Nulls"));
					builder.Space();
					builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Last"));
					break;
			}
		}
	}

	/// <summary>
	/// One common table expression: a name, an optional column list, then AS and the parenthesized
	/// subquery.
	/// </summary>
	public class SQLWithClauseItem : AstNode
	{
		public MetadataFieldList FieldList;
		public AstTokenIdentifier Name;
		public AstAliasExpressionsList ColumnNamesList;
		public SQLSubSelectStatement SubQuery;

        public SQLWithClauseItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
			// The item owns its FieldList. The list is created here and disposed in Dispose before
			// the base is disposed.
			FieldList = new MetadataFieldList(null, SQLContext);
		}

		public override void Dispose()
		{
			FieldList.Dispose();
			base.Dispose();
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof (SQLWithClauseItem).GetField(ResourceStrings.Resolve("Name"), Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLWithClauseItem).GetField(ResourceStrings.Resolve("ColumnNamesList"), Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLWithClauseItem).GetField(ResourceStrings.Resolve("SubQuery"), Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(Name, builder, format);

			// The column list layout matches SQLFromQuery's: TreeText_Space plus a space between
			// items, inside an indent.
			if (ColumnNamesList != null)
			{
				builder.WriteSymbol(ResourceStrings.Resolve("Symbol_OpenParenthesis"));
				builder.AddIndent(format.IndentInPart);

				AstNodeWithList withList = new AstNodeWithList(this.SQLContext);
				withList.AddSymbol(ResourceStrings.Resolve("TreeText_Space"));
				withList.AddSpace();
				ColumnNamesList.BuildList(builder, format, withList);
			    withList.Dispose();

				builder.EndIndent();
				builder.WriteSymbol(ResourceStrings.Resolve("Symbol_CloseParenthesis"));
			}

			builder.Space();
			builder.WriteKeywordAndSpace(ResourceStrings.Resolve("Keyword_As"));

			builder.WriteSymbol(ResourceStrings.Resolve("Symbol_OpenParenthesis"));
			builder.AddIndent(format.IndentInPart);
			// The CTE body is formatted with the builder's CTESubQueryFormat, inside its own
			// indent.
			BuildASTField(SubQuery, builder, builder.CTESubQueryFormat);
			builder.EndIndent();

			builder.WriteSymbol(ResourceStrings.Resolve("Symbol_CloseParenthesis"));
		}
	}

	public class SQLSubQuerySelectModeAll : SQLSubQuerySelectMode
	{
		public SQLSubQuerySelectModeAll(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Each select mode writes a leading space and then its keyword, so it can follow
			// SELECT directly.
			builder.Space();
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_All"));
		}
	}

	public class SQLSubQuerySelectModeDistinct : SQLSubQuerySelectMode
	{
		public SQLSubQuerySelectModeDistinct(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.Space();
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Distinct"));
		}
	}

	public class SQLSubQuerySelectModeDistinctRow : SQLSubQuerySelectMode
	{
        public SQLSubQuerySelectModeDistinctRow(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.Space();
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_DistinctRow"));
		}
	}

	public class SQLSubQuerySelectModeUnique : SQLSubQuerySelectMode
	{
        public SQLSubQuerySelectModeUnique(BaseSQLContext sqlContext) : base(sqlContext) {}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.Space();
			builder.WriteKeyword(ResourceStrings.Resolve("Keyword_Unique"));
		}
	}

    /// <summary>
    /// The WITH clause. The list items are the CTE entries, with an optional RECURSIVE keyword node
    /// after WITH.
    /// </summary>
    public class SQLWithClause : AstNodeWithList
    {
        public AstTokenKeyword Recursive;

        public SQLWithClause(BaseSQLContext sqlContext) : base(sqlContext) { }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            l.Add(typeof(SQLWithClause).GetField(ResourceStrings.Resolve("Recursive"), Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword(ResourceStrings.Resolve("Keyword_With"));

            if (Recursive != null)
            {
                builder.Space();
                Recursive.BuildSQL(builder, format);
            }

            // The indent is opened after the keywords and closed in finally, so it is undone even
            // if building an item throws.
            builder.AddIndent(format.IndentInPart);

            try
            {
                // Writes a new line or a space after WITH, depending on NewLineAfterPartKeywords.
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);

                AstNodeWithList withList = new AstNodeWithList(this.SQLContext);
                try
                {
                    withList.AddSymbol(ResourceStrings.Resolve("TreeText_Space"));
                    // CTE items are separated by the TreeText_Space symbol followed by a new line.
                    withList.AddNewLine();

                    BuildList(builder, format, withList);
                }
                finally
                {
                    withList.Dispose();
                }
            }
            finally
            {
                builder.EndIndent();
            }
        }
    }
}
