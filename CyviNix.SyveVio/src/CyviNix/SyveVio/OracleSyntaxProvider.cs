/*
 * Supplies the Oracle dialect to a query-building framework by overriding BaseSyntaxProvider. It
 * covers the parser and scanner types, supported features, operators, aggregate and built-in
 * function names, result types, date literals, stored-procedure wrappers and metadata loading. Its
 * only own state is the server version, set through ServerVersion or by DoDetectServerVersion and
 * read by the feature checks, the aggregate lists and SetParserParams. Metadata loaders try Oracle
 * helpers first and fall back to the base class only when those return false. TransformQueryLimits
 * rewrites row limits into ROWNUM filters, and wraps the query in an outer select when an offset
 * is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Data;
using System.Collections;
using System.Drawing.Design;

namespace CyviNix.SyveVio
{
    #region OracleSyntaxProvider (class)
    /// <summary>
    /// This class defines a syntax for Oracle database system.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(OracleSyntaxProvider), "Syntax.OracleSyntaxProvider.bmp")]
    public class OracleSyntaxProvider : BaseSyntaxProvider
    {
        /// <summary>
        /// Current Oracle version, the single value that every version-dependent answer in this
        /// class reads through ServerVersion. It starts at Oracle11, DoDetectServerVersion may
        /// replace it after connecting, and Clone copies it straight into the new instance.
        /// </summary>
        private OracleServerVersion oracleServerVersion = OracleServerVersion.Oracle11;

        #region OracleSyntaxProvider (constructors)
        /// <summary>
        /// Creates an instance on the <see cref="OracleSyntaxProvider"/> class.
        /// </summary>
        public OracleSyntaxProvider()
            : base()
        {
            // The version is set to Oracle11 again, then six extender types are registered. Each
            // RegisterExtender call passes a generic SQL node type first and the Oracle extender
            // type to pair with it second; only these six node types are paired here.
            this.oracleServerVersion = OracleServerVersion.Oracle11;

            // register specific extenders
            RegisterExtender(typeof(SQLFromFunction), typeof(OracleSQLFromFunctionExtender));
            RegisterExtender(typeof(SQLFromQuery), typeof(OracleSQLFromQueryExtender));
            RegisterExtender(typeof(SQLFromSource), typeof(OracleSQLFromSourceExtender));
            RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(OracleSQLSubQueryExtender));
            RegisterExtender(typeof(SQLSelectStatement), typeof(OracleSQLSelectStatementExtender));
            // WITH clause items get their own extender; whether WITH clauses are offered at all is
            // decided separately by IsSupportCTE, from Oracle9 on.
            RegisterExtender(typeof(SQLWithClauseItem), typeof(OracleWithClauseItemExtender));

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OracleSyntaxProvider"/> class with the specified <see cref="System.ComponentModel.IContainer"/>.
        /// </summary>
        /// <param name="container">The <see cref="System.ComponentModel.IContainer"/> to which the component should be added.</param>
        public OracleSyntaxProvider(System.ComponentModel.IContainer container)
            : this()
        {
            // Because of this(), the parameterless constructor has already set the version and
            // registered the extenders before the component is added to the container. A null
            // container throws NullReferenceException here.
            container.Add(this);
        }

        #endregion OracleSyntaxProvider (constructors)

        #region OracleSyntaxProvider (properties)

        /// <summary>
        /// Reading returns the stored field. Writing goes through SetServerVersion, so a new value
        /// triggers SendNotifications while assigning the current value again does nothing. The
        /// value drives the join, procedure and CTE checks, the aggregate name lists and the number
        /// passed to the parser.
        /// </summary>
        public OracleServerVersion ServerVersion
        {
            get
            {
                return oracleServerVersion;
            }
            set
            {
                SetServerVersion(value);
            }
        }

        #endregion OracleSyntaxProvider (properties)

        #region OracleSyntaxProvider (methods)
        /// <summary>
        /// Creates and returns a copy of the current syntax provider.
        /// </summary>
        /// <returns>A cloned instance of the current syntax provided.</returns>
        public override BaseSyntaxProvider Clone()
        {
            // base.Clone has to produce an OracleSyntaxProvider, otherwise this cast throws
            // InvalidCastException. The version is copied into the field directly rather than
            // through the property, so setting up the clone sends no change notifications.
            OracleSyntaxProvider result = (OracleSyntaxProvider)base.Clone();
            result.oracleServerVersion = this.ServerVersion;
            return result;
        }

        protected override Type GetScannerClass()
        {
            // Returns a type rather than an object; the scanner is created outside this method.
            return typeof(SqlScanner4);
        }

        protected override Type GetParserClass()
        {
            // Parser type paired with the scanner above; SetParserParams below is where a parser
            // receives the Oracle version number.
            return typeof(QueryGrammarParser3);
        }

        public override string GetSyntaxProviderDescription()
        {
            return "";
        }


        private void SetServerVersion(OracleServerVersion value)
        {
            // The equality check keeps repeated assignments quiet: only a real change stores the
            // value and calls SendNotifications, so listeners hear once per change. The field is
            // written before notifying, so anything reacting to the notification already reads the
            // new version.
            if (this.oracleServerVersion != value)
            {
                this.oracleServerVersion = value;
                SendNotifications();
            }
        }

        protected override void SetParserParams(BaseParser parser)
        {
            // Base parameters are applied first, and the version mapping below then overwrites
            // parser.ServerVersion.
            base.SetParserParams(parser);

            // Oracle7 through Oracle10 pass their own number, for example Oracle9 gives 9. Every
            // other value, Oracle11 included, reaches the default and gives 10, so the parser
            // never receives 11 from this method.
            switch (ServerVersion)
            {
                case OracleServerVersion.Oracle7:
                    parser.ServerVersion = 7;
                    break;
                case OracleServerVersion.Oracle8:
                    parser.ServerVersion = 8;
                    break;
                case OracleServerVersion.Oracle9:
                    parser.ServerVersion = 9;
                    break;
                case OracleServerVersion.Oracle10:
                    parser.ServerVersion = 10;
                    break;
                default:
                    parser.ServerVersion = 10;
                    break;
            }
        }

        /// <summary>
        /// Updates the specified list with the set operators supported by the current syntax provider.
        /// </summary>
        /// <param name="sl">The list to be updated.</param>
        public override void GetUnionOperatorList(IList sl)
        {
            // The list is cleared first, so anything the caller already put in sl is lost;
            // afterwards it holds exactly these four entries in this order. MINUS is Oracle's
            // keyword for set difference where other dialects use EXCEPT.
            sl.Clear();
            sl.Add("UNION");
            sl.Add("UNION ALL");
            sl.Add("MINUS");
            sl.Add("INTERSECT");
        }

        /// <summary>
        /// Updates the specified <see cref="SQLQualifiedNameList"/> with the list of aggregate names that could be called with star (*) parameter.
        /// </summary>
        /// <param name="names">An instance of the <see cref="SQLQualifiedNameList"/> to be updated.</param>
        public override void GetStarAggregateNames(SQLQualifiedNameList names)
        {
            // After clearing, COUNT is the only name added, so it is the single aggregate offered
            // with a star argument, as in COUNT(*). The second argument false is the same in every
            // AddIdentifier call of this file.
            names.Clear();
            names.AddIdentifier("COUNT", false);
        }

        /// <summary>
        /// Updates the specified <see cref="SQLQualifiedNameList"/> with the list of aggregate names could be called with 1 parameter.
        /// </summary>
        /// <param name="names">An instance of the <see cref="SQLQualifiedNameList"/> to be updated.</param>
        public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
        {
            // The list is rebuilt from scratch on each call from the current version, so a list
            // filled earlier does not follow later changes of ServerVersion. Names outside the if
            // blocks are added at every version.
            names.Clear();
            names.AddIdentifier("COUNT", false);
            // Each test is a strict > on the enum values, so a version equal to the bound does not
            // pass: at Oracle8 itself COVAR_POP is left out. With a version above Oracle8 but not
            // above Oracle9 the list is COUNT, COVAR_POP, PERCENT_RANK, GROUPING, GROUP_ID, NTILE.
            if (ServerVersion > OracleServerVersion.Oracle8)
            {
                names.AddIdentifier("COVAR_POP", false);
            }
            // CUME_DIST and LAST_VALUE share the Oracle9 gate, so both appear or neither does.
            if (ServerVersion > OracleServerVersion.Oracle9)
            {
                names.AddIdentifier("CUME_DIST", false);
                names.AddIdentifier("LAST_VALUE", false);
            }
            // PERCENT_RANK and GROUPING sit between gated entries, so the positions of later names
            // shift as more gates open.
            names.AddIdentifier("PERCENT_RANK", false);
            names.AddIdentifier("GROUPING", false);
            // XMLAGG and COLLECT use the same Oracle10 gate but are added at different points,
            // XMLAGG before GROUP_ID and COLLECT last.
            if (ServerVersion > OracleServerVersion.Oracle10)
            {
                names.AddIdentifier("XMLAGG", false);
            }
            names.AddIdentifier("GROUP_ID", false);
            names.AddIdentifier("NTILE", false);
            if (ServerVersion > OracleServerVersion.Oracle10)
            {
                names.AddIdentifier("COLLECT", false);
            }
        }

        /// <summary>
        /// Updates the specified <see cref="SQLQualifiedNameList"/> with the list of aggregate names could be called with prefixed parameters.
        /// </summary>
        /// <param name="names">An instance of the <see cref="SQLQualifiedNameList"/> to be updated.</param>
        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
        {
            // Rebuilt from scratch like the list above. CORR is the only version-dependent entry
            // and is added only above Oracle9; every other name, COUNT included, is offered at all
            // versions in the order written here.
            names.Clear();
            names.AddIdentifier("APPROX_COUNT_DISTINCT", false);
            if (ServerVersion > OracleServerVersion.Oracle9)
            {
                names.AddIdentifier("CORR", false);
            }
            names.AddIdentifier("COUNT", false);
            names.AddIdentifier("CHECKSUM", false);
            names.AddIdentifier("MAX", false);
            names.AddIdentifier("AVG", false);
            names.AddIdentifier("MEDIAN", false);
            names.AddIdentifier("APPROX_RANK", false);
        }

        #region conditions
        /// <summary>
        /// Updates the specified <see cref="IList&lt;string&gt;"/> with the list of comparison operators supported by the current syntax provider.
        /// </summary>
        /// <param name="sl">The list to be updated.</param>
        public override void GetComparisonOperators(IList<string> sl)
        {
            // Cleared, then filled with seven operators in this order. The negated NOT IN and NOT
            // BETWEEN are separate entries of their own rather than being built from IN and
            // BETWEEN.
            sl.Clear();
            sl.Add("IN");
            sl.Add("BETWEEN");
            sl.Add("<=");
            sl.Add(">");
            sl.Add("LIKE");
            sl.Add("NOT IN");
            sl.Add("NOT BETWEEN");
        }

        public override bool IsSupportANSIJoins()
        {
            // ANSI join syntax is reported from Oracle9 on, so for Oracle7 and Oracle8 only the
            // Oracle-style joins remain, since IsSupportOracleJoins is true at every version.
            return ServerVersion >= OracleServerVersion.Oracle9;
        }

        /// <summary>
        /// Determines if the current syntax provides can generate Oracle-specific syntax styles for joins.
        /// </summary>
        /// <returns>Returns True.</returns>
        /// <remarks>See also the above <see cref="IsSupportANSIJoins"/> method.</remarks>
        public override bool IsSupportOracleJoins()
        {
            // Not tied to the version, so from Oracle9 on both join styles are reported as
            // supported at the same time.
            return true;
        }

        /// <summary>
        /// Determines if the current syntax provides supports CROSS JOIN ANSI clause.
        /// </summary>
        /// <returns>Returns True, if CROSS JOIN clause is supported, False - otherwise.</returns>
        public override bool IsSupportCrossJoin()
        {
            // Same Oracle9 threshold as IsSupportANSIJoins, so CROSS JOIN and the other ANSI joins
            // are switched on and off together.
            return ServerVersion >= OracleServerVersion.Oracle9;
        }

        #endregion conditions

        /// <summary>
        /// Determines if the current syntax provider supports stored procedures.
        /// </summary>
        /// <returns>true if stored procedures are supported; otherwise false.</returns>
        public override bool IsSupportProcedures()
        {
            // Procedures are reported from Oracle9 on; calls to them are wrapped as anonymous
            // blocks by CreateWrapperForStoredProc or by the BeginBuildWrapperForStoredProc and
            // EndBuildWrapperForStoredProc pair.
            return ServerVersion >= OracleServerVersion.Oracle9;
        }

        /// <summary>
        /// Determines if the current syntax provider supports <see cref="MetadataItemSchema"/> metadata objects.
        /// </summary>
        /// <returns>True, if schemas are supported, False - otherwise.</returns>
        public override bool IsSupportSchemas()
        {
            // Schemas are on at every version and are filled by LoadSchemas through the Oracle
            // helper.
            return true;
        }

        /// <summary>
        /// Determines if the current syntax provider supports <see cref="MetadataItemDatabase"/> metadata objects.
        /// </summary>
        /// <returns>True, if databases are supported, False - otherwise.</returns>
        public override bool IsSupportDatabases()
        {
            // Databases are off at every version, while the neighbouring schema and server checks
            // return true.
            return false;
        }

        /// <summary>
        /// Determines if the current syntax provider supports <see cref="MetadataItemServer"/> metadata objects.
        /// </summary>
        /// <returns>True, if servers are supported, False - otherwise.</returns>
        public override bool IsSupportServers()
        {
            // Servers are on; GetSQLQualifiedNameFromMetadataQualifiedName below turns the server
            // parts of a metadata name into a database link on the SQL name.
            return true;
        }

        public override bool IsSupportSynonyms()
        {
            // Synonyms are reported as supported at every version.
            return true;
        }

        public override bool IsSupportNullOrdering()
        {
            // NULL ordering is reported at every version, unlike the version-gated join and CTE
            // checks.
            return true;
        }

        #region CTE

        /// <summary>
        /// Determines whether the current Syntax Provider supports subquery common table expressions (internal and non-recursive CTE).
        /// </summary>
        /// <returns> Returns true if subquery CTE are supported; otherwise returns false. </returns>
        public override bool IsSupportSubQueryCTE()
        {
            // Same Oracle9 threshold as IsSupportCTE, so subquery WITH and top-level WITH appear
            // together.
            return ServerVersion >= OracleServerVersion.Oracle9;
        }

        /// <summary>
        /// Determines whether the current Syntax Provider supports WITH construction.
        /// </summary>
        /// <returns> Returns true if CTE are supported; otherwise returns false. </returns>
        public override bool IsSupportCTE()
        {
            // Top-level WITH is offered from Oracle9 on; below that version no WITH construction
            // is reported.
            return ServerVersion >= OracleServerVersion.Oracle9;
        }

        /// <summary>
        /// Determines whether the current Syntax Provider supports recursive WITH construction.
        /// </summary>
        /// <returns> Returns true if recursive CTE are supported; otherwise returns false. </returns>
        public override bool IsSupportRecursiveCTE()
        {
            // Recursive WITH is never reported, whatever the version, even though plain WITH is
            // from Oracle9 on.
            return false;
        }

        #endregion CTE

        /// <summary>
        /// Determines whether the current Syntax Provider supports LIMIT OFFSET in a query.
        /// </summary>
        /// <returns> Returns true if LIMIT OFFSET is supported; otherwise returns false. </returns>
        public override bool IsSupportLimitCount()
        {
            // Count and offset limits are both reported at every version. GetQueryLimits never
            // reads them back from a query; in this class limits are only applied, by
            // TransformQueryLimits below.
            return true;
        }

        /// <summary>
        /// Determines whether the current Syntax Provider supports LIMIT OFFSET in a query.
        /// </summary>
        /// <returns> Returns true if LIMIT OFFSET is supported; otherwise returns false. </returns>
        public override bool IsSupportLimitOffset()
        {
            // Offset has no direct clause here; TransformQueryLimits numbers the rows in an inner
            // select and filters on that number in a wrapper.
            return true;
        }

        /// <summary>
        /// Determines if a FROM clause is mandatory in a query.
        /// </summary>
        /// <returns>Returns true if FROM clause is mandatory in a query; false if FROM clause is optional in a query.</returns>
        public override bool IsFromClauseMandatory()
        {
            // A FROM clause is required at every version, so a select without any data source
            // needs the one-row source from GetSimpleEmptyFromSubquery.
            return true;
        }

        /// <summary>
        /// Returns a simple FROM subquery that will be generated in cases when the generated SELECT query does not have 
        /// any data source in its SELECT list and should select something to make the query syntactically correct.
        /// </summary>
        /// <returns>Returns a simple FROM subquery that will be generated in cases when the generated SELECT query does not have 
        /// any data source in its SELECT list and should select something to make the query syntactically correct.</returns>
        public override string GetSimpleEmptyFromSubquery()
        {
            // dual is Oracle's built-in one-row table, so a select of constants becomes, for
            // example, SELECT 1 FROM dual.
            return "dual";
        }

        /// <summary>
        /// Returns a <see cref="Type"/> object that represents the Property Window for the specified object.
        /// </summary>
        /// <param name="forObj">An object for which the Property Window form should be returned.</param>
        /// <returns>A <see cref="Type"/> object that represents the Property Window for the specified object.</returns>
        public override Type GetEditPropsFormClass(object forObj)
        {
            // Checks run in a fixed order, Link first, then DataSource, then UnionSubQuery, and
            // the first match decides which form type ControlFactory supplies. Union subqueries
            // get the Oracle-specific query properties form; anything else, including null, goes
            // to the base class.
            Link lnk = forObj as Link;
            if (lnk != null)
                return ControlFactory.GetLinkPropertiesFormType();
            else if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();
            else if (forObj is UnionSubQuery)
                return ControlFactory.GetQueryPropertiesOracleFormType();
            return base.GetEditPropsFormClass(forObj);
        }

        /// <summary>
        /// Updates the specified <see cref="SQLQualifiedNameList"/> with the list of built-in functions supported by the current syntax provider.
        /// </summary>
        /// <param name="names">An instance of the <see cref="SQLQualifiedNameList"/> to be updated.</param>
        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            // The base class's names come first and the Oracle names are appended after them in
            // roughly alphabetical order. Result types for these names are set separately, by
            // name, in CalcFunctionCallType, so a name added only here gets no type from this
            // class.
            base.GetBuiltinFunctionNames(names);
            names.AddBuiltin("ABS");
            names.AddBuiltin("ACOS");
            names.AddBuiltin("ADD_MONTHS");
            names.AddBuiltin("APPENDCHILDXML");
            names.AddBuiltin("ASCII");
            names.AddBuiltin("ASCIISTR");
            names.AddBuiltin("ASIN");
            names.AddBuiltin("AT");
            names.AddBuiltin("ATAN");
            names.AddBuiltin("ATAN2");
            names.AddBuiltin("AUTONOMOUS_TRANSACTION");
            names.AddBuiltin("AVG");
            names.AddBuiltin("BFILENAME");
            names.AddBuiltin("BIN_TO_NUM");
            names.AddBuiltin("BITAND");
            names.AddBuiltin("BITMAP_BIT_POSITION");
            names.AddBuiltin("BITMAP_BUCKET_NUMBER");
            names.AddBuiltin("BITMAP_COUNT");
            names.AddBuiltin("BITMAP_CONSTRUCT_AGG");
            names.AddBuiltin("BITMAP_OR_AGG");
            names.AddBuiltin("BITMAP_MERGE");
            names.AddBuiltin("BITMAP_SUB_STRING");
            names.AddBuiltin("BITMAP_TO_ARRAY");
            names.AddBuiltin("BITSET_TO_ARRAY");
            names.AddBuiltin("CARDINALITY");
            names.AddBuiltin("CASE");
            names.AddBuiltin("CEIL");
            names.AddBuiltin("CHARTOROWID");
            names.AddBuiltin("CHR");
            names.AddBuiltin("COALESCE");
            names.AddBuiltin("COLLECT");
            names.AddBuiltin("COMPOSE");
            names.AddBuiltin("CONCAT");
            names.AddBuiltin("CONVERT");
            names.AddBuiltin("CORR");
            names.AddBuiltin("CORR_S");
            names.AddBuiltin("CORR_K");
            names.AddBuiltin("COS");
            names.AddBuiltin("COSH");
            names.AddBuiltin("COUNT");
            names.AddBuiltin("COVAR_POP");
            names.AddBuiltin("COVAR_SAMP");
            names.AddBuiltin("CUME_DIST");
            names.AddBuiltin("CURRENT_DATE");
            names.AddBuiltin("CURRENT_TIMESTAMP");
            names.AddBuiltin("DECODE");
            names.AddBuiltin("DECOMPOSE");
            names.AddBuiltin("DELETEXML");
            names.AddBuiltin("DENSE_RANK");
            names.AddBuiltin("DEPTH");
            names.AddBuiltin("DEREF");
            names.AddBuiltin("DESTROY");
            names.AddBuiltin("DTEST");
            names.AddBuiltin("EMPTY_BLOB");
            names.AddBuiltin("EMPTY_CLOB");
            names.AddBuiltin("EQUALS_PATH");
            names.AddBuiltin("EXISTSNODE");
            names.AddBuiltin("EXP");
            names.AddBuiltin("EXTRACT");
            names.AddBuiltin("EXTRACTVALUE");
            names.AddBuiltin("EXTRACTVALUE");
            names.AddBuiltin("FEATURE_ID");
            names.AddBuiltin("FEATURE_SET");
            names.AddBuiltin("FEATURE_VALUE");
            names.AddBuiltin("FIRST");
            names.AddBuiltin("FIRST_VALUE");
            names.AddBuiltin("FLOOR");
            names.AddBuiltin("FROM_TZ");
            names.AddBuiltin("GENERATE_SUBSCRIPT");
            names.AddBuiltin("GROUP_ID");
            names.AddBuiltin("GROUPING");
            names.AddBuiltin("GROUPING_ID");
            names.AddBuiltin("GROUP_ID");
            names.AddBuiltin("HEXTORAW");
            names.AddBuiltin("INITCAP");
            names.AddBuiltin("INSERTCHILDXML");
            names.AddBuiltin("INSERTCHILDXMLAFTER");
            names.AddBuiltin("INSERTCHILDXMLBEFORE");
            names.AddBuiltin("INSERTXMLAFTER");
            names.AddBuiltin("INSERTXMLBEFORE");
            names.AddBuiltin("INSTR");
            names.AddBuiltin("INSTR2");
            names.AddBuiltin("INSTR4");
            names.AddBuiltin("INSTRB");
            names.AddBuiltin("INSTRC");
            names.AddBuiltin("INVERSE");
            names.AddBuiltin("ISOCALENDAR");
            names.AddBuiltin("ITERATE");
            names.AddBuiltin("JSON");
            names.AddBuiltin("JSON_ARRAY");
            names.AddBuiltin("JSON_EQUALS");
            names.AddBuiltin("JSON_EXISTS");
            names.AddBuiltin("JSON_MERGEPATCH");
            names.AddBuiltin("JSON_OBJECT");
            names.AddBuiltin("JSON_QUERY");
            names.AddBuiltin("JSON_SERIALIZE");
            names.AddBuiltin("JSON_TABLE");
            names.AddBuiltin("JSON_TRANSLATE");
            names.AddBuiltin("JSON_TRANSFORM");
            names.AddBuiltin("JSON_VALUE");
            names.AddBuiltin("LAG");
            names.AddBuiltin("LAST");
            names.AddBuiltin("LAST_DAY");
            names.AddBuiltin("LAST_VALUE");
            names.AddBuiltin("LEAD");
            names.AddBuiltin("LEAST");
            names.AddBuiltin("LEFT");
            names.AddBuiltin("LENGTH");
            names.AddBuiltin("LENGTH2");
            names.AddBuiltin("LENGTH4");
            names.AddBuiltin("LENGTHB");
            names.AddBuiltin("LENGTHC");
            names.AddBuiltin("LEVEL");
            names.AddBuiltin("LISTAGG");
            names.AddBuiltin("LN");
            names.AddBuiltin("LNNVL");
            names.AddBuiltin("LOCALTIMESTAMP");
            names.AddBuiltin("LOG");
            names.AddBuiltin("LOWER");
            names.AddBuiltin("LPAD");
            names.AddBuiltin("LTRIM");
            names.AddBuiltin("MAKE_REF");
            names.AddBuiltin("MAX");
            names.AddBuiltin("MEDIAN");
            names.AddBuiltin("MEMBER");
            names.AddBuiltin("MIN");
            names.AddBuiltin("MOD");
            names.AddBuiltin("MONTHS_BETWEEN");
            names.AddBuiltin("NANVL");
            names.AddBuiltin("NCHR");
            names.AddBuiltin("NEW_TIME");
            names.AddBuiltin("NEXT_DAY");
            names.AddBuiltin("NLS_CHARSET_DECL_LEN");
            names.AddBuiltin("NLS_CHARSET_ID");
            names.AddBuiltin("NLS_CHARSET_NAME");
            names.AddBuiltin("NLS_INITCAP");
            names.AddBuiltin("NLS_LOWER");
            names.AddBuiltin("NLS_UPPER");
            names.AddBuiltin("NLSSORT");
            names.AddBuiltin("NTH_VALUE");
            names.AddBuiltin("NTILE");
            names.AddBuiltin("NULLIF");
            names.AddBuiltin("NUMTODSINTERVAL");
            names.AddBuiltin("NUMTOYMINTERVAL");
            names.AddBuiltin("NVL");
            names.AddBuiltin("NVL2");
            names.AddBuiltin("ORA_INVOKING_USER");
            names.AddBuiltin("ORA_INVOKING_USERID");
            names.AddBuiltin("ORA_DST_AFFECTED");
            names.AddBuiltin("ORA_DST_CONVERT");
            names.AddBuiltin("ORA_DST_ERROR");
            names.AddBuiltin("ORA_HASH");
            names.AddBuiltin("PATH");
            names.AddBuiltin("PERCENTILE_CONT");
            names.AddBuiltin("PERCENTILE_DISC");
            names.AddBuiltin("PERCENT_RANK");
            names.AddBuiltin("POWER");
            names.AddBuiltin("PRESENTNNV");
            names.AddBuiltin("PRESENTV");
            names.AddBuiltin("PREVIOUS");
            names.AddBuiltin("QUOTE");
            names.AddBuiltin("RANK");
            names.AddBuiltin("RATIO_TO_REPORT");
            names.AddBuiltin("RAWTOHEX");
            names.AddBuiltin("RAWTONHEX");
            names.AddBuiltin("RAW");
            names.AddBuiltin("RAWTOHEX");
            names.AddBuiltin("RAWTONHEX");
            names.AddBuiltin("REF");
            names.AddBuiltin("REFTOHEX");
            names.AddBuiltin("REGEXP_COUNT");
            names.AddBuiltin("REGEXP_INSTR");
            names.AddBuiltin("REGEXP_LIKE");
            names.AddBuiltin("REGEXP_REPLACE");
            names.AddBuiltin("REGEXP_SUBSTR");
            names.AddBuiltin("REGR_SLOPE");
            names.AddBuiltin("REGR_INTERCEPT");
            names.AddBuiltin("REGR_COUNT");
            names.AddBuiltin("REGR_R2");
            names.AddBuiltin("REGR_AVGX");
            names.AddBuiltin("REGR_AVGY");
            names.AddBuiltin("REGR_SXX");
            names.AddBuiltin("REGR_SYY");
            names.AddBuiltin("REGR_SXY");
            names.AddBuiltin("REMSPACES");
            names.AddBuiltin("REPLACE");
            names.AddBuiltin("RIGHT");
            names.AddBuiltin("ROUND");
            names.AddBuiltin("ROWIDTOCHAR");
            names.AddBuiltin("ROWIDTONCHAR");
            names.AddBuiltin("ROW_NUMBER");
            names.AddBuiltin("RPAD");
            names.AddBuiltin("RTRIM");
            names.AddBuiltin("SESSIONTIMEZONE");
            names.AddBuiltin("SET");
            names.AddBuiltin("SETS");
            names.AddBuiltin("SIGN");
            names.AddBuiltin("SIN");
            names.AddBuiltin("SINH");
            names.AddBuiltin("SOUNDEX");
            names.AddBuiltin("SQRT");
            names.AddBuiltin("STANDARD_HASH");
            names.AddBuiltin("STATS_BINOMIAL_TEST");
            names.AddBuiltin("STATS_CROSSTAB");
            names.AddBuiltin("STATS_F_TEST");
            names.AddBuiltin("STATS_KS_TEST");
            names.AddBuiltin("STATS_MODE");
            names.AddBuiltin("STATS_MW_TEST");
            names.AddBuiltin("STATS_ONE_WAY_ANOVA");
            names.AddBuiltin("STATS_WSR_TEST");
            names.AddBuiltin("STDDEV");
            names.AddBuiltin("STDDEV_POP");
            names.AddBuiltin("STDDEV_SAMP");
            names.AddBuiltin("SYS_CONNECT_BY_PATH");
            names.AddBuiltin("SYS_CONTEXT");
            names.AddBuiltin("SYS_DBURIGEN");
            names.AddBuiltin("SYSDATE");
            names.AddBuiltin("SYS_EXTRACT_UTC");
            names.AddBuiltin("SYS_GUID");
            names.AddBuiltin("SYS_OP_ZONE_ID");
            names.AddBuiltin("SYS_TYPEID");
            names.AddBuiltin("SYS_XMLAGG");
            names.AddBuiltin("SYS_XMLGEN");
            names.AddBuiltin("SYS_EXTRACT_UTC");
            names.AddBuiltin("TAN");
            names.AddBuiltin("TANH");
            names.AddBuiltin("TIMESTAMP");
            names.AddBuiltin("TIMESTAMP_TO_SCN");
            names.AddBuiltin("TO_BINARY_DOUBLE");
            names.AddBuiltin("TO_BINARY_FLOAT");
            names.AddBuiltin("TO_CHAR");
            names.AddBuiltin("TO_CLOB");
            names.AddBuiltin("TO_DATE");
            names.AddBuiltin("TO_DSINTERVAL");
            names.AddBuiltin("TO_LOB");
            names.AddBuiltin("TO_MULTI_BYTE");
            names.AddBuiltin("TO_NCHAR");
            names.AddBuiltin("TO_NCLOB");
            names.AddBuiltin("TO_NUMBER");
            names.AddBuiltin("TO_SINGLE_BYTE");
            names.AddBuiltin("TO_TIMESTAMP");
            names.AddBuiltin("TO_TIMESTAMP_TZ");
            names.AddBuiltin("TO_YMINTERVAL");
            names.AddBuiltin("TO_YMINTERVAL");
            names.AddBuiltin("TRANSLATE");
            names.AddBuiltin("TREAT");
            names.AddBuiltin("TRIM");
            names.AddBuiltin("TRUNC");
            names.AddBuiltin("TZ_OFFSET");
            names.AddBuiltin("UID");
            names.AddBuiltin("UNISTR");
            names.AddBuiltin("UPDATEXML");
            names.AddBuiltin("UPPER");
            names.AddBuiltin("USER");
            names.AddBuiltin("USERENV");
            names.AddBuiltin("VALUE");
            names.AddBuiltin("VARIANCE");
            names.AddBuiltin("VAR_POP");
            names.AddBuiltin("VAR_SAMP");
            names.AddBuiltin("VSIZE");
            names.AddBuiltin("WIDTH_BUCKET");
            names.AddBuiltin("XMLAGG");
            names.AddBuiltin("XMLCDATA");
            names.AddBuiltin("XMLCOLATTVAL");
            names.AddBuiltin("XMLCOMMENT");
            names.AddBuiltin("XMLCONCAT");
            names.AddBuiltin("XMLDIFF");
            names.AddBuiltin("XMLELEMENT");
            names.AddBuiltin("XMLEXISTS");
            names.AddBuiltin("XMLFOREST");
            names.AddBuiltin("XMLISVALID");
            names.AddBuiltin("XMLPARSE");
            names.AddBuiltin("XMLPATCH");
            names.AddBuiltin("XMLPI");
            names.AddBuiltin("XMLQUERY");
            names.AddBuiltin("XMLROOT");
            names.AddBuiltin("XMLSEQUENCE");
            names.AddBuiltin("XMLSERIALIZE");
            names.AddBuiltin("XMLTABLE");
            names.AddBuiltin("XMLTRANSFORM");
            names.AddBuiltin("XMLTRANSFORMBLOB");
        }

        #endregion

        #region Metadata help methods

        public override string GetEmptySchemaName()
        {
            // Returns the fixed name MAIN, regardless of the connected server and the version.
            return "MAIN";
        }

        public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
        {
            // A null or empty field name becomes *, so all columns are requested.
            string columnName = string.IsNullOrEmpty(fieldName) ? "*" : fieldName;

            // WHERE 0 = 1 can never be true, so the query returns no rows and only its column
            // list. For example, fieldName null and objectExpression ORDERS give SELECT * FROM
            // ORDERS WHERE 0 = 1. Both inputs are inserted as given, so any quoting of names has
            // to be present already.
            return @"SELECT " + columnName + " FROM " + objectExpression + " WHERE 0 = 1";
        }

        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            // The helper decides from the metadata provider whether the connected server is
            // Oracle. A definite answer is returned as it is; only Unknown falls back to the base
            // class's check.
            var result = LoadMetadataHelpers.IsConnectedServerIsOracle(metadataProvider);
            if (result == SyntaxSupportsConectedServer.Unknown)
                result = base.IsSupportConectedServer(metadataProvider);

            return result;
        }

        public override bool IsFixedSizeType(string type)
        {
            // Ordinal, case-insensitive comparison: CHAR, NCHAR, NVARCHAR2, VARCHAR and VARCHAR2
            // give false and every other name gives true, so varchar2 gives false and NUMBER gives
            // true. A null type compares unequal to all five and therefore counts as fixed size.
            return !(string.Compare(type, "CHAR", StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(type, "NCHAR", StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(type, "NVARCHAR2", StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(type, "VARCHAR", StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(type, "VARCHAR2", StringComparison.OrdinalIgnoreCase) == 0);
        }

        public override string CreateWrapperForStoredProc(string storedProcCallExpression)
        {
            // Wraps the call in an anonymous PL/SQL block; for example MY_PROC(1) becomes BEGIN
            // MY_PROC(1); END;. The call expression is inserted as given, with no checks.
            return "BEGIN " + storedProcCallExpression + "; END;";
        }

        /// <summary>
        /// Gets offset and count clause from specified query
        /// </summary>
        /// <param name="query">Query to get limit and offset from</param>
        /// <param name="limitOffset">Limit offset</param>
        /// <param name="limitCount">Limit count</param>
        public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
        {
            // Both outputs are set to empty strings and false is returned at every call, so no
            // limits are recovered from an existing query here.
            limitOffset = "";
            limitCount = "";

            return false;
        }

        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
        {
            // Null input returns null without further work. Otherwise every change below is made
            // on a clone created in the query's own SQLContext, and that clone is what gets
            // returned. Column prefixes are restored on it before any rewriting.
            SQLSubSelectStatement result = null;

            if (query != null)
            {
                result = query.Clone(query.SQLContext);
                result.RestoreColumnPrefixRecursive(true);
                // Every node built below is created in the clone's context, and the same context
                // parses the limit strings.
                var context = result.SQLContext;

                // When both limit strings are null or empty, all rewriting is skipped and the
                // clone only gets the final fixup.
                if (!string.IsNullOrEmpty(limitOffset) || !string.IsNullOrEmpty(limitCount))
                {
                    // ROWNUM conditions are added only to a single plain select; placed inside one
                    // branch of a union, ROWNUM would count only that branch's rows. The columns
                    // are expanded before WrapQuery so that the outer select can list them, and
                    // the check below then decides on the wrapped result.
                    if (result.Count > 1 || !(result[0] is SQLSubQuerySelectExpression))
                    {
                        // if union or non simple single subquery in FROM

                        // wrap the query
                        ExpandQueryColumns(result.FirstUnionSubQuery());
                        result = WrapQuery(result);
                    }

                    SQLExpressionItem lvLimitOffset = null;
                    // Limits are parsed as SQL expressions, so they are not restricted to plain
                    // numbers. An empty string leaves the parsed value null, and each limit is
                    // handled independently.
                    if (!string.IsNullOrEmpty(limitOffset))
                        lvLimitOffset = context.ParseExpression(limitOffset);

                    SQLExpressionItem lvLimitCount = null;
                    if (!string.IsNullOrEmpty(limitCount))
                        lvLimitCount = context.ParseExpression(limitCount);

                    // Only a single plain select with at least one parsed limit is rewritten;
                    // otherwise only the final fixup runs. newWhere gathers the ROWNUM condition
                    // and any existing WHERE under one AND node.
                    if (result.Count == 1 && (result[0] is SQLSubQuerySelectExpression) && (lvLimitCount != null || lvLimitOffset != null))
                    {
                        // sq is the select that receives the ROWNUM condition and, when there is
                        // an offset, the ROW_NUM column.
                        var sq = (SQLSubQuerySelectExpression)result[0];
                        var newWhere = new SQLExpressionAnd(context);
                        // Kept apart from newWhere because it is attached only later, to the
                        // wrapper's WHERE.
                        SQLExpressionOperatorBinary offsetWhere = null;
                        if (lvLimitOffset != null)
                        {
                            // ROWNUM counts only the rows that pass its own WHERE, so "ROWNUM > offset" there passes none:
                            // the rows are numbered as ROW_NUM in this query and the offset is skipped in a wrapper
                            var expr = new SQLExpressionOperatorBinary(context);
                            // ROW_NUM is built as a plain identifier so it matches the alias given
                            // to ROWNUM in the inner select further below. For example, offset 10
                            // keeps the numbered rows from 11 on.
                            var leftItem = new SQLExpressionColumn(context);
                            leftItem.Column = new SQLObjectColumn(context);
                            leftItem.Column.Add(new AstTokenIdentifier(context, "ROW_NUM"));
                            expr.LExpression = leftItem;
                            expr.OperatorObj = new SQLOperator(context, ">");
                            expr.RExpression = lvLimitOffset;
                            offsetWhere = expr;
                        }

                        if (lvLimitCount != null)
                        {
                            // ROWNUM is added as a keyword rather than an identifier, and the
                            // condition belongs to the inner select's WHERE.
                            var expr = new SQLExpressionOperatorBinary(context);
                            var leftItem = new SQLExpressionColumn(context);
                            leftItem.Column = new SQLObjectColumn(context);
                            leftItem.Column.AddKeyword("ROWNUM");
                            expr.LExpression = leftItem;
                            expr.OperatorObj = new SQLOperator(context, "<=");

                            // Without an offset the bound is the count itself, so count 5 gives
                            // ROWNUM <= 5. With an offset, the inner select has to keep offset +
                            // count rows, so that count rows remain after the wrapper drops the
                            // first offset rows: offset 10 and count 5 give ROWNUM <= 15, and
                            // ROW_NUM > 10 then leaves rows 11 to 15.
                            if (lvLimitOffset == null)
                                expr.RExpression = lvLimitCount;
                            else
                            {
                                // The sum is folded into one number only when both limits are
                                // constants of exactly one number token and both tokens parse as
                                // int: offset 10 and count 5 become the constant 15. A decimal
                                // such as 2.5, a number too large for int, or any other expression
                                // takes the else branch and keeps the sum as SQL.
                                if ((lvLimitOffset is SQLExpressionConstant) && (lvLimitCount is SQLExpressionConstant) && 
                                    (((SQLExpressionConstant)lvLimitOffset).Count == 1 && ((SQLExpressionConstant)lvLimitCount).Count == 1
                                    && ((SQLExpressionConstant)lvLimitOffset)[0] is AstTokenNumber 
                                    && ((SQLExpressionConstant)lvLimitCount)[0] is AstTokenNumber)
                                        && int.TryParse(((AstTokenNumber)((SQLExpressionConstant)lvLimitOffset)[0]).Token, out int o)
                                        && int.TryParse(((AstTokenNumber)((SQLExpressionConstant)lvLimitCount)[0]).Token, out int c))
                                {
                                    expr.RExpression = new SQLExpressionConstant(context);
                                    ((SQLExpressionConstant)expr.RExpression).AddNumber(Convert.ToString(o + c));
                                    // In this branch the parsed count node is not attached to the
                                    // tree, so it is disposed. The offset node stays, because
                                    // offsetWhere still holds it.
                                    lvLimitCount.Dispose();
                                }
                                else
                                {
                                    var rightOper = new SQLExpressionOperatorBinary(context);
                                    // The offset is cloned so that the same node does not end up
                                    // both in this sum and in the wrapper's ROW_NUM condition. The
                                    // count node itself is moved into the sum, so an offset :p and
                                    // count 5 give ROWNUM <= :p + 5.
                                    rightOper.LExpression = lvLimitOffset.Clone(context);
                                    rightOper.OperatorObj = new SQLOperator(context, "+");
                                    rightOper.RExpression = lvLimitCount;

                                    expr.RExpression = rightOper;
                                }
                            }
                            // The ROWNUM condition enters the AND node first, ahead of any
                            // existing WHERE; with only an offset and no count, nothing is added
                            // here.
                            newWhere.Add(expr);
                        }

                        // The select's old WHERE moves under the AND node after the ROWNUM
                        // condition, so both filters still apply to the inner select.
                        if (sq.Where != null)
                            newWhere.Add(sq.Where);

                        // With an offset, no count and no old WHERE, newWhere stays empty and the
                        // select's WHERE is left as it was.
                        if (newWhere.Count > 0)
                            sq.Where = newWhere;

                        // Offset handling as a whole: SELECT A FROM T with offset 10 and count 5
                        // ends up as an outer select of A over SELECT A, ROWNUM AS ROW_NUM FROM T
                        // WHERE ROWNUM <= 15, filtered by ROW_NUM > 10.
                        if (offsetWhere != null)
                        {
                            // The tree is fixed up before ExpandQueryColumns works on the inner
                            // select, so the expansion sees the just-changed WHERE and parents.
                            result.PrepareAndFixupRecursive(true);
                            ExpandQueryColumns(sq);
                            var rowNum = new SQLSelectItemExpression(context);
                            var rowNumColumn = new SQLExpressionColumn(context);
                            rowNumColumn.Column = new SQLObjectColumn(context);
                            rowNumColumn.Column.AddKeyword("ROWNUM");
                            rowNum.Expression = rowNumColumn;
                            rowNum.Alias = new SQLAliasExpressionAlias(context) { Alias = new AstTokenIdentifier(context, "ROW_NUM") };
                            // ROW_NUM is appended as the last select item, and the deletion in the
                            // wrapper further down depends on that position.
                            sq.SelectItems.Add(rowNum);
                            // From here result refers to the wrapper. Its first union subquery
                            // gets offsetWhere as its WHERE, replacing whatever WHERE it had.
                            result = WrapQuery(result);
                            result.FirstUnionSubQuery().Where = offsetWhere;

                            // the wrapper selects the query's columns without ROW_NUM
                            result.PrepareAndFixupRecursive(true);
                            ExpandQueryColumns(result.FirstUnionSubQuery());
                            // The last item is removed because ROW_NUM was appended last to the
                            // inner select. The count check keeps at least one column, so a
                            // wrapper whose expansion produced a single item keeps it.
                            if (result.FirstUnionSubQuery().SelectItems.Count > 1)
                                result.FirstUnionSubQuery().SelectItems.Delete(result.FirstUnionSubQuery().SelectItems.Count - 1);
                        }
                    }
                }

                // Fixup all parser parents and refresh Text property
                var toRedirect = new ArrayList();
                // This step runs on every non-null path, even when no limits were given. The two
                // lists are scratch space for PrepareAndFixupRecursive and are emptied in finally,
                // even if the fixup throws.
                var backRedirect = new ArrayList();
                try
                {
                    result.PrepareAndFixupRecursive(backRedirect, toRedirect, true);
                }
                finally
                {
                    toRedirect.Clear();
                    backRedirect.Clear();
                }
            }

            // Null only when the input query was null.
            return result;
        }

        /// <summary>
        /// This method is called when detecting server version for the metadata provider's connection
        /// </summary>
        /// <param name="metadataProvider">The metadata provider which wants to detect server version</param>
        public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
        {
            // Base detection runs first; the Oracle helper's number then picks the version through
            // the ServerVersion setter, so a change triggers SendNotifications. Numbers 7 to 11
            // map to the matching enum value.
            base.DoDetectServerVersion(metadataProvider);

            switch (LoadMetadataHelpers.CalcServerVersionOracle(metadataProvider))
            {
                case 7:
                    ServerVersion = OracleServerVersion.Oracle7;
                    break;
                case 8:
                    ServerVersion = OracleServerVersion.Oracle8;
                    break;
                case 9:
                    ServerVersion = OracleServerVersion.Oracle9;
                    break;
                case 10:
                    ServerVersion = OracleServerVersion.Oracle10;
                    break;
                case 11:
                    ServerVersion = OracleServerVersion.Oracle11;
                    break;
                // The default catches every other number, below 7 or above 11, and also gives
                // Oracle11, the field's starting value. For example, a detected 19 becomes
                // Oracle11, which SetParserParams then passes to the parser as 10.
                default:
                    ServerVersion = OracleServerVersion.Oracle11;
                    break;
            }
        }

        /// <summary>
        /// Loads the list of servers.
        /// </summary>
        /// <param name="servers">The list of <see cref="MetadataItemSchema"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True, if servers list is loaded. False in case if servers are not supported by the syntax provider.</returns>
        public override bool LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
        {
            // The || short-circuits: the base loader runs only when the Oracle helper returns
            // false, and true is returned if either one loaded the list. ServerProps is passed to
            // every Oracle helper in this region.
            return LoadMetadataHelpers.LoadServersOracle(servers, loadingOptions, ServerProps)
                || base.LoadServers(servers, loadingOptions);
        }

        /// <summary>
        /// Loads the list of schemas.
        /// </summary>
        /// <param name="schemas">The list of <see cref="MetadataItemSchema"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True, if schema list is loaded. False in case if schemas are not supported by the syntax provider.</returns>
        public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
        {
            // Same order as LoadServers: Oracle helper first, base loader only when the helper
            // returns false.
            return LoadMetadataHelpers.LoadSchemasOracle(schemas, loadingOptions, ServerProps)
                || base.LoadSchemas(schemas, loadingOptions);
        }

        /// <summary>
        /// Loads the list of aggregates.
        /// </summary>
        /// <param name="aggregates">The list of <see cref="MetadataItemDatabase"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True, if aggregates list is loaded. False in case if aggregate functions are not supported by the syntax provider.</returns>
        public override bool LoadAggregates(MetadataList aggregates, MetadataLoadingOptions loadingOptions)
        {
            // Aggregates follow the same helper-then-base order; the names loaded here are
            // separate from the fixed aggregate lists built above.
            return LoadMetadataHelpers.LoadAggregatesOracle(aggregates, loadingOptions, ServerProps)
                || base.LoadAggregates(aggregates, loadingOptions);
        }

        /// <summary>
        /// Loads the list of parameters.
        /// </summary>
        /// <param name="params">The list of <see cref="MetadataItemDatabase"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True, if parameters list is loaded. False in case if parameters are not supported by the syntax provider.</returns>
        public override bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
        {
            // Parameters use the same helper-then-base order as the other loaders.
            return LoadMetadataHelpers.LoadParamsOracle(@params, loadingOptions, ServerProps)
                || base.LoadParams(@params, loadingOptions);
        }

        /// <summary>
        /// Loads the list of fields.
        /// </summary>
        /// <param name="fields">The list of <see cref="MetadataItemField"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True if fields list has been loaded; False - otherwise.</returns>
        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            // UseBatchMetadataLoading picks between the cache-based helper and the query-based
            // helper, and only one of them runs per call. Either way, the base loader is tried
            // only when that helper returns false. The if with two returns gives the same result
            // as returning the whole condition.
            if ((UseBatchMetadataLoading
                ? LoadMetadataHelpers.LoadFieldsOracleCache(fields, loadingOptions, ServerProps)
                : LoadMetadataHelpers.LoadFieldsOracleQuery(fields, loadingOptions, ServerProps))
                || base.LoadFields(fields, loadingOptions))
                return true;
            return false;
        }

        /// <summary>
        /// Loads the list of objects.
        /// </summary>
        /// <param name="objects">The list of <see cref="MetadataItemSchema"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True, if objects list is loaded. False in case if objects are not supported by the syntax provider.</returns>
        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            // Objects use the plain helper-then-base order, with no batch variant.
            return LoadMetadataHelpers.LoadObjectsOracle(objects, loadingOptions, ServerProps)
                    || base.LoadObjects(objects, loadingOptions);
        }

        /// <summary>
        /// Loads the list of foreign keys.
        /// </summary>
        /// <param name="foreignKeys">The list of <see cref="MetadataItemForeignKey"/> objects to be updated</param>
        /// <param name="loadingOptions">Specifies what properties of the object could be needed to be loaded, and what properties could cause some performance issues when loading</param>
        /// <returns>Returns True, if foreign keys list is loaded. False in case if foreign keys are not supported by the syntax provider.</returns>
        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            // Like LoadFields: UseBatchMetadataLoading selects the cache-based or the query-based
            // foreign-key helper, and the base loader runs only if that helper returns false.
            if ((UseBatchMetadataLoading
                ? LoadMetadataHelpers.LoadForeignKeysOracleCache(foreignKeys, loadingOptions, ServerProps)
                : LoadMetadataHelpers.LoadForeignKeysOracleQuery(foreignKeys, loadingOptions, ServerProps))
                || base.LoadForeignKeys(foreignKeys, loadingOptions))
                return true;
            return false;
        }

        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            // Metadata loading is initialized on the syntax provider of forObject's own context,
            // which need not be this instance, before the Oracle helper runs. There is no base
            // fallback, so the helper's answer is returned as it is. A null forObject throws
            // NullReferenceException.
            forObject.SQLContext.SyntaxProvider.InitializeMetadataLoading(forObject.SQLContext);

            return LoadMetadataHelpers.LoadReferencingObjectNamesOracle(list, forObject, loadingOptions, ServerProps);
        }

        #endregion Metadata help methods

        #region StoredProc
        public override void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Opens the same anonymous block that CreateWrapperForStoredProc builds as a string,
            // writing BEGIN and a space before the call text; format is not used.
            // EndBuildWrapperForStoredProc must follow the call text so the block gets closed.
            builder.WriteKeyword("BEGIN");
            builder.WriteSymbol(" ");
        }

        public override void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The semicolon ends the call statement, and END; closes the block that
            // BeginBuildWrapperForStoredProc opened.
            builder.WriteSymbol("; END;");
        }
        #endregion StoredProc

        #region GetDate GetTime GetDateTime util
        public override string GetDateString(DateTime date)
        {
            // The text is written as a two-digit day, a two-digit month and a four-digit year,
            // joined by dashes, and the matching explicit mask is passed to TO_DATE. As a result,
            // the literal does not depend on the session's default date format. GetDateImpl below
            // reads the quoted text back.
            return "TO_DATE('" + date.ToString("dd-MM-yyyy") + "', 'DD-MM-YYYY')";
        }

        private string GetDateImpl(SQLExpressionItem parsedExpression)
        {
            // Matches only TO_DATE with a one-part name, compared case-insensitively, after outer
            // brackets are removed. Its first argument, also unbracketed, must be a constant of
            // exactly one string token. That string is returned unquoted and the format mask is
            // ignored. Anything else, null included, gives null. For example, TO_DATE('14:05:09',
            // 'HH24:MI:SS') yields 14:05:09.
            if (parsedExpression != null && Helpers.ExpressionRemoveBrackets(parsedExpression) is SQLExpressionFunction func2 && func2.Name != null && func2.Name.Count == 1 && string.Compare(func2.Name[0].Token, "TO_DATE", StringComparison.OrdinalIgnoreCase) == 0 &&
                func2.Params != null && func2.Params.Count > 0 && func2.Params[0] is SQLExpressionItem funcParam1 && Helpers.ExpressionRemoveBrackets(funcParam1) is SQLExpressionConstant funcArg1 && funcArg1.Count == 1 && funcArg1[0] is AstTokenString toDate)
            {
                return Helpers.SQLUnquoteString(toDate.Token);
            }
            return null;
        }

        public override string GetDate(SQLExpressionItem parsedExpression)
        {
            // The TO_DATE text wins when it is found; only a null goes to base.GetDate. GetTime
            // and GetDateTime use the same lookup, so all three return the literal's text as
            // written, without checking it against the kind of value asked for.
            return GetDateImpl(parsedExpression) ?? base.GetDate(parsedExpression);
        }

        public override string GetTimeString(DateTime time)
        {
            // 24-hour time with the matching HH24:MI:SS mask, so a time of day 14:05:09 gives
            // TO_DATE('14:05:09', 'HH24:MI:SS'); the date part of the value is not written.
            return "TO_DATE('" + time.ToString("HH:mm:ss") + "', 'HH24:MI:SS')";
        }

        public override string GetTime(SQLExpressionItem parsedExpression)
        {
            // Same TO_DATE lookup as GetDate; expressions that do not match fall back to
            // base.GetTime.
            return GetDateImpl(parsedExpression) ?? base.GetTime(parsedExpression);
        }

        public override string GetDateTimeString(DateTime dateTime)
        {
            // A value exactly at midnight is written as a date only, while any other time of day,
            // even one second past midnight, adds the time. For example, 14:05:09 uses mask
            // 'DD-MM-YYYY HH24:MI:SS' and 00:00:00 uses 'DD-MM-YYYY'. The string and the mask are
            // chosen by the same test, so they always agree.
            string date = (dateTime.TimeOfDay == TimeSpan.Zero) ? dateTime.ToString("dd-MM-yyyy") : dateTime.ToString("dd-MM-yyyy HH:mm:ss");
            string format = (dateTime.TimeOfDay == TimeSpan.Zero) ? "DD-MM-YYYY" : "DD-MM-YYYY HH24:MI:SS";
            return string.Format("TO_DATE('{0}', '{1}')", date, format);
        }

        public override string GetDateTime(SQLExpressionItem parsedExpression)
        {
            // Same lookup as GetDate, so a TO_DATE written by GetDateTimeString with a time part
            // gives back both the date and the time text.
            return GetDateImpl(parsedExpression) ?? base.GetDateTime(parsedExpression);
        }
        #endregion GetDate GetTime GetDateTime util

        #region types calculation
        /// <summary>
        /// Calculates the type for the specified aggregate function.
        /// </summary>
        /// <param name="aggregate">An instance of the <see cref="SQLExpressionAggregate"/> function for which the return value type should be calculated.</param>
        /// <returns>Returns True, if a definite result type is found; False - otherwise.</returns>
        protected override bool CalcAggregateCallType(SQLExpressionAggregate aggregate)
        {
            // The base class is asked first, and a true answer from it is final; the Oracle names
            // below only fill in what it leaves open.
            bool result = base.CalcAggregateCallType(aggregate);
            if (result)
                return result;

            // A null aggregate or an empty name keeps result false, and names with more than one
            // part are not matched at all. Matching uses the invariant culture, ignoring case, so
            // count and COUNT are the same.
            if (aggregate != null && !Helpers.IsQualifiedNameEmpty(aggregate.Name))
                if (aggregate.Name.Count == 1)
                {
                    string s = aggregate.Name[0].Token;

                    if (String.Compare(s, "CORR", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        aggregate.DataType = DbType.Object;
                        aggregate.DataTypeName = "object";
                    }
                    else if (String.Compare(s, "COUNT", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "APPROX_COUNT_DISTINCT", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        aggregate.DataType = DbType.Int32;
                        aggregate.DataTypeName = "integer";
                    }
                    else if (String.Compare(s, "COLLECT", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "XMLAGG", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        aggregate.DataType = DbType.String;
                        aggregate.DataTypeName = "string";
                    }
                    else if (String.Compare(s, "AVG", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "APPROX_RANK", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "CUME_DIST", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "PERCENT_RANK", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "GROUPING", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "GROUP_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "NTILE", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        aggregate.DataType = DbType.Double;
                        aggregate.DataTypeName = "decimal";
                    }
                    else if (String.Compare(s, "LAST_VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "MAX", StringComparison.InvariantCultureIgnoreCase) == 0
                        || String.Compare(s, "MEDIAN", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // For LAST_VALUE, MAX and MEDIAN the outcome depends on typing the first
                        // parameter with CalcExpressionType.
                        SQLExpressionItem p = aggregate.Params[0];
                        result = CalcExpressionType(p);
                    }
                }
            return result;
        }

        /// <summary>
        /// Calculates the type for the specified function call.
        /// </summary>
        /// <param name="functionCall">An instance of the <see cref="SQLExpressionFunction"/> function for which the return value type should be calculated.</param>
        /// <returns>Returns True, if a definite result type is found; False - otherwise.</returns>
        protected override bool CalcFunctionCallType(SQLExpressionFunction functionCall)
        {
            // Same order as for aggregates: a true answer from the base class is final.
            bool result = base.CalcFunctionCallType(functionCall);
            if (result)
                return result;

            // A null call or an empty name leaves result false, and names with more than one part
            // are never matched. The branches below are tried in order with invariant-culture,
            // case-insensitive comparison, so a name listed in several branches takes the type of
            // the first branch that lists it.
            if (functionCall != null && !Helpers.IsQualifiedNameEmpty(functionCall.Name))
                if (functionCall.Name.Count == 1)
                {
                    string name = functionCall.Name[0].Token;

                    if (
                        String.Compare(name, "ABS", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "ACOS", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "ASIN", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "ATAN", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "ATAN2", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "AVG", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "CEIL", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "CORR", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "CORR_S", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "CORR_K", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "COS", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "COSH", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "COVAR_POP", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "COVAR_SAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "CUME_DIST", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "EXP", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "FLOOR", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LENGTH", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LENGTH2", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LENGTH4", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LENGTHB", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LENGTHC", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LN", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "LOG", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "MEDIAN", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "MOD", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "POWER", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "PRESENTNNV", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "PRESENTV", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "RANK", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "RATIO_TO_REPORT", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGEXP_INSTR", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGEXP_COUNT", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_SLOPE", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_INTERCEPT", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_COUNT", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_R2", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_AVGX", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_AVGY", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_SXX", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_SYY", StringComparison.InvariantCultureIgnoreCase) == 0
                     || String.Compare(name, "REGR_SXY", StringComparison.InvariantCultureIgnoreCase) == 0
                    )
                    {
                        // For example, LN(x) and REGR_SLOPE(y, x) end up with DbType.Double and
                        // the type name number.
                        result = true;
                        functionCall.DataType = DbType.Double;
                        functionCall.DataTypeName = "number";
                    }
                    else if (
                       String.Compare(name, "ADD_MONTHS", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ASCII", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ASCIISTR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BIN_TO_NUM", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITAND", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_BIT_POSITION", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_BUCKET_NUMBER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_COUNT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_CONSTRUCT_AGG", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_OR_AGG", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_MERGE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_SUB_STRING", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CARDINALITY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CASE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "COUNT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "DEPTH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "DTEST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "EXTRACT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "EXISTSNODE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "EQUALS_PATH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "FEATURE_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "FEATURE_SET", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "FEATURE_VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "FIRST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "GROUP_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "GROUPING", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "GROUPING_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "GROUP_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSTR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSTR2", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSTR4", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSTRB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSTRC", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INVERSE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ISOCALENDAR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ITERATE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_ARRAY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_EQUALS", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_EXISTS", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_MERGEPATCH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_OBJECT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_QUERY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_TABLE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_TRANSFORM", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LAG", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LAST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LAST_VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LEAD", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "MAX", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "MIN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "MONTHS_BETWEEN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLS_CHARSET_DECL_LEN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLS_CHARSET_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLS_CHARSET_NAME", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLSSORT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NTH_VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NULLIF", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NVL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NVL2", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ORA_HASH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "PERCENTILE_CONT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "PERCENTILE_DISC", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "PERCENT_RANK", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "PREVIOUS", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ROUND", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ROW_NUMBER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SIGN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SIN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SINH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SOUNDEX", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SQRT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STANDARD_HASH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_BINOMIAL_TEST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_CROSSTAB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_F_TEST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_KS_TEST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_MODE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_MW_TEST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_ONE_WAY_ANOVA", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STATS_WSR_TEST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STDDEV", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STDDEV_POP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "STDDEV_SAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SQRT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_TYPEID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_EXTRACT_UTC", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TAN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TANH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TIMESTAMP_TO_SCN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TIMESTAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TREAT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TRUNC", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TZ_OFFSET", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "UID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "UPDATEXML", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "USER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "USERENV", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "VARIANCE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "VAR_POP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "VAR_SAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "VSIZE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "WIDTH_BUCKET", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLPATCH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLQUERY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLTABLE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BIT_LENGTH", StringComparison.InvariantCultureIgnoreCase) == 0
                    )
                    {
                        // For example, INSTR(s, 'a') and ROW_NUMBER() end up typed Int32 with the
                        // name integer.
                        result = true;
                        functionCall.DataType = DbType.Int32;
                        functionCall.DataTypeName = "integer";
                    }
                    else if (String.Compare(name, "ASCIISTR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CHR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "COLLECT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "COMPOSE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CONCAT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CONVERT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CURRENT_DATE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "CURRENT_TIMESTAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "DECOMPOSE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "DELETEXML", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "DESTROY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "EMPTY_BLOB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "EMPTY_CLOB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "EXTRACTVALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "FEATURE_VALUE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "FROM_TZ", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "HEXTORAW", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INITCAP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSERTCHILDXML", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSERTCHILDXMLAFTER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSERTCHILDXMLBEFORE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSERTXMLAFTER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "INSERTXMLBEFORE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_TRANSLATE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "JSON_SERIALIZE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LEAST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LEFT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LNNVL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LOCALTIMESTAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LOWER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LPAD", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LTRIM", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NANVL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NCHR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NEW_TIME", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NEXT_DAY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLS_INITCAP", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLS_LOWER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NLS_UPPER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NUMTODSINTERVAL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "NUMTOYMINTERVAL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ORA_INVOKING_USER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ORA_INVOKING_USERID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "PATH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "QUOTE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "RAWTOHEX", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "RAWTONHEX", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "REGEXP_REPLACE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "REGEXP_SUBSTR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "REFTOHEX", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "REMSPACES", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "REPLACE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "RIGHT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ROWIDTOCHAR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "ROWIDTONCHAR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "RPAD", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "RTRIM", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SESSIONTIMEZONE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SET", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SETS", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_CONNECT_BY_PATH", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_CONTEXT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_DBURIGEN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYSDATE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_GUID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_OP_ZONE_ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_XMLAGG", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_XMLGEN", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_CHAR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_CLOB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_DSINTERVAL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_LOB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_MULTI_BYTE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_NCHAR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_NCLOB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_SINGLE_BYTE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TO_YMINTERVAL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TRANSLATE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "TRIM", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "UPPER", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "UNISTR", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "SYS_EXTRACT_UTC", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLAGG", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLCDATA", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLCOLATTVAL", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLCOMMENT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLCONCAT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLDIFF", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLELEMENT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLFOREST", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLPARSE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLPI", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLROOT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLSERIALIZE", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLTRANSFORM", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "XMLTRANSFORMBLOB", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITSET_TO_ARRAY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "BITMAP_TO_ARRAY", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "LISTAGG", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "GENERATE_SUBSCRIPT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || String.Compare(name, "PATH", StringComparison.InvariantCultureIgnoreCase) == 0
                    )
                    {
                        // For example, UPPER(name) and TO_CHAR(n) end up typed String with the
                        // name string.
                        result = true;
                        functionCall.DataType = DbType.String;
                        functionCall.DataTypeName = "string";
                    }
                    else if (new List<string>(new string[] { "EXISTSNODE", "XMLEXISTS", "XMLISVALID" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        // From here on, the lists are checked with List.Exists using the same
                        // case-insensitive invariant comparison, so they match names exactly as
                        // the || chains above do.
                        result = true;
                        functionCall.DataType = DbType.Boolean;
                        functionCall.DataTypeName = "boolean";
                    }
                    else if (String.Compare(name, "DECODE", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        functionCall.DataType = DbType.Binary;
                        functionCall.DataTypeName = "binary";
                    }
                    else if (new List<string>(new string[] { "CURRENT_DATE", "LOCALTIMESTAMP", "NEW_TIME", "ROWIDTOCHAR", "SYS_EXTRACT_UTC" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        result = true;
                        functionCall.DataType = DbType.Date;
                        functionCall.DataTypeName = "datetime";
                    }
                    else if (String.Compare(name, "CURRENT_TIMESTAMP", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        functionCall.DataType = DbType.Time;
                        functionCall.DataTypeName = "timestamp";
                    }
                    else if (new List<string>(new string[] { "ADD_MONTHS", "EXTRACT", "FROM_TZ", "GROUPING_ID", "LAST_DAY", "MONTHS_BETWEEN", "LENGTH2", "LENGTH4", "LENGTHB", "LENGTHC", "NEXT_DAY", "SYSDATE" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        result = true;
                        functionCall.DataType = DbType.DateTime;
                        functionCall.DataTypeName = "datetime2";
                    }
                    else if (new List<string>(new string[] { "BITAND", "INSTR2", "INSTR4", "INSTRB", "INSTRC", "TO_DATE", "TO_DETERMINISTIC", "USER" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        result = true;
                        functionCall.DataType = DbType.DateTime;
                        functionCall.DataTypeName = "datetime1";
                    }
                    else if (String.Compare(name, "RAW", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        functionCall.DataType = DbType.Binary;
                        functionCall.DataTypeName = "blob";
                    }
                    else if (new List<string>(new string[] { "RAWTOHEX", "ORA_HASH", "RAWTONHEX", "TO_BINARY_DOUBLE", "TO_BINARY_FLOAT" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        result = true;
                        functionCall.DataType = DbType.String;
                        functionCall.DataTypeName = "nvarchar6";
                    }
                    else if (new List<string>(new string[] { "SYS_XMLGEN", "TO_TIMESTAMP", "TO_TIMESTAMP_TZ" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        result = true;
                        functionCall.DataType = DbType.Object;
                        functionCall.DataTypeName = "XMLTYPE";
                    }
                    else if (new List<string>(new string[] { "CORR_K", "CORR_S", "CORR" }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        result = true;
                        functionCall.DataType = DbType.Object;
                        functionCall.DataTypeName = "smallint";
                    }
                    else if (String.Compare(name, "TO_DETERMINISTIC", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        result = true;
                        functionCall.DataType = DbType.Object;
                        functionCall.DataTypeName = "time";
                    }
                    else
                    {
                        // Names reaching this list take their type from their first argument:
                        // CalcExpressionType types it, and on success its DataType and
                        // DataTypeName are copied to the call. For example, TO_NUMBER(x) with x
                        // typed Double comes out as Double. A call without parameters, or whose
                        // first parameter is not a SQLExpressionItem, keeps result false.
                        if ((functionCall.Params.Count > 0) && (functionCall.Params[0] is SQLExpressionItem) && new List<string>(new string[] {
                            "BFILENAME", "FIRST", "LAST", "MAKE_REF", "INSTR", "MEMBER", "VSIZE", "INSTR", "NCHR", "NLSSORT", "NLS_INITCAP", "NLS_LOWER",
                            "NLS_UPPER", "TO_NUMBER", "UNISTR", "REF", "TREAT", "INSTR"
                        }).Exists(a => String.Compare(name, a, StringComparison.InvariantCultureIgnoreCase) == 0))
                        {
                            SQLExpressionItem p = (SQLExpressionItem)functionCall.Params[0];

                            result = CalcExpressionType(p);
                            if (result)
                            {
                                functionCall.DataType = p.DataType;
                                functionCall.DataTypeName = p.DataTypeName;
                            }
                        }
                        else if ((functionCall.Params.Count >= 3) && (functionCall.Params[2] is SQLExpressionItem) && String.Compare(name, "DECODE", StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            SQLExpressionItem p = (SQLExpressionItem)functionCall.Params[2];

                            result = CalcExpressionType(p);
                            if (result)
                            {
                                functionCall.DataType = p.DataType;
                                functionCall.DataTypeName = p.DataTypeName;
                            }
                        }
                    }
                }
            // A false result means this method found no type and left the call's DataType and
            // DataTypeName as they were.
            return result;
        }
        #endregion types calculation

        #region To/From metadata naming
        /// <summary>
        /// Converts a given MetadataQualifiedName instance to a corresponding SQLQualifiedName instance.
        /// </summary>
        /// <param name="name">An instance of the MetadataQualifiedName class.</param>
        /// <param name="context">An instance of the SQLContext class to which the specified MetadataQualifiedName instance is logically related to.</param>
        /// <returns>Returns a resulting SQLQualifiedName instance.</returns>
        public override SQLQualifiedName GetSQLQualifiedNameFromMetadataQualifiedName(MetadataQualifiedName name, BaseSQLContext context)
        {
            // Walks the metadata name parts in order. Server parts go into a separate name stored
            // as DBLink, and all other parts build the main name. Each token is created with
            // IsIdentifiersCaseSensitive(). For example, server LINK1, schema SALES and object
            // ORDERS give the name SALES.ORDERS with DBLink LINK1.
            SQLQualifiedName result = new SQLQualifiedName(context);
            SQLQualifiedName dbLinkName = null;
            foreach (MetadataQualifiedNamePart part in name)
                if (part.Type != MetadataType.Server)
                    result.Add(new AstTokenIdentifier(context, part.Name, IsIdentifiersCaseSensitive()));
                else
                {
                    // The link name is created on the first server part and extended by any later
                    // ones, so a name without server parts never gets a DBLink assigned here.
                    if (dbLinkName == null)
                    {
                        dbLinkName = new SQLQualifiedName(context);
                        result.DBLink = dbLinkName;
                    }
                    dbLinkName.Add(new AstTokenIdentifier(context, part.Name, IsIdentifiersCaseSensitive()));
                }

            return result;
        }

        #endregion
    }
    #endregion OracleSyntaxProvider
}
