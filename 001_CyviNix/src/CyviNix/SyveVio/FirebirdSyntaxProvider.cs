/*
 * Describes Firebird SQL to the query-building framework: which features, operators, aggregates
 * and built-in functions it accepts, and which scanner, parser and property forms to use. Most
 * answers are fixed, but several depend on the selected ServerVersion, so changing it through
 * SetServerVersion sends notifications. Metadata loading first tries the Firebird-specific helpers
 * and falls back to the base provider. Row limits travel as text: GetQueryLimits reads the
 * FIRST/SKIP clause from a query, and TransformQueryLimits writes one into a prepared copy of a
 * query.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// ToolboxBitmap loads the named embedded bitmap for the designer toolbox, and
    /// ToolboxItem(true) lets the component be dropped onto a design surface.
    /// </summary>
    [ToolboxBitmap(typeof(FirebirdSyntaxProvider), "Syntax.FirebirdSyntaxProvider.bmp")]
    [ToolboxItem(true)]
    public class FirebirdSyntaxProvider : BaseSyntaxProvider
    {
        // the SQL pieces and the description this provider writes
        private static readonly FirebirdStrings strings = new FirebirdStrings();

        /// <summary>
        /// Although this is an instance property, it returns the single static FirebirdStrings
        /// object, so every provider instance shares the same literals.
        /// </summary>
        internal FirebirdStrings Strings
        {
            get { return strings; }
        }

        /// <summary>
        /// Each method returns a fixed literal. The operator and aggregate methods below build
        /// their lists from these calls rather than from inline strings.
        /// </summary>
        internal sealed class FirebirdStrings
        {
            public string FirebirdSyntaxProvider() { return "Firebird"; }
            public string SQLEqual() { return "="; }
            public string SQLLess() { return "<"; }
            public string SQLGreater() { return ">"; }
            public string SQLNotLess() { return ">="; }
            public string SQLNotGreater() { return "<="; }
            public string SQLNotEqual() { return "<>"; }
            public string SQLLike() { return "LIKE"; }
            public string SQLIs() { return "IS"; }
            public string SQLIn() { return "IN"; }
            public string SQLAVG() { return "AVG"; }
            public string SQLCOUNT() { return "COUNT"; }
            public string SQLMAX() { return "MAX"; }
            public string SQLMIN() { return "MIN"; }
            public string SQLSUM() { return "SUM"; }
            public string SQLSTDDEV() { return "STDDEV"; }
        }

        /// <summary>
        /// Backing field for ServerVersion. The constructor and Clone write it directly, so neither
        /// of them raises the notifications that SetServerVersion sends.
        /// </summary>
        private FirebirdVersion m_Version;

        /// <summary>
        /// The DefaultValue matches the constructor's initial Firebird2, so designers treat that
        /// value as unchanged. The setter goes through SetServerVersion so that listeners hear
        /// about real changes.
        /// </summary>
        [DefaultValue(FirebirdVersion.Firebird2)]
        public FirebirdVersion ServerVersion
        {
            get
            {
                return m_Version;
            }
            set
            {
                SetServerVersion(value);
            }
        }

        /// <summary>
        /// Registers the Firebird extenders for select statements and sub-query select expressions.
        /// GetQueryLimits and TransformQueryLimits rely on this when they cast an expression's
        /// Extender to FirebirdSQLSubQuerySelectExpressionExtender.
        /// </summary>
        public FirebirdSyntaxProvider() : base()
        {
            this.m_Version = FirebirdVersion.Firebird2;
            RegisterExtender(typeof(SQLSelectStatement), typeof(FirebirdSQLSelectStatementExtender));
            RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(FirebirdSQLSubQuerySelectExpressionExtender));
        }

        /// <summary>
        /// Runs the default constructor first, so the version and extenders are set before the
        /// component is added to the container.
        /// </summary>
        public FirebirdSyntaxProvider(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// The version is copied onto the clone's field directly, so cloning sends no change
        /// notifications.
        /// </summary>
        public override BaseSyntaxProvider Clone()
        {
            FirebirdSyntaxProvider res = ((FirebirdSyntaxProvider)(base.Clone()));
            res.m_Version = this.ServerVersion;
            return res;
        }

        protected override Type GetScannerClass()
        {
            return typeof(FirebirdScanner);
        }

        protected override Type GetParserClass()
        {
            return typeof(FirebirdParser);
        }

        public override string GetSyntaxProviderDescription()
        {
            return this.Strings.FirebirdSyntaxProvider();
        }

        public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
        {
            // no 1-param agg functions in Firebird
            names.Clear();
        }

        /// <summary>
        /// Clears the caller's list and adds nine operators in a fixed order: =, &lt;, &gt;, &gt;=,
        /// &lt;=, &lt;&gt;, LIKE, IS and IN. Callers see them in exactly that order.
        /// </summary>
        public override void GetComparisonOperators(System.Collections.Generic.IList<string> sl)
        {
            sl.Clear();
            sl.Add(this.Strings.SQLEqual());
            sl.Add(this.Strings.SQLLess());
            sl.Add(this.Strings.SQLGreater());
            sl.Add(this.Strings.SQLNotLess());
            sl.Add(this.Strings.SQLNotGreater());
            sl.Add(this.Strings.SQLNotEqual());
            sl.Add(this.Strings.SQLLike());
            sl.Add(this.Strings.SQLIs());
            sl.Add(this.Strings.SQLIn());
        }

        /// <summary>
        /// Checks run in order Link, DataSource, UnionSubQuery, and the first match wins. Any other
        /// object, including null (which fails each as/is test), is handed to the base provider.
        /// </summary>
        public override Type GetEditPropsFormClass(object forObj)
        {
            Link asLink = forObj as Link;
            if (asLink != null)
            {
                return ControlFactory.GetLinkPropertiesFormType();
            }
            else if (forObj is DataSource)
            {
                return ControlFactory.GetDataSourcePropertiesFormType();
            }
            else if (forObj is UnionSubQuery)
            {
                return ControlFactory.GetQueryPropertiesFBFormType();
            }

            return base.GetEditPropsFormClass(forObj);
        }

        /// <summary>
        /// Always lists AVG, COUNT, MAX, MIN and SUM, and appends STDDEV as a sixth name only from
        /// Firebird2 on. For example, Firebird1_5 yields five names.
        /// </summary>
        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
        {
            //Only firebird2+ supports stddev
            names.Clear();
            names.AddIdentifier(this.Strings.SQLAVG(), false);
            names.AddIdentifier(this.Strings.SQLCOUNT(), false);
            names.AddIdentifier(this.Strings.SQLMAX(), false);
            names.AddIdentifier(this.Strings.SQLMIN(), false);
            names.AddIdentifier(this.Strings.SQLSUM(), false);
            if (this.ServerVersion >= FirebirdVersion.Firebird2)
            {
                names.AddIdentifier(this.Strings.SQLSTDDEV(), false);
            }
        }

        /// <summary>
        /// COUNT is the only aggregate offered with a star argument, as in COUNT(*).
        /// </summary>
        public override void GetStarAggregateNames(SQLQualifiedNameList names)
        {
            names.Clear();
            names.AddIdentifier(this.Strings.SQLCOUNT(), false);
        }

        public override bool IsSupportBracketsInUnions()
        {
            return false;
        }

        public override bool IsSupportCrossJoin()
        {
            return false;
        }

        /// <summary>
        /// The &gt;= comparisons here and below treat the FirebirdVersion values as ordered by
        /// release. For example, Firebird2_5 passes this check and Firebird1_5 does not.
        /// </summary>
        public override bool IsSupportDerivedTables()
        {
            return (this.ServerVersion >= FirebirdVersion.Firebird2);
        }

        public override bool IsSupportProcedures()
        {
            return true;
        }

        public override bool IsSupportSubQueryBracketsInUnions()
        {
            return false;
        }

        public override bool IsSupportSubQueryDerivedTables()
        {
            return (this.ServerVersion >= FirebirdVersion.Firebird2);
        }
        
        public override bool IsSupportSchemas()
        {
            return false;
        }

        public override bool IsSupportDatabases()
        {
            return false;
        }

        public override bool IsSupportEmptyBracketsInStoredProcs()
        {
            return false;
        }

        /// <summary>
        /// Null ordering is reported from Firebird1_5 on, one version earlier than the
        /// derived-table checks.
        /// </summary>
        public override bool IsSupportNullOrdering()
        {
            return this.ServerVersion >= FirebirdVersion.Firebird1_5;
        }

        public override bool IsSupportCTE()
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
        /// The base parameters are set first, then the parser receives a numeric version. For
        /// example, Firebird1_5 becomes 15, and any enum value not listed falls to 20, the same as
        /// Firebird2.
        /// </summary>
        protected override void SetParserParams(BaseParser parser)
        {
            base.SetParserParams(parser);
            switch (this.ServerVersion)
            {
                case FirebirdVersion.Firebird1:
                    parser.ServerVersion = 10;
                    break;
                case FirebirdVersion.Firebird1_5:
                    parser.ServerVersion = 15;
                    break;
                case FirebirdVersion.Firebird2:
                    parser.ServerVersion = 20;
                    break;
                case FirebirdVersion.Firebird2_5:
                    parser.ServerVersion = 25;
                    break;
                default:
                    parser.ServerVersion = 20;
                    break;
            }
        }

        /// <summary>
        /// Only a real change is stored and announced. Assigning the current value again does
        /// nothing and sends no notifications.
        /// </summary>
        public void SetServerVersion(FirebirdVersion value)
        {
            if (this.m_Version != value)
            {
                this.m_Version = value;
                SendNotifications();
            }
        }

        /// <summary>
        /// Unlike the aggregate methods, this one does not clear names first, so the entries are
        /// appended to whatever the caller already put in the list.
        /// </summary>
        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            names.AddBuiltin("BIT_LENGTH");
            names.AddBuiltin("CARDINALITY");
            names.AddBuiltin("CHAR_LENGTH");
            names.AddBuiltin("CHARACTER_LENGTH");
            names.AddBuiltin("CHARACTER_SET_CATALOG");
            names.AddBuiltin("CHARACTER_SET_NAME");
            names.AddBuiltin("CHARACTER_SET_SCHEMA");
            names.AddBuiltin("COLLATION_CATALOG");
            names.AddBuiltin("COLLATION_NAME");
            names.AddBuiltin("COLLATION_SCHEMA");
            names.AddBuiltin("DATETIME");
            names.AddBuiltin("EXEC_PATH");
            names.AddBuiltin("EXTRACT");
            names.AddBuiltin("FROM_TZ");
            names.AddBuiltin("GET_TIME_US");
            names.AddBuiltin("INFRA_CURRENT_DB");
            names.AddBuiltin("IN");
            names.AddBuiltin("IS");
            names.AddBuiltin("JSON_OBJECT");
            names.AddBuiltin("JULIAN_DATE");
            names.AddBuiltin("LOCAL_TIME");
            names.AddBuiltin("LOCAL_TIME_STAMP");
            names.AddBuiltin("LONG_VARCHAR_FROM");
            names.AddBuiltin("LOWER");
            names.AddBuiltin("MAKE_SAFE_TYPE");
            names.AddBuiltin("MAX_RAM");
            names.AddBuiltin("NAME_COLUMN");
            names.AddBuiltin("NAME_SALT");
            names.AddBuiltin("OCTET_LENGTH");
            names.AddBuiltin("POWER");
            names.AddBuiltin("PROD_TYP");
            names.AddBuiltin("RESULT_LEN");
            names.AddBuiltin("SCALAR_ARRAY");
            names.AddBuiltin("SCALE");
            names.AddBuiltin("SQRT");
            names.AddBuiltin("STRING_LENGTH");
            names.AddBuiltin("SUBSTRING");
            names.AddBuiltin("SUBSTR");
            names.AddBuiltin("TIMESTAMPADD");
            names.AddBuiltin("UNICODE_CHAR");
            names.AddBuiltin("UPPER");
            names.AddBuiltin("UUID_TO_CHAR");
            names.AddBuiltin("LIST");
            // The remaining names come from ResourceStrings.Resolve lookups keyed by number, not
            // from inline literals.
            names.AddBuiltin(ResourceStrings.Resolve("", 57398));
            names.AddBuiltin(ResourceStrings.Resolve("", 62064));
            names.AddBuiltin(ResourceStrings.Resolve("", 58233));
            names.AddBuiltin(ResourceStrings.Resolve("", 62887));
            names.AddBuiltin(ResourceStrings.Resolve("", 63187));
            names.AddBuiltin(ResourceStrings.Resolve("", 58123));
            names.AddBuiltin(ResourceStrings.Resolve("", 62604));
            names.AddBuiltin(ResourceStrings.Resolve("", 62853));
            names.AddBuiltin(ResourceStrings.Resolve("", 61719));
            names.AddBuiltin(ResourceStrings.Resolve("", 62910));
            names.AddBuiltin(ResourceStrings.Resolve("", 61632));
            names.AddBuiltin(ResourceStrings.Resolve("", 59847));
        }

        /// <summary>
        /// An empty or null fieldName becomes "*". For example, (null, "EMP") gives "SELECT * FROM
        /// EMP WHERE 1 = 0". The always-false condition returns no rows, so only the result columns
        /// are obtained.
        /// </summary>
        public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
        {
            string fieldNameToUse = string.IsNullOrEmpty(fieldName) ? "*" : fieldName;
            return "SELECT " + fieldNameToUse + " FROM " + objectExpression + " WHERE 1 = 0";
        }

        /// <summary>
        /// The || short-circuits: the base loader runs only when the Firebird helper returns false.
        /// The same pattern is used by LoadFields, LoadForeignKeys and GetReferencingObjectNames.
        /// </summary>
        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadObjectsFirebird(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadFieldsFirebird(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
        }

        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadForeignKeysFirebird(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadReferencingObjectNamesFirebird(list, forObject, loadingOptions, ServerProps) || base.GetReferencingObjectNames(list, forObject, loadingOptions);
        }




        /// <summary>
        /// The Firebird check decides on its own unless it answers Unknown; only in that case is
        /// the base provider asked.
        /// </summary>
        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            SyntaxSupportsConectedServer syntaxSupport = LoadMetadataHelpers.IsConnectedServerIsFirebird(metadataProvider);
            if (syntaxSupport == SyntaxSupportsConectedServer.Unknown)
            {
                syntaxSupport = base.IsSupportConectedServer(metadataProvider);
            }
            return syntaxSupport;
        }

        /// <summary>
        /// The comparisons are ordinal and case-insensitive, so "INTEGER" and "integer" both return
        /// false. Any type not in the list, including null (String.Compare never reports null equal
        /// to a non-null literal), returns true.
        /// </summary>
        public override bool IsFixedSizeType(string type)
        {
            if (String.Compare(type, "integer", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, "date", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, "time", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, "timestamp", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, "float", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, "blob", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, "text", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(type, ResourceStrings.Resolve("", 59561), StringComparison.OrdinalIgnoreCase) == 0)
                return false;
            return true;
        }

        #region Query Limits
        /// <summary>
        /// Both outputs start as empty strings. The method returns true only when the query holds
        /// exactly one sub-query select expression that has a FIRST/SKIP clause. In that case each
        /// present part is rendered as server SQL, and a missing part stays "". For example, a
        /// clause with only a count of 10 gives limitCount "10" and limitOffset "".
        /// </summary>
        public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
        {
            limitOffset = "";
            limitCount = "";
            SQLSubSelectStatement tempQuery = query;

            while (tempQuery != null)
            {
                // The cast of Extender assumes the Firebird extender registered in the
                // constructor. An extender of any other type would throw InvalidCastException.
                if (query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
                {
                    SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)query[0];
                    FirebirdSQLSubQuerySelectExpressionExtender extender = (FirebirdSQLSubQuerySelectExpressionExtender)expr.Extender;
                    if (extender.First != null)
                    {
                        if (extender.First.Count != null)
                            limitCount = extender.First.Count.SimpleSQL(query.SQLContext.SQLBuilderExpressionForServer);
                        if (extender.First.Skip != null)
                            limitOffset = extender.First.Skip.SimpleSQL(query.SQLContext.SQLBuilderExpressionForServer);
                        return true;
                    }
                    else 
                        return false;
                }
                else 
                    return false;
            }

            return false;
        }
        /// <summary>
        /// Works on a clone, so the caller's query is left unchanged, and returns null when query
        /// is null. The break ends the loop after one pass, so the loop only guards against a null
        /// query.
        /// </summary>
        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
        {
            SQLSubSelectStatement tempQuery = null;
            while (query != null)
            {
                tempQuery = (SQLSubSelectStatement)query.Clone(query.SQLContext);
                // Column prefixes are restored on the copy before it is reshaped or given new
                // limit expressions.
                tempQuery.RestoreColumnPrefixRecursive(true);
                BaseSQLContext sqlContext = tempQuery.SQLContext;

                // A union, or a single item that is not a select expression, is wrapped so that
                // there is one select expression to carry the FIRST/SKIP clause.
                if (tempQuery.Count > 1 || !(tempQuery[0] is SQLSubQuerySelectExpression))
                    tempQuery = sqlContext.SyntaxProvider.WrapQuery(tempQuery);

                if (tempQuery.Count == 1 && tempQuery[0] is SQLSubQuerySelectExpression)
                {
                    SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)tempQuery[0];
                    FirebirdSQLSubQuerySelectExpressionExtender extender = (FirebirdSQLSubQuerySelectExpressionExtender)expr.Extender;
                    // Any existing clause is freed first, so passing two empty strings removes the
                    // limits. For example, ("", "10") rebuilds a clause with only Count parsed
                    // from "10" and Skip unset.
                    Helpers.Free(ref extender.First);
                    if (!String.IsNullOrEmpty(limitCount) || !String.IsNullOrEmpty(limitOffset))
                    {
                        extender.First = new SQLSubQueryFirstSkipClause(sqlContext);
                        if (!String.IsNullOrEmpty(limitCount))
                            extender.First.Count = sqlContext.ParseExpression(limitCount);
                        if (!String.IsNullOrEmpty(limitOffset))
                            extender.First.Skip = sqlContext.ParseExpression(limitOffset);
                    }
                }

                // PrepareAndFixupRecursive collects conditions into these temporary lists. They
                // are emptied in the finally block even if preparation throws, and their contents
                // are not used afterwards.
                ArrayList filterConditions = new ArrayList();
                ArrayList joinConditions = new ArrayList();
                try
                {
                    tempQuery.PrepareAndFixupRecursive(joinConditions, filterConditions);
                }
                finally
                {
                    filterConditions.Clear();
                    joinConditions.Clear();
                }
                break;
            }
            return tempQuery;
        }
        #endregion

        public override bool IsInnerKeywordInLinksMandatory()
        {
            return false;
        }
    }
}
