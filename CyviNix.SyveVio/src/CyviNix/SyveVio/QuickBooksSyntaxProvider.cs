/*
 * Configures the query builder for a QuickBooks data source. It sets the identifier rules,
 * aggregates, operators, built-in function names and date literal forms used when SQL is parsed
 * and generated. The constructor attaches a custom extender to every select expression, and that
 * extender stores an optional row-limit part. GetQueryLimits reads that part, TransformQueryLimits
 * rewrites it, and the extender writes it out right after the SELECT mode when SQL is built.
 * Metadata loading tries QuickBooks-specific helpers first and falls back to the base provider
 * when they report nothing loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Dialect provider placed on the designer toolbox; the bitmap resource named here supplies its
    /// toolbox icon.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(QuickBooksSyntaxProvider), "Syntax.QuickBooksSyntaxProvider.bmp")]
    [ToolboxItem(true)]
    public class QuickBooksSyntaxProvider : BaseSyntaxProvider
    {
        /// <summary>
        /// Re-exposes the base DenyIntoClause setting to the property grid and IntelliSense with a
        /// default of false; reads and writes go straight to the base.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        public override bool DenyIntoClause
        {
            get { return base.DenyIntoClause; }
            set { base.DenyIntoClause = value; }
        }

        /// <summary>
        /// Backing field for LoadQueriesWithParameters; it starts false, matching the DefaultValue
        /// attribute so the designer does not serialize it.
        /// </summary>
        private bool _loadQueriesWithParameters;

        [DefaultValue(false)]
        public bool LoadQueriesWithParameters
        {
            get { return _loadQueriesWithParameters; }
            set { _loadQueriesWithParameters = value; }
        }

        /// <summary>
        /// Starts true, so linked tables are loaded unless turned off; Clone copies this flag onto
        /// the new instance.
        /// </summary>
        private bool _loadLinkedTables = true;

        [DefaultValue(true)]
        public bool LoadLinkedTables
        {
            get { return _loadLinkedTables; }
            set { _loadLinkedTables = value; }
        }

        /// <summary>
        /// Identifiers are always compared without regard to case, whatever the base default is.
        /// </summary>
        protected override IdentCaseSensitivity GetIdentCaseSens()
        {
            return IdentCaseSensitivity.Insensitive;
        }

        public QuickBooksSyntaxProvider()
        {
            // Every SQLSubQuerySelectExpression gets a QuickBooksSubQuerySelectExpressionExtender,
            // which the casts in GetQueryLimits and TransformQueryLimits rely on being present.
            RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(QuickBooksSubQuerySelectExpressionExtender));
        }

        public QuickBooksSyntaxProvider(System.ComponentModel.IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// The source instance's IdentCaseSens is forced to insensitive before the base copy is
        /// made, and the two QuickBooks flags are then set on the clone by hand.
        /// </summary>
        public override BaseSyntaxProvider Clone()
        {
            this.IdentCaseSens = IdentCaseSensitivity.Insensitive;

            var clone = (QuickBooksSyntaxProvider) base.Clone();
            clone.LoadQueriesWithParameters = this.LoadQueriesWithParameters;
            clone.LoadLinkedTables = this.LoadLinkedTables;
            return clone;
        }

        protected override System.Type GetScannerClass()
        {
            return typeof (QuickBooksScanner);
        }

        protected override System.Type GetParserClass()
        {
            return typeof (WayPointParser);
        }

        /// <summary>
        /// Display name reported for this dialect.
        /// </summary>
        public override string GetSyntaxProviderDescription()
        {
			return "QuickBooks";
        }

        public override void GetStarAggregateNames(SQLQualifiedNameList names)
        {
        	// Only COUNT accepts the star argument, as in COUNT(*).
        	names.Clear();
            names.AddIdentifier("COUNT", false);
        }

        public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
        {
        	names.Clear();
            names.AddIdentifier("COUNT", false);
            names.AddIdentifier("MAX", false);
            names.AddIdentifier("MIN", false);
            names.AddIdentifier("SUM", false);
            names.AddIdentifier("AVG", false);
        }

        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
        {
        	// Emptying the list means no aggregate in this dialect takes a prefix.
        	names.Clear();
        }

        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            // Base names come first and the QuickBooks list is appended after them, so a name
            // present in both lists is added twice.
            base.GetBuiltinFunctionNames(names);

            foreach (string item in _builtinFunctions)
                names.AddBuiltin(item);
        }

        public override void GetComparisonOperators(IList<string> sl)
        {
            sl.Clear();
            sl.Add("=");
            sl.Add("<>");
            sl.Add(">");
            sl.Add(">=");
            sl.Add("<");
            sl.Add("<=");
        }

        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            // Passing null throws ArgumentNullException; that exception's parameter name holds the
            // message text given here.
            if (metadataProvider == null)
                throw new ArgumentNullException(@"Not initializated metadata provider");
            var support = LoadMetadataHelpers.IsConnectedServerIsQuickBooks(metadataProvider);
            // Unknown from the QuickBooks check defers to the base provider's answer, while any
            // definite result is returned as it is.
            if (support == SyntaxSupportsConectedServer.Unknown)
                support = base.IsSupportConectedServer(metadataProvider);
            return support;
        }

        /// <summary>
        /// Derived tables, CTEs, schemas and databases are all reported unsupported, both at top
        /// level and inside subqueries.
        /// </summary>
        public override bool IsSupportDerivedTables()
        {
            return false;
        }

        public override bool IsSupportSubQueryDerivedTables()
        {
            return false;
        }

        public override bool IsSupportCTE()
        {
            return false;
        }

        public override bool IsSupportSubQueryCTE()
        {
            return false;
        }

        public override bool IsSupportSchemas()
        {
            return false;
        }

        public override bool IsSupportDatabases()
        {
            return false;
        }

        /// <summary>
        /// Row limits are supported and are written through the extender's Top part rather than a
        /// trailing clause.
        /// </summary>
        public override bool IsSupportLimitCount()
        {
            return true;
        }

        public override bool IsForceBinaryANSIJoins()
        {
            return true;
        }

        public override string GetUpperCaseFunctionName()
        {
            return "UPPER";
        }

        public override string GetDateString(DateTime date)
        {
            // Midnight values come out as a date-only literal, for example CAST('yyyy-MM-dd' AS
            // DATE).
            return "CAST('" + date.ToString("yyyy-MM-dd") + "' AS DATE)";
        }

        /// <summary>
        /// try get date from forced to string by this syntax provider expression
        /// </summary>
        private string GetDtStringFromExpition(SQLExpressionItem parsedExpression)
        {
            // Returns null for anything other than a single quoted string constant, which lets
            // each caller fall back to its base implementation.
            if (parsedExpression == null)
                return null;
            
            // Surrounding brackets are removed first, so a literal written inside extra
            // parentheses is still recognized.
            var constExpr = Helpers.ExpressionRemoveBrackets(parsedExpression) as SQLExpressionConstant;
            if (constExpr == null)
                return null;
            
            if (constExpr.Count != 1)
                return null;

            var tokenString = constExpr[0] as AstTokenString;
            if (tokenString == null)
                return null;

            // Substring drops the first and last characters, the quote marks; for a 7-character
            // token 'abcde' that leaves abcde, which is then passed to SQLUnquoteString.
            return Helpers.SQLUnquoteString(tokenString.Token.Substring(1, tokenString.Token.Length - 2));
        }
        
        public override string GetDate(SQLExpressionItem parsedExpression)
        {
            // A quoted string literal is returned unwrapped; any other expression goes to the base
            // parser.
            return GetDtStringFromExpition(parsedExpression) ?? base.GetDate(parsedExpression);
        }
        
        public override string GetTimeString(DateTime time)
        {
            return "CAST('" + time.ToString("HH:mm:ss") + "' AS TIME)";
        }
        
        public override string GetTime(SQLExpressionItem parsedExpression)
        {
            return GetDtStringFromExpition(parsedExpression) ?? base.GetTime(parsedExpression);
        }
        
        public override string GetDateTimeString(DateTime dateTime)
        {
            // A value with a zero time of day keeps only the date part, so a midnight value gives
            // CAST('yyyy-MM-dd' AS DATETIME) while any other time adds HH:mm:ss.
            return "CAST('" + dateTime.ToString(dateTime.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss") + "' AS DATETIME)";
        }

        public override string GetDateTime(SQLExpressionItem parsedExpression)
        {
            return GetDtStringFromExpition(parsedExpression) ?? base.GetDateTime(parsedExpression);
        }

        public override string QuoteDateLiteral(string date)
        {
            // Wraps the text in single quotes exactly as given.
            return "'" + date + "'";
        }

        public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
        {
            // Both outputs are set to empty before any check, so callers get defined values even
            // when the method returns false.
            limitOffset = string.Empty;
            limitCount = string.Empty;

            if (query == null)
                return false;

            var sqlContext = query.SQLContext;

            // Only a plain single select is examined; a union or any other first item reports that
            // no limits were found.
            if (query.Count != 1 || !(query[0] is SQLSubQuerySelectExpression))
                return false;

            var top = ((QuickBooksSubQuerySelectExpressionExtender) ((SQLSubQuerySelectExpression) query[0]).Extender).Top;
            if (top == null)
                return false;

            var topRows = top as SQLSubQueryTopRows;
            // A Top part that is not SQLSubQueryTopRows still counts as a limit, so the method
            // returns true with both strings left empty.
            if (topRows == null)
                return true;

            if (topRows.Count != null)
                limitCount = topRows.Count.GetSQL(sqlContext.SQLBuilderExpressionForServer);

            return true;
        }

        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
        {
            if (query == null)
                throw new ArgumentNullException("query");

            var sqlContext = query.SQLContext;
            // Changes are made on a copy, so the caller's query is left untouched.
            var result = query.Clone(sqlContext);

            result.RestoreColumnPrefixRecursive(true);

            // A union or non-select first item is wrapped in an outer query so that a single
            // select exists to carry the limit; the first branch's columns are expanded beforehand
            // so the wrapper can refer to them.
            if (result.Count > 1 || !(result[0] is SQLSubQuerySelectExpression))
            {
                var firstSubQuery = result.FirstUnionSubQuery();
                ExpandQueryColumns(firstSubQuery);
                result = WrapQuery(result);
            }

            var selectExpression = (SQLSubQuerySelectExpression) result[0];
            var extender = (QuickBooksSubQuerySelectExpressionExtender) selectExpression.Extender;

            // Every existing limit form is cleared before the new one is set, so no older Top,
            // offset or fetch clause stays alongside it.
            Helpers.Free(ref extender.Top);
            Helpers.Free(ref selectExpression.ResultOffset);
            Helpers.Free(ref selectExpression.FetchFirst);

            // An empty or null count leaves the query with no limit at all; a count string that
            // does not parse also leaves Top null.
            if (!string.IsNullOrEmpty(limitCount))
            {
                var countExpression = sqlContext.ParseExpression(limitCount);
                if (countExpression != null)
                    extender.Top = new SQLSubQueryTopRows(sqlContext) { Count = countExpression };
            }

            // Runs after all the edits so the rewritten tree is prepared again as a whole.
            result.PrepareAndFixupRecursive(true);
            return result;
        }

        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            // The || short-circuits: the base loader runs only when the QuickBooks helper returns
            // false. Fields and foreign keys below follow the same rule.
            return LoadMetadataHelpers.LoadObjectsQuickBooks(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadFieldsQuickBooks(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
        }

        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadForeignKeysQuickBooks(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            // Unlike the loaders above, there is no fallback to the base provider here.
            return LoadMetadataHelpers.LoadReferencingObjectNamesQuickBooks(list, forObject, loadingOptions, ServerProps);
        }

        public override System.Type GetEditPropsFormClass(object forObj)
        {
            // Links and data sources open the factory's standard property forms; every other
            // object type is left to the base provider.
            if (forObj is Link)
                return ControlFactory.GetLinkPropertiesFormType();

            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();

            return base.GetEditPropsFormClass(forObj);
        }

        /// <summary>
        /// Static list shared by all instances and read by GetBuiltinFunctionNames; nothing in this
        /// class modifies it.
        /// </summary>
        private static List<string> _builtinFunctions = new List<string> // inbuilt functions
		{
		  "TO_IDENTIFIER",
		  "CONTAINS",
		  "COSH",
		  "COT",
		  "COTH",
		  "COUNTD",
		  "CSC",
		  "CSCH",
		  "DAY",
		  "DAYNAME",
		  "DAYOFMONTH",
		  "DAYOFWEEK",
		  "DAYOFYEAR",
		  "DEGREES",
		  "E",
		  "EXP",
		  "ENDSWITH",
		  "EXTRACT",
		  "TO_FLOAT",
		  "FLOOR",
		  "FORMAT_DATE",
		  "FORMAT_DATETIME",
		  "FORMAT_TIMESTAMP",
		  "FORMAT_TIMESTAMP_LTZ",
		  "FORMAT_TIMESTAMP_TZ",
		  "FORMAT_TIMESTAMP_W_TZ",
		  "GREATEST",
		  "HASANY",
		  "HOUR",
		  "IFF",
		  "IFNULL",
		  "ISNULL",
		  "LAST_DAY",
		  "LEAST",
		  "LEFT",
		  "LEFT_TEXT",
		  "LENGTH",
		  "REGEXP_COUNT",
		  "REGEXP_INSTR",
		  "REGEXP_LIKE",
		  "REGEXP_MATCH",
		  "REGEXP_REPLACE",
		  "REGEXP_SUBSTR",
		  "RIGHT",
		  "RIGHT_TEXT",
		  "LIST",
		  "LN",
		  "LOG10",
		  "LOWER",
		  "LTRIM",
		  "MAP",
		  "MAX",
		  "MIN",
		  "MINUTE",
		  "MONTH",
		  "TO_NUMBER",
		  "OBJECT",
		  "ORD",
		  "POW",
		  "POWER",
		  "PARSE_DATE",
		  "PARSE_STRING",
		  "PARSE_TIME",
		  "PARSE_TIMESTAMP",
		  "QUOTIENT",
		  "RADIANS",
		  "RAND",
		  "RATIO_TO_REPORT",
		  "REPLACE",
		  "ROUND",
		  "ROW_NUMBER",
		  "RPAD",
		  "RTRIM",
		  "SEARCH",
		  "SECH",
		  "SECOND",
		  "SEQ1",
		  "SEQ2",
		  "SEQ4",
		  "SEQ8",
		  "SIN",
		  "SINH",
		  "SQRT",
		  "STARTSWITH",
		  "STDDEV_POP",
		  "STDDEV_SAMP",
		  "STRTOMAP",
		  "SUM",
		  "SUBSTR",
		  "TAN",
		  "TANH",
		  "TO_ARRAY",
		  "TO_BINARY",
		  "TO_BOOLEAN",
		  "TO_CHAR",
		  "TO_CHARACTER",
		  "TO_CURRENCY",
		  "TO_DATE",
		  "TO_DECIMAL",
		  "TO_DOUBLE",
		  "TO_JSON",
		  "TO_STRING",
		  "TO_TIME",
		  "TO_TIMESTAMP",
		  "TO_TIMESTAMP_LTZ",
		  "TO_TIMESTAMP_NTZ",
		  "TO_TIMESTAMP_TZ",
		  "TO_VARCHAR",
		  "TRUNCATE",
		  "TRIM",
		  "UDF",
		  "UPPER",
		  "VAR_POP",
		  "VAR_SAMP",
		  "VARIANCE_POP",
		  "VARIANCE_SAMP",
		  "WIDTH_BUCKET",
		  "WIDTH_BUCKET_ARRAY",
		  "YEAR"
		};
    }

    /// <summary>
    /// Per-node extender for select expressions that stores an optional row-limit part and writes
    /// the SELECT statement with that part in place.
    /// </summary>
    public class QuickBooksSubQuerySelectExpressionExtender : AstExtender
    {
        /// <summary>
        /// Null means no limit is written; TransformQueryLimits frees it and may assign a fresh
        /// SQLSubQueryTopRows.
        /// </summary>
        public SQLSubQueryTopPart Top;

        public QuickBooksSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Throws InvalidCastException if attached to any node other than a select expression,
            // which the constructor registration prevents.
            var expression = (SQLSubQuerySelectExpression) n;

            builder.WriteKeyword(SQLKeywords.KW_SELECT);

            builder.AddIndent(format.IndentInPart);
            expression.BuildSelectMode(builder, format);

            // The limit part follows the SELECT mode and comes before the column list, so it lands
            // inside the indented block.
            BuildTopClause(builder, format);

            if (format.NewLineAfterPartKeywords)
                builder.NewLine();
            expression.BuildSelectListItems(builder, format);
            builder.EndIndent();

            // The remaining clauses follow the list in fixed order: FROM, WHERE, GROUP BY, HAVING,
            // ORDER BY.
            expression.BuildFromClause(builder, format);
            expression.BuildWhereClause(builder, format);
            expression.BuildGroupByClause(builder, format);
            expression.BuildHavingClause(builder, format);
            expression.BuildOrderByClause(builder, format);
        }

        public void BuildTopClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // With no Top, nothing is written, not even the separating space.
            if (Top == null) return;

            builder.Space();
            Top.BuildSQL(builder, format);
        }
    }
}
