using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// SQLite syntax
    /// </summary>
    [ToolboxBitmap(typeof(SQLiteSyntaxProvider), "Syntax.SQLiteSyntaxProvider.bmp")]
    [ToolboxItem(true)]
    public class SQLiteSyntaxProvider : BaseSyntaxProvider
    {
        #region constructors

        public SQLiteSyntaxProvider()
            : base()
        {
            // GetQueryLimits and TransformQueryLimits cast a statement's Extender to
            // SQLiteSubSelectStatementExtender, so they depend on this pairing being registered.
            RegisterExtender(typeof(SQLSubSelectStatement), typeof(SQLiteSubSelectStatementExtender));
            RegisterExtender(typeof(SQLOrderByItem), typeof(SQLOrderByItemExtender));
        }

        public SQLiteSyntaxProvider(IContainer container)
            : this()
        {
            container.Add(this);
        }
        #endregion
        #region protected methods

        protected override Type GetScannerClass()
        {
            return typeof(SQLiteScanner);
        }

        protected override Type GetParserClass()
        {
            return typeof(SQLiteParser);
        }

        public override string GetSyntaxProviderDescription()
        {
            return Helpers.Localizer.GetString("SQLite_SyntaxProvider", "SQLite");
        }

        protected override IdentCaseSensitivity GetIdentCaseSens()
        {
            // Case sensitivity is fixed here; there is no backing field and no setter override.
            return IdentCaseSensitivity.Insensitive;
        }

        public override void GetStarAggregateNames(SQLQualifiedNameList names)
        {
            // Every list method below clears the caller's list first, so repeated calls replace
            // the contents instead of appending duplicates.
            names.Clear();
            names.AddIdentifier("count", false);
        }

        public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
        {
            // The list is left empty on purpose.
            names.Clear();
        }

        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
        {
            names.Clear();
            names.AddIdentifier("avg", false);
            names.AddIdentifier("count", false);
            names.AddIdentifier("group_concat", false);
            names.AddIdentifier("max", false);
            names.AddIdentifier("min", false);
            names.AddIdentifier("sum", false);
            names.AddIdentifier("total", false);
        }

        public override void GetComparisonOperators(System.Collections.Generic.IList<string> sl)
        {
            // Each negated operator is its own two-word entry, for a total of twelve operators.
            sl.Clear();
            sl.Add("=");
            sl.Add("<>");
            sl.Add("<");
            sl.Add(">");
            sl.Add("like");
            sl.Add("between");
            sl.Add("is");
            sl.Add("glob");
            sl.Add("not like");
            sl.Add("not between");
            sl.Add("is not");
            sl.Add("not glob");
        }

        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            // The base names are kept and the SQLite functions are appended after them, because
            // the list is not cleared here.
            base.GetBuiltinFunctionNames(names);

            names.AddBuiltin("avg");
            names.AddBuiltin("char");
            names.AddBuiltin("coalesce");
            names.AddBuiltin("date");
            names.AddBuiltin("datetime");
            names.AddBuiltin("glob"); 
            names.AddBuiltin("ifnull");
            names.AddBuiltin("instr");
            names.AddBuiltin("julianday");
            names.AddBuiltin("lower");
            names.AddBuiltin("nullif");
            names.AddBuiltin("random");
            names.AddBuiltin("randomblob");
            names.AddBuiltin("replace");
            names.AddBuiltin("round");
            names.AddBuiltin("soundex");
            names.AddBuiltin("strftime");
            names.AddBuiltin("substr");
            names.AddBuiltin("time");
            names.AddBuiltin("total_changes");
            names.AddBuiltin("trim");
            names.AddBuiltin("typeof");
            names.AddBuiltin("upper");
            names.AddBuiltin("zeroblob");
            names.AddBuiltin("quote");
            names.AddBuiltin("last_insert_rowid");
        }

        public override bool IsUniversalExpressions()
        {
            return false;
        }

        /// <summary>
        /// SQLite does not allow parentheses around union members, so both bracket flags are false.
        /// </summary>
        public override bool IsSupportBracketsInUnions()
        {
            return false;
        }

        public override bool IsSupportSubQueryBracketsInUnions()
        {
            return false;
        }

        /// <summary>
        /// SQLite objects are qualified by an attached database name and not by a schema.
        /// </summary>
        public override bool IsSupportSchemas()
        {
            return false;
        }

        public override bool IsSupportDatabases()
        {
            return true;
        }

        public override bool IsSupportLimitCount()
        {
            return true;
        }

        public override bool IsSupportLimitOffset()
        {
            return true;
        }

        /// <summary>
        /// Gets LIMIT and OFFSET values from the parsed query
        /// </summary>
        public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
        {
            // Both outputs start empty, so a query without a LIMIT clause returns true with empty
            // strings; only a null query returns false.
            limitOffset = "";
            limitCount = "";

            if (query != null)
            {
                // Limit syntax works only for a simple query.
                SQLSubQuerySelectExpression sqe = (SQLSubQuerySelectExpression)query[0];

                SQLiteSubSelectStatementExtender extender = (SQLiteSubSelectStatementExtender)query.Extender;
                
                if (extender.Limit != null)
                {
                    // The count is always filled when a limit exists. The offset is filled only
                    // when the limit object is an SQLOffsetLimit and otherwise stays empty.
                    limitCount = Convert.ToString(extender.Limit.Limit);

                    SQLOffsetLimit offsetLimit = extender.Limit as SQLOffsetLimit;
                    if (offsetLimit != null)
                        limitOffset = Convert.ToString(offsetLimit.Offset);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets LIMIT and OFFSET values to the parsed query
        /// </summary>
        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
        {
            // The method returns null for a null query. Otherwise it edits a clone, so the
            // caller's statement is unchanged.
            SQLSubSelectStatement result = null;

            if (query != null)
            {
                result = (SQLSubSelectStatement)query.Clone(query.SQLContext);
                result.RestoreColumnPrefixRecursive(true);

                SQLiteSubSelectStatementExtender extender = (SQLiteSubSelectStatementExtender)result.Extender;

                // The old limit is released first, so an empty limitCount removes the clause
                // entirely.
                Helpers.Free(ref extender.Limit);

                // If limitCount is empty, no limit is set even when an offset is given. For
                // example, count "10" with offset "20" gives an SQLLimitOffset with Limit 10 and
                // Offset 20, while count "10" with offset "" gives a plain SQLLimit of 10. Text
                // that is not a number makes Convert.ToInt32 throw a FormatException.
                if (!String.IsNullOrEmpty(limitCount))
                {
                    if (!String.IsNullOrEmpty(limitOffset))
                    {
                        extender.Limit = new SQLLimitOffset(result.SQLContext);
                        extender.Limit.Limit = Convert.ToInt32(limitCount);
                        ((SQLLimitOffset)extender.Limit).Offset = Convert.ToInt32(limitOffset);
                    }
                    else
                    {
                        extender.Limit = new SQLLimit(result.SQLContext);
                        extender.Limit.Limit = Convert.ToInt32(limitCount);
                    }
                }
                
                ArrayList names = new ArrayList();
                ArrayList visitedNames = new ArrayList();

                try
                {
                    // The rebuilt statement is prepared with two fresh work lists, and the finally
                    // block empties them even when preparation throws.
                    result.PrepareAndFixupRecursive(visitedNames, names);
                }
                finally
                {
                    names.Clear();
                    visitedNames.Clear();
                }
            }

            return result;
        }

        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            // Detection specific to SQLite is tried first; the base check runs only when that
            // detection returns Unknown.
            SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsSQLite(metadataProvider);
            if (result == SyntaxSupportsConectedServer.Unknown)
                result = base.IsSupportConectedServer(metadataProvider); ;

            return result;
        }

        public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
        {
            // Because `||` short-circuits, the base loader runs only when the SQLite helper
            // returns false.
            return LoadMetadataHelpers.LoadDatabasesSQLite(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
        }

        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadObjectsSQLite(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
        }



        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            BaseSQLContext sqlContext = foreignKeys.SQLContext;
            if (sqlContext.MetadataProvider == null || !sqlContext.MetadataProvider.CanExecSQL || foreignKeys.Parent == null)
                return base.LoadForeignKeys(foreignKeys, loadingOptions);

            string tableName = foreignKeys.Parent.GetNameSQL(sqlContext.SQLBuilderExpressionForServer);
            MetadataNamespace database = foreignKeys.Parent.Database;
            string sqlDatabaseAndDotPrefix = database != null ? database.GetNameSQL(sqlContext.SQLBuilderExpressionForServer) : "";
            if (!String.IsNullOrEmpty(sqlDatabaseAndDotPrefix))
                sqlDatabaseAndDotPrefix += ".";

            // obtain foreign key constraint metadata
            MetadataForeignKeysFetcherFromQuery fetcher = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);

            fetcher.Query = "pragma " + sqlDatabaseAndDotPrefix + "foreign_key_list(" + tableName + ")";
            fetcher.PkNameFieldName = "table";
            fetcher.PkFieldName = "to";
            fetcher.FkFieldName = "from";
            fetcher.ForeignKeyIdFieldName = "id";
            fetcher.OrdinalFieldName = "seq";

            fetcher.LoadMetadata();
            // The method reports success once the fetch has run, whatever number of rows it
            // returned.
            return true;
        }

        public override Type GetEditPropsFormClass(Object forObj)
        {
            // The checks run in order (Link, DataSource, UnionSubQuery); any other object gets the
            // base class's form type.
            if ((forObj as Link) != null)
                return ControlFactory.GetLinkPropertiesFormType();
            else
                if (forObj is DataSource)
                    return ControlFactory.GetDataSourcePropertiesFormType();
                else
                    if (forObj is UnionSubQuery) //sqlite cannot support union parenthesis
                        return ControlFactory.GetQueryPropertiesSQLiteFormType();

                return base.GetEditPropsFormClass(forObj);
        }

        public override bool IsFixedSizeType(string type)
        {
            return true; 
        }



        #endregion
    }

    #region supported nodes

    #region SQLiteExpressionInTable

    /// <summary>
    /// An IN expression followed by a table reference. When Table is set, its SQL is written after
    /// the base IN output, separated by a space.
    /// </summary>
    public class SQLiteExpressionInTable : SQLExpressionIn
    {
        public SQLiteExpressionInTable(BaseSQLContext sqlContext)
            : base(sqlContext)
        { }

        public SQLiteExpressionInTable(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression)
        { }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            // The field is looked up by its name through reflection, so this string must match the
            // Table field's name.
            l.Add(GetType().GetField("Table", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            base.BuildSQLDirect(builder, format);

            if (Table != null)
            {
                builder.Space();
                Table.BuildSQL(builder, format);
            }
        }

        public SQLDatabaseObject Table;
    }

    #endregion

	#region SQLiteCollate

	/// <summary>
	/// A COLLATE clause node: it writes the keyword "Collate", a space, and the collation
	/// identifier, as in "Collate nocase".
	/// </summary>
	public class SQLiteCollate : AstNode
	{
		public SQLiteCollate(BaseSQLContext sqlContext)
			: base(sqlContext)
        { }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            // The field is looked up by name through reflection; this string must match the
            // Collation field.
            l.Add(GetType().GetField("Collation", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("Collate");
            builder.Space();
            BuildASTField(Collation, builder, format);
        }

        public AstTokenIdentifier Collation;
	}

	#endregion

    #region SQLiteSubSelectStatementExtender

    /// <summary>
    /// An extender for sub-select statements. It writes the statement's own SQL and then, if
    /// present, the LIMIT clause after a newline or a space depending on NewLineAfterPartKeywords.
    /// </summary>
    public class SQLiteSubSelectStatementExtender : AstExtender
    {
        public SQLiteSubSelectStatementExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
        { }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            // The field is looked up by name through reflection; this string must match the Limit
            // field.
            l.Add(GetType().GetField("Limit", Helpers.ReflectionBindingFlags));
        }

        // LIMIT
        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            n.BuildSQLDirect(builder, format);

            if (Limit != null)
            {
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                Limit.BuildSQL(builder, format);
            }
        }

        /// <summary>
        /// When this is null, no LIMIT clause is written.
        /// </summary>
        public SQLLimit Limit;
    }

    #endregion

	#region SQLiteOrderByItemExtender

	/// <summary>
	/// An extender that rewrites ORDER BY items as expression, optional COLLATE clause, then sort
	/// order. This places COLLATE before ASC or DESC, as in "name Collate nocase DESC".
	/// </summary>
	public class SQLOrderByItemExtender : AstExtender
	{
		public SQLOrderByItemExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
        { }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            l.Add(GetType().GetField("Collate", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The extender takes over the whole item's output, so it writes the expression itself
            // rather than calling BuildSQLDirect.
            SQLOrderByItem item = (SQLOrderByItem)n;

            if (item.Expression != null)
                item.Expression.BuildSQL(builder, format);

            if (Collate != null)
            {
                builder.Space();
                Collate.BuildSQL(builder, format);
            }

            item.BuildSortOrder(builder, format);
        }

        /// <summary>
        /// When this is null, the item is written as expression and sort order only.
        /// </summary>
        public SQLiteCollate Collate;
	}

	#endregion

    #endregion
}
