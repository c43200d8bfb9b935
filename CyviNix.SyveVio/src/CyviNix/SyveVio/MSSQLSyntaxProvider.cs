/*
 * Configures the query parser, SQL generation and metadata loading for the Microsoft SQL Server
 * dialect. The ServerVersion setting drives most choices: the numeric version handed to the
 * parser, T-SQL join support, extra UNION operators, how row limits are rewritten and which
 * foreign-key and aggregate loaders run. The constructor registers MSSQL extenders on generic AST
 * node types, and several methods later cast node extenders back to those types to read TOP and
 * INTO. Each metadata Load method tries an MSSQL-specific helper first and falls back to the base
 * implementation when the helper returns false. The date methods emit CONVERT expressions and
 * recognise parsed CONVERT nodes to recover the literal string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Microsoft SQL Server syntax analyzer
	/// </summary>
	[ToolboxBitmap(typeof(MSSQLSyntaxProvider), "Syntax.MSSQLSyntaxProvider.bmp")]
	[ToolboxItem(true)]
	public class MSSQLSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Auto means "detect from the server"; the &gt;= and &lt; checks below compare this field
		/// by the enum's underlying order.
		/// </summary>
		private MSSQLServerVersion serverVersion;
		/// <summary>
		/// Only stored and returned through the DenyIntoClause override; nothing else in this class
		/// reads it.
		/// </summary>
		private bool denyIntoClause;

		/// <summary>
		/// Gets or sets the version of Microsoft SQL Server for which syntax is to be parsed.
		/// </summary>
		[DefaultValue(MSSQLServerVersion.Auto)]
		public MSSQLServerVersion ServerVersion
		{
			get { return serverVersion; }
			set
			{
				// Assigning an equal value does nothing, so no notification is sent; because the
				// field is written before DetectServerVersion is set, a nested set of the same
				// value stops here.
				if (serverVersion != value)
				{
					serverVersion = value;
					// Choosing Auto turns detection on and any concrete version turns it off,
					// keeping the two settings consistent.
					DetectServerVersion = serverVersion == MSSQLServerVersion.Auto;

					// Runs only after an actual change of version.
					SendNotifications();
				}
			}
		}

		/// <summary>
		/// Gets or sets how identifiers are case-sensitive.
		/// </summary>
		[DefaultValue(IdentCaseSensitivity.Insensitive)]
		public override IdentCaseSensitivity IdentCaseSens
		{
			// Delegates to the base storage; the constructor sets Insensitive so the stored value
			// matches the DefaultValue attribute.
			get { return GetIdentCaseSens(); }
			set { SetIdentCaseSens(value); }
		}

		/// <summary>
		/// Determines whether using INTO clause in a top-level query is denied.
		/// </summary>
		/// <value><c>true</c> if using INTO clause in a top-level query is denied; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		public override bool DenyIntoClause
		{
			get { return denyIntoClause; }
			set { denyIntoClause = value; }
		}

		/// <summary>
		/// Constructs a new instance of MSSQLSyntaxProvider
		/// </summary>
		public MSSQLSyntaxProvider()
			: base()
		{
			// Each call pairs a generic AST node type with an MSSQL extender type; GetQueryLimits,
			// TransformQueryLimits and IsUnionSubQueryWithInto cast extenders back to
			// MSSQLSubQuerySelectExpressionExtender and depend on the registration for
			// SQLSubQuerySelectExpression.
			RegisterExtender(typeof(SQLExpressionItem), typeof(MSSQLExpressionItemExtender));
			RegisterExtender(typeof (SQLSubQuerySelectExpression), typeof (MSSQLSubQuerySelectExpressionExtender));
			RegisterExtender(typeof(SQLGroupByList), typeof (MSSQLGroupByListExtender));
			RegisterExtender(typeof (SQLSubSelectStatement), typeof (MSSQLSubSelectStatementExtender));
			RegisterExtender(typeof (SQLFromSource), typeof (MSSQLFromSourceExtender));
			// Set through the property so the base setter stores it, matching the DefaultValue
			// attribute declared on IdentCaseSens.
			IdentCaseSens = IdentCaseSensitivity.Insensitive;
		}

		/// <summary>
		/// Constructs a new instance of MSSQLSyntaxProvider and registers it with specified container
		/// </summary>
		public MSSQLSyntaxProvider(IContainer container)
			: this()
		{
			// Registers the component with the designer container; a null container throws
			// NullReferenceException here.
			container.Add(this);
		}

		/// <summary>
		/// Create a complete copy of syntax provider
		/// </summary>
		/// <returns>A new instance with the exact same property values as the current instance</returns>
		public override BaseSyntaxProvider Clone()
		{
			// The cast requires base.Clone to create an instance of this runtime type;
			// serverVersion is then copied straight into the field, bypassing the setter, so the
			// copy sends no notification and its DetectServerVersion is not touched here.
			MSSQLSyntaxProvider newProvider = (MSSQLSyntaxProvider)base.Clone();
			newProvider.serverVersion = ServerVersion;
			return newProvider;
		}

		protected override Type GetScannerClass()
		{
			// Scanner type used to tokenise text for this dialect.
			return typeof(QueryScanner3);
		}

		protected override Type GetParserClass()
		{
			// Parser type used for this dialect; SetParserParams tunes its ServerVersion.
			return typeof(WayPointParser4);
		}

		/// <summary>
		/// Returns syntax provider description
		/// </summary>
		public override string GetSyntaxProviderDescription()
		{
			return "MSSQL";
		}

		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);

			// Maps the enum to the parser's numeric version: MSSQL7 to 7, MSSQL2000 to 8,
			// MSSQL2005 to 9, MSSQL2008 to 10, MSSQL2012 to 11, MSSQL2014 to 12; Auto and any
			// other value also get 12, the same as MSSQL2014.
			switch (ServerVersion)
			{
				case MSSQLServerVersion.MSSQL7:
					parser.ServerVersion = 7;
					break;
				case MSSQLServerVersion.MSSQL2000:
					parser.ServerVersion = 8;
					break;
				case MSSQLServerVersion.MSSQL2005:
					parser.ServerVersion = 9;
					break;
				case MSSQLServerVersion.MSSQL2008:
					parser.ServerVersion = 10;
					break;
				case MSSQLServerVersion.MSSQL2012:
					parser.ServerVersion = 11;
					break;
				case MSSQLServerVersion.MSSQL2014:
					parser.ServerVersion = 12;
					break;
				default:
					parser.ServerVersion = 12;
					break;
			}
		}

		/// <summary>
		/// Returns list of aggregate functions those have empty parameters.
		/// </summary>
		/// <param name="names">List of aggregate function names.</param>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			// The list is cleared first, so the caller's earlier contents are dropped; only Count
			// and Count_Big are accepted with a star argument.
			names.Clear();
			names.AddIdentifier("Count", false);
			names.AddIdentifier("Count_Big", false);
		}

		/// <summary>
		/// Returns list of aggregate functions those have one mandatory expression parameter.
		/// </summary>
		/// <param name="names">List of aggregate function names.</param>
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			// Left empty on purpose of the override: the one-argument aggregates are all listed in
			// the prefixed category below.
			names.Clear();
		}

		/// <summary>
		/// Returns list of aggregate functions those support prefexes (ALL and DISTINCT) before mandatory expression parameter.
		/// </summary>
		/// <param name="names">List of aggregate function names.</param>
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			// Count and Count_Big appear here as well as in the star list, so both COUNT(*) and
			// COUNT(DISTINCT x) forms are accepted.
			names.Clear();
			names.AddIdentifier("Avg", false);
			names.AddIdentifier("Count", false);
			names.AddIdentifier("Count_Big", false);
			names.AddIdentifier("Grouping", false);
			names.AddIdentifier("Max", false);
			names.AddIdentifier("Min", false);
			names.AddIdentifier("Stdev", false);
			names.AddIdentifier("StdevP", false);
			names.AddIdentifier("Sum", false);
			names.AddIdentifier("Var", false);
			names.AddIdentifier("VarP", false);
		}

		/// <summary>
		/// Returns the names of comparison operators in the specified list.
		/// </summary>
		/// <param name="list">The list to fill with operator names.</param>
		public override void GetComparisonOperators(System.Collections.Generic.IList<string> list)
		{
			// Cleared first; besides the standard operators the list holds the T-SQL forms "!=",
			// "!>" and "!<".
			list.Clear();
			list.Add("<>");
			list.Add("!=");
			list.Add("=");
			list.Add(">");
			list.Add("<");
			list.Add(">=");
			list.Add("<=");
			list.Add("!>");
			list.Add("!<");
		}

		public override string GetQuoteBegin()
		{
			// Identifiers are quoted with square brackets, as in [Order Details].
			return "[";
		}

		public override string GetQuoteEnd()
		{
			return "]";
		}

		public override bool IsSupportProcedures()
		{
			return true;
		}

		public override bool IsSupportSchemas()
		{
			return true;
		}

		/// <summary>
		/// Only MSSQL7 and MSSQL2000 return true; MSSQL2005, later versions and Auto all reach
		/// false.
		/// </summary>
		public override bool IsSupportTransactSQLJoins()
		{
			switch (ServerVersion)
			{
				case MSSQLServerVersion.MSSQL7:
					return true;
				case MSSQLServerVersion.MSSQL2000:
					return true;
				case MSSQLServerVersion.MSSQL2005:
					return false;
			}
			return false;
		}

		public override bool IsSupportCTE()
		{
			return true;
		}

		public override bool IsSupportLimitCount()
		{
			// Row counts can always be limited; with no offset TransformQueryLimits expresses the
			// count as TOP.
			return true;
		}

		public override bool IsSupportLimitOffset()
		{
			// OFFSET is reported as supported only from MSSQL2012 upward in enum order.
			return ServerVersion >= MSSQLServerVersion.MSSQL2012;
		}

		public override bool IsQueryWithIntoClause(SQLSelectStatement query)
		{
			// A null query has no INTO clause.
			if (query == null)
				return false;

			// The base check runs first; the MSSQL extender of the first union part is consulted
			// only when it finds nothing.
			if (base.IsQueryWithIntoClause(query))
				return true;
			return IsUnionSubQueryWithInto(query.FirstUnionSubQuery());
		}

		public bool IsUnionSubQueryWithInto(SQLSubQuerySelectExpression unionSubQuery)
		{
			// Returns false when there is no subquery or its extender is not the MSSQL type
			// registered in the constructor; otherwise true exactly when the extender's Into is
			// set.
			if (unionSubQuery == null)
				return false;
			var ext = unionSubQuery.Extender as MSSQLSubQuerySelectExpressionExtender;
			if (ext == null)
				return false;
			return ext.Into != null;
		}

		public override void GetUnionOperatorList(System.Collections.IList sl)
		{
			// The base operators stay in the list; from MSSQL2005 upward UNION ALL and EXCEPT are
			// appended after them.
			base.GetUnionOperatorList(sl);
			if (ServerVersion >= MSSQLServerVersion.MSSQL2005)
			{
				sl.Add("UNION ALL");
				sl.Add("EXCEPT");
			}
		}

		public override Type GetEditPropsFormClass(object forObj)
		{
			// Links, data sources and union subqueries get dedicated property forms, the last one
			// MSSQL-specific; every other object is handled by the base.
			if (forObj is Link)
				return ControlFactory.GetLinkPropertiesFormType();
			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();
			if (forObj is UnionSubQuery)
				return ControlFactory.GetQueryPropertiesMSSQLFormType();
			return base.GetEditPropsFormClass(forObj);
		}

		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			// The list is not cleared, so the base names remain and the MSSQL names are appended
			// exactly as written, casing included.
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin("APP_NAME");
			names.AddBuiltin("APPLOCK_MODE");
			names.AddBuiltin("APPLOCK_TEST");
			names.AddBuiltin("APPROX_COUNT_DISTINCT");
			names.AddBuiltin("ASSEMBLYPROPERTY");
			names.AddBuiltin("ASYMKEY_ID");
			names.AddBuiltin("ASYMKEYPROPERTY");
			names.AddBuiltin("AT_TIME_ZONE");
			names.AddBuiltin("AUTHENTICATE");
			names.AddBuiltin("AUTHENTICATE_SERVER");
			names.AddBuiltin("BINARY_CHECKSUM");
			names.AddBuiltin("BIT_COUNT");
			names.AddBuiltin("CERT_ID");
			names.AddBuiltin("CERTENCODED");
			names.AddBuiltin("CERTPRIVATEKEY");
			names.AddBuiltin("CHARINDEX");
			names.AddBuiltin("CHECKSUM");
			names.AddBuiltin("compress");
			names.AddBuiltin("COMPRESS");
			names.AddBuiltin("CONNECTIONPROPERTY");
			names.AddBuiltin("CONVERT");
			names.AddBuiltin("CRYPT_GEN_RANDOM");
			names.AddBuiltin("CURRENT_REQUEST_ID");
			names.AddBuiltin("CURRENT_TRANSACTION_ID");
			names.AddBuiltin("DATABASE_PRINCIPAL_ID");
			names.AddBuiltin("DATABASEPROPERTYEX");
			names.AddBuiltin("DATALENGTH");
			names.AddBuiltin("decompress");
			names.AddBuiltin("DECOMPRESS");
			names.AddBuiltin("DIFFERENCE");
			names.AddBuiltin("EOMONTH");
			names.AddBuiltin("ERROR_LINE");
			names.AddBuiltin("ERROR_MESSAGE");
			names.AddBuiltin("ERROR_NUMBER");
			names.AddBuiltin("ERROR_PROCEDURE");
			names.AddBuiltin("ERROR_SEVERITY");
			names.AddBuiltin("ERROR_STATE");
			names.AddBuiltin("FORMAT");
			names.AddBuiltin("FORMATMESSAGE");
			names.AddBuiltin("FULLTEXTCATALOGPROPERTY");
			names.AddBuiltin("FULLTEXTSERVICEPROPERTY");
			names.AddBuiltin("GET_TRANSMISSION_STATUS");
			names.AddBuiltin("GETANSINULL");
			names.AddBuiltin("GETDATE");
			names.AddBuiltin("GETUTCDATE");
			names.AddBuiltin("HAS_PERMS_BY_NAME");
			names.AddBuiltin("HOST_ID");
			names.AddBuiltin("HOST_NAME");
			names.AddBuiltin("IDENT_CURRENT");
			names.AddBuiltin("IDENT_INCR");
			names.AddBuiltin("IDENT_SEED");
			names.AddBuiltin("IS_MEMBER");
			names.AddBuiltin("IS_OBJECTSIGNED");
			names.AddBuiltin("IS_ROLEMEMBER");
			names.AddBuiltin("IS_SRVROLEMEMBER");
			names.AddBuiltin("ISDATE");
			names.AddBuiltin("ISJSON");
			names.AddBuiltin("ISNULL");
			names.AddBuiltin("ISNUMERIC");
			names.AddBuiltin("JSON_ARRAY_ELEMENTS");
			names.AddBuiltin("JSON_ARRAY_LENGTH");
			names.AddBuiltin("JSON_QUERY");
			names.AddBuiltin("JSON_VALUE");
			names.AddBuiltin("key_guid");
			names.AddBuiltin("KEY_GUID");
			names.AddBuiltin("key_id");
			names.AddBuiltin("KEY_ID");
			names.AddBuiltin("KEY_NAME");
			names.AddBuiltin("LEN");
			names.AddBuiltin("MIN_ACTIVE_ROWVERSION");
			names.AddBuiltin("NCHAR");
			names.AddBuiltin("NEWID");
			names.AddBuiltin("NEWSEQUENTIALID");
			names.AddBuiltin("OBJECT_DEFINITION");
			names.AddBuiltin("OBJECT_ID");
			names.AddBuiltin("OBJECT_NAME");
			names.AddBuiltin("OBJECT_SCHEMA_NAME");
			names.AddBuiltin("OBJECTPROPERTY");
			names.AddBuiltin("OBJECTPROPERTYEX");
			names.AddBuiltin("ORIGINAL_DB_NAME");
			names.AddBuiltin("ORIGINAL_LOGIN");
			names.AddBuiltin("PARSENAME");
			names.AddBuiltin("PATINDEX");
			names.AddBuiltin("PERMISSIONS");
			names.AddBuiltin("PWDCOMPARE");
			names.AddBuiltin("PWDENCRYPT");
			names.AddBuiltin("PUBLISHINGSERVERNAME");
			names.AddBuiltin("QUOTENAME");
			names.AddBuiltin("RAND");
			names.AddBuiltin("REPLACE");
			names.AddBuiltin("replicate");
			names.AddBuiltin("REPLICATE");
			names.AddBuiltin("reverse");
			names.AddBuiltin("REVERSE");
			names.AddBuiltin("right");
			names.AddBuiltin("RIGHT");
			names.AddBuiltin("ROUND");
			names.AddBuiltin("ROWCOUNT_BIG");
			names.AddBuiltin("SCHEMA_ID");
			names.AddBuiltin("SCHEMA_NAME");
			names.AddBuiltin("SCOPE_IDENTITY");
			names.AddBuiltin("SERVERPROPERTY");
			names.AddBuiltin("SESSION_CONTEXT");
			names.AddBuiltin("SESSION_USER");
			names.AddBuiltin("SESSIONPROPERTY");
			names.AddBuiltin("SID_BINARY");
			names.AddBuiltin("SIGN");
			names.AddBuiltin("SIGNERUPPERTY");
			names.AddBuiltin("SOUNDEX");
			names.AddBuiltin("SOURCE_ID");
			names.AddBuiltin("SPACE");
			names.AddBuiltin("SP_VPAGES_DATA_WRITE");
			names.AddBuiltin("SQUARE");
			names.AddBuiltin("STATS_DATE");
			names.AddBuiltin("STDEVP");
			names.AddBuiltin("STR");
			names.AddBuiltin("STRING_AGG");
			names.AddBuiltin("STRING_ESCAPE");
			names.AddBuiltin("STRING_SPLIT");
			names.AddBuiltin("STUFF");
			names.AddBuiltin("SUBSTRING");
			names.AddBuiltin("SUM");
			names.AddBuiltin("SUSER_ID");
			names.AddBuiltin("SUSER_NAME");
			names.AddBuiltin("SUSER_SID");
			names.AddBuiltin("SUSER_SNAME");
			names.AddBuiltin("SUSSER_ID");
			names.AddBuiltin("SUSSER_NAME");
			names.AddBuiltin("SUSSER_SID");
			names.AddBuiltin("SUSSER_SNAME");
			names.AddBuiltin("SWITCHOFFSET");
			names.AddBuiltin("SYMKEYPROPERTY");
			names.AddBuiltin("SYSDATETIME");
			names.AddBuiltin("SYSDATETIMEOFFSET");
			names.AddBuiltin("SYSUTCDATETIME");
			names.AddBuiltin("T-SQL");
			names.AddBuiltin("TEXTPTR");
			names.AddBuiltin("TEXTVALID");
			names.AddBuiltin("TODATETIMEOFFSET");
			names.AddBuiltin("TRANSLATE");
			names.AddBuiltin("TRIGGER_NESTLEVEL");
			names.AddBuiltin("TYPE_ID");
			names.AddBuiltin("TYPE_NAME");
			names.AddBuiltin("TYPEPROPERTY");
			names.AddBuiltin("UNICODE");
			names.AddBuiltin("UPPER");
			names.AddBuiltin("SUSER_NAME");
			names.AddBuiltin("USER_ID");
			names.AddBuiltin("USER_NAME");
			names.AddBuiltin("STDEV");
			names.AddBuiltin("STR");
			names.AddBuiltin("STUFF");
			names.AddBuiltin("SUM");
			names.AddBuiltin("SWITCHOFFSET");
			names.AddBuiltin("TODATETIMEOFFSET");
			names.AddBuiltin("YEAR");
			names.AddBuiltin("CHARINDEX");
			names.AddBuiltin("CHECKSUM");
		}

		/// <summary>
		/// Returns a query to load fields.
		/// </summary>
		/// <param name="fieldName">Name of a field to load or empty string for all fields</param>
		/// <param name="objectExpression">Select statement in parentheses that retruns information about table or view</param>
		/// <returns>A query to load fields</returns>
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			// A null or empty field name selects all columns; with fieldName "" and
			// objectExpression "(SELECT ...)" the result is "SELECT * FROM (SELECT ...)
			// MOCK_SELECT", where MOCK_SELECT is the alias SQL Server requires for a derived
			// table.
			string field = (String.IsNullOrEmpty(fieldName)) ? "*" : fieldName;
			return "SELECT " + field + " FROM " + objectExpression + " MOCK_SELECT";
		}

		/// <summary>
		/// Returns whether this provider supports queries in another database on the same server
		/// </summary>
		/// <param name="metadataProvider">Metadata provider working with a query</param>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// The helper's answer wins unless it is Unknown, in which case the base decides.
			SyntaxSupportsConectedServer supportCS = LoadMetadataHelpers.IsConnectedServerIsMSSQL(metadataProvider);
			if (supportCS == SyntaxSupportsConectedServer.Unknown)
			{
				supportCS = base.IsSupportConectedServer(metadataProvider);
			}
			return supportCS;
		}

		public override bool IsFixedSizeType(string type)
		{
			// Comparisons ignore case, so "NVarChar" returns false; char, nchar, binary,
			// timestamp, varchar and nvarchar return false and every other name, such as "int",
			// returns true, as does null since it compares unequal to each name.
			if (String.Compare(type, "char", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			if (String.Compare(type, "nchar", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			if (String.Compare(type, "binary", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			if (String.Compare(type, "timestamp", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			if (String.Compare(type, "varchar", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			return String.Compare(type, "nvarchar", StringComparison.OrdinalIgnoreCase) != 0;
		}

		public override bool IsInnerKeywordInLinksMandatory()
		{
			return false;
		}

		public override bool GetUseObjectNamesAsDefaultAliasesForObjectsFromOtherServer()
		{
			return true;
		}

		public override bool GetObjectNameContainsServerPart(SQLQualifiedName objectName)
		{
			// More than three name parts means a server prefix: [srv].[db].[dbo].[t] has 4 parts
			// and returns true, while db.dbo.t has 3 and returns false; null returns false.
			return objectName != null && objectName.Count > 3;
		}

		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			// Both outputs start empty so every return path leaves them defined, including when a
			// limit clause exists without a count.
			limitOffset = "";
			limitCount = "";
			if (query == null)
				return false;
			var context = query.SQLContext;
			// Statement-level OFFSET/FETCH is checked first; if either clause is present the
			// method returns true even when neither has a count.
			if (query.ResultOffset != null
			    || query.FetchFirst != null)
			{
				if (query.ResultOffset != null
				    && query.ResultOffset.Count != null)
					limitOffset = query.ResultOffset.Count.GetSQL(context.SQLBuilderExpressionForServer);
				if (query.FetchFirst != null
				    && query.FetchFirst.Count != null)
					limitCount = query.FetchFirst.Count.GetSQL(context.SQLBuilderExpressionForServer);
				return true;
			}
			// Subquery-level limits are examined only when the statement has exactly one part and
			// it is a plain select; a union of several parts returns false here.
			if (query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
			{
				var firstSubQE = (SQLSubQuerySelectExpression) query[0];
				if (firstSubQE.ResultOffset != null
				    || firstSubQE.FetchFirst != null)
				{
					if (firstSubQE.ResultOffset != null
						&& firstSubQE.ResultOffset.Count != null)
						limitOffset = firstSubQE.ResultOffset.Count.GetSQL(context.SQLBuilderExpressionForServer);
					if (firstSubQE.FetchFirst != null
					    && firstSubQE.FetchFirst.Count != null)
						limitCount = firstSubQE.FetchFirst.Count.GetSQL(context.SQLBuilderExpressionForServer);
					return true;
				}
				// This cast relies on the extender registered in the constructor; a different
				// extender type would make it throw InvalidCastException.
				var ext = (MSSQLSubQuerySelectExpressionExtender) firstSubQE.Extender;
				if (ext.Top != null)
				{
					// Only a SQLSubQueryTopRows form yields a count; any other TOP form still
					// returns true with limitCount left empty.
					if (ext.Top is SQLSubQueryTopRows)
					{
						var topRows = (SQLSubQueryTopRows) ext.Top;
						if (topRows.Count != null)
							limitCount = topRows.Count.GetSQL(context.SQLBuilderExpressionForServer);
					}
					return true;
				}
			}
			return false;
		}

		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			// Unlike GetQueryLimits, a null query is rejected with an exception rather than a
			// false result.
			if (query == null)
				throw new ArgumentNullException("query");

			var ctx = query.SQLContext;
			// All rewriting happens on a clone, so the caller's statement is left untouched and
			// the returned statement may be a new wrapper around it.
			var queryCopy = query.Clone(ctx);
			query = queryCopy;

			query.RestoreColumnPrefixRecursive(true);
			// A union of several parts, or a first part that is not a plain select, is wrapped in
			// an outer select after its columns are expanded, so the limits can be placed on a
			// single select.
			if (query.Count > 1 || !(query[0] is SQLSubQuerySelectExpression))
			{
				var unionSubQ = query.FirstUnionSubQuery();
				ExpandQueryColumns(unionSubQ);

				query = WrapQuery(query);
			}
			// After any wrapping, the first part is expected to be a plain select with the MSSQL
			// extender.
			var firstSubExpr = (SQLSubQuerySelectExpression) query[0];
			var firstSubQE = (MSSQLSubQuerySelectExpressionExtender) firstSubExpr.Extender;
			// Existing TOP, OFFSET and FETCH are freed first so the new limits replace them
			// instead of being combined with them.
			Helpers.Free(ref firstSubQE.Top);
			Helpers.Free(ref firstSubExpr.ResultOffset);
			Helpers.Free(ref firstSubExpr.FetchFirst);
			// Without an offset only TOP is used: limitCount "5" yields TOP 5; a count that fails
			// to parse, or both strings empty, leaves the query with no limit at all.
			if (String.IsNullOrEmpty(limitOffset))
			{
				if (!String.IsNullOrEmpty(limitCount))
				{
					var count = ctx.ParseExpression(limitCount);
					if (count != null)
					{
						var newTop = new SQLSubQueryTopRows(ctx);
						newTop.Count = count;
						firstSubQE.Top = newTop;
					}
				}
			}
			else
			{
				// MSSQL2005 and MSSQL2008 emulate an offset with ROW_NUMBER; for offset "10" and
				// count "5" the inner select gains ROW_NUMBER() OVER(ORDER BY ...) ROW_NUMBER and
				// the outer select filters ROW_NUMBER > 10 AND ROW_NUMBER <= 10 + 5, returning
				// rows 11 to 15.
				if (ServerVersion == MSSQLServerVersion.MSSQL2005
				    || ServerVersion == MSSQLServerVersion.MSSQL2008)
				{
					// Prefixes are restored and the tree fixed up before expanding columns, so the
					// select list is explicit before the helper column is appended.
					query.RestoreColumnPrefixRecursive(true);
					query.PrepareAndFixupRecursive(true);
					ExpandQueryColumns(query.FirstUnionSubQuery());

					// ROW_NUMBER requires an ORDER BY inside OVER, so (SELECT NULL) stands in when
					// the statement has none, giving an arbitrary but valid numbering.
					var orderBy = query.OrderBy != null
						? query.OrderBy.GetSQL(ctx.SQLBuilderExpression)
						: "(SELECT NULL)";
					var orderByExpr = ctx.ParseSelectItem("ROW_NUMBER() OVER(ORDER BY " + orderBy + ") ROW_NUMBER");
					query.FirstUnionSubQuery().SelectItems.Add(orderByExpr);
					// Wrapping lets the outer WHERE refer to the ROW_NUMBER alias, which cannot be
					// filtered in the select that defines it.
					query = WrapQuery(query);

					firstSubExpr = query.FirstUnionSubQuery();

					var whereCondition = new SQLExpressionAnd(ctx);

					if (!string.IsNullOrEmpty(limitOffset))
					{
						whereCondition.Add(ctx.ParseLogicalExpression("ROW_NUMBER > " + limitOffset + ""));
					}
					if (!String.IsNullOrEmpty(limitCount))
					{
						var boundaryCondition =
							String.Format("ROW_NUMBER <= " + (!String.IsNullOrEmpty(limitOffset) ? "{0} + " : "") + "{1}", limitOffset, limitCount);
						var expr = ctx.ParseLogicalExpression(boundaryCondition);
						whereCondition.Add(expr);
					}
					// This replaces whatever condition the outer select had.
					firstSubExpr.Where = whereCondition;

					// The fix-up and expansion give the outer select an explicit column list that
					// ends with the ROW_NUMBER helper column, so deleting the last item hides it;
					// a list with a single column is left unchanged.
					query.RestoreColumnPrefixRecursive(true);
					query.PrepareAndFixupRecursive(true);
					ExpandQueryColumns(query.FirstUnionSubQuery());

					var firstSubQuery = query.FirstUnionSubQuery();
					if (firstSubQuery.SelectItems.Count > 1)
						firstSubQuery.SelectItems.Delete(firstSubQuery.SelectItems.Count - 1);
				}
				else
				{
					// All other versions use OFFSET ... FETCH; an offset that fails to parse adds
					// no OFFSET clause.
					var offsetCount = ctx.ParseExpression(limitOffset);
					if (offsetCount != null)
					{
						var resultOffset = new SQLResultOffsetClause(ctx);
						resultOffset.Count = offsetCount;
						query.ResultOffset = resultOffset;
					}

					if (!string.IsNullOrEmpty(limitCount))
					{
						var count = ctx.ParseExpression(limitCount);
						if (count != null)
						{
							var fetchFirst = new SQLFetchFirstClause(ctx);
							fetchFirst.Count = count;
							query.FetchFirst = fetchFirst;
						}
					}

					var firstUnion = query.FirstUnionSubQuery();
					// SQL Server accepts OFFSET/FETCH only after ORDER BY, so ORDER BY (SELECT
					// NULL) is added when neither the statement nor its first part has one.
					if (query.OrderBy == null && firstUnion.OrderBy == null)
					{
						var orderByClause = new SQLOrderByClause(ctx);
						var orderByItem = new SQLOrderByItem(ctx);
						orderByItem.Expression = ctx.ParseExpression("(SELECT NULL)");
						orderByClause.Add(orderByItem);
						query.OrderBy = orderByClause;
					}
				}
			}
			// Final fix-up after every branch so the returned tree is consistent.
			query.PrepareAndFixupRecursive(true);

			return query;
		}

		protected override void SetDetectServerVersion(bool detectServerVersion)
		{
			base.SetDetectServerVersion(detectServerVersion);

			// With detection on the version becomes Auto; with detection off an Auto version
			// becomes MSSQL2014, and a concrete version is kept as is.
			if (DetectServerVersion)
				ServerVersion = MSSQLServerVersion.Auto;
			else if (serverVersion == MSSQLServerVersion.Auto)
				ServerVersion = MSSQLServerVersion.MSSQL2014;
		}

		public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			base.DoDetectServerVersion(metadataProvider);

			// Detection runs only when the metadata provider can execute SQL; otherwise the
			// current version stays.
			if (metadataProvider.CanExecSQL)
			{
				int serverVersion = LoadMetadataHelpers.CalcServerVersionMSSQL(metadataProvider);
				// The local variable shadows the field, and each assignment goes through the
				// property so notifications fire; 12 maps to MSSQL2014 down to 7 to MSSQL7, and
				// any other number, such as 13 or 6, becomes MSSQL2014.
				switch (serverVersion)
				{
					case 12:
						ServerVersion = MSSQLServerVersion.MSSQL2014;
						break;
					case 11:
						ServerVersion = MSSQLServerVersion.MSSQL2012;
						break;
					case 10:
						ServerVersion = MSSQLServerVersion.MSSQL2008;
						break;
					case 9:
						ServerVersion = MSSQLServerVersion.MSSQL2005;
						break;
					case 8:
						ServerVersion = MSSQLServerVersion.MSSQL2000;
						break;
					case 7:
						ServerVersion = MSSQLServerVersion.MSSQL7;
						break;
					default:
						ServerVersion = MSSQLServerVersion.MSSQL2014;
						break;
				}
			}
		}

		public override bool LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
		{
			// The || short-circuits, so the base loader runs only when the MSSQL helper returns
			// false.
			return LoadMetadataHelpers.LoadServersMsSql(servers, loadingOptions, ServerProps) || base.LoadServers(servers, loadingOptions);
		}

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadDatabasesMSSQL(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
		{
			// Parameters use the SQL99 helper rather than an MSSQL-specific one, with the same
			// base fallback.
			return LoadMetadataHelpers.LoadParamsSQL99(@params, loadingOptions, ServerProps) || base.LoadParams(@params, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			// Batch loading reads fields through the cached loader; otherwise fields are loaded
			// with a query per request.
			bool res = UseBatchMetadataLoading 
				? LoadMetadataHelpers.LoadFieldsMsSqlCache(fields, loadingOptions, ServerProps) 
				: LoadMetadataHelpers.LoadFieldsMsSqlQuery(fields, loadingOptions, ServerProps);
			if (!res)
				return base.LoadFields(fields, loadingOptions);
			return true;
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			MSSQLServerVersion srvVersion = ServerVersion;
			const MSSQLServerVersion srvVersionBorder = MSSQLServerVersion.MSSQL2005;
			// Versions before MSSQL2005 always use the 2000 query and ignore the batch flag; from
			// MSSQL2005 the batch flag picks between the cached and per-query loaders.
			bool res = srvVersion < srvVersionBorder
								 ? LoadMetadataHelpers.LoadForeignKeysMsSql2000Query(foreignKeys, loadingOptions, ServerProps)
								 : (UseBatchMetadataLoading
								 ? LoadMetadataHelpers.LoadForeignKeysMsSql2005Cache(foreignKeys, loadingOptions, ServerProps)
								 : LoadMetadataHelpers.LoadForeignKeysMsSql2005Query(foreignKeys, loadingOptions, ServerProps));
			if (!res)
				return base.LoadForeignKeys(foreignKeys, loadingOptions);
			return true;
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsMSSQL(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadSchemasMSSQL(schemas, loadingOptions, ServerProps) || base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool IsSupportServers()
		{
			return true;
		}

		public override bool LoadAggregates(MetadataList aggregates, MetadataLoadingOptions loadingOptions)
		{
			MSSQLServerVersion srvVersion = ServerVersion;
			const MSSQLServerVersion srvVersionBorder = MSSQLServerVersion.MSSQL2005;
			// MSSQL aggregates are loaded only from MSSQL2005 upward; older versions, or a failed
			// helper call, use the base loader.
			if (srvVersion >= srvVersionBorder)
			{
				if (LoadMetadataHelpers.LoadAggregatesMSSQL(aggregates, loadingOptions, ServerProps))
					return true;
			}
			return base.LoadAggregates(aggregates, loadingOptions);
		}

		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			// No base fallback here: the helper's result is returned directly.
			return LoadMetadataHelpers.LoadReferencingObjectNamesMsSql(list, forObject, loadingOptions, ServerProps);
		}

		private string GetDateConverter(SQLExpressionItem exp, string intConstToSkip)
		{
			// Both loops run at most once because each ends with break; they serve as blocks that
			// can be left early.
			while (exp != null)
			{
				// Brackets are removed before the type test, so ((CONVERT(...))) is recognised
				// too.
				var convertExp = Helpers.ExpressionRemoveBrackets(exp) as SQLExpressionConvert;
				while (convertExp != null)
				{
					if (convertExp.LExpression != null && convertExp.CastToType != null)
					{
						var simpleType = convertExp.CastToType as SQLTypeStandard;
						// The cast-to type must be a single token whose text equals
						// intConstToSkip, ignoring case, either as a bare token or as a one-part
						// qualified name.
						if (simpleType != null && simpleType.Tokens != null && simpleType.Tokens.Count == 1)
						{
							var tokenType = simpleType.Tokens[0] as AstToken;
							var nameType = simpleType.Tokens[0] as SQLQualifiedName;
							if ((tokenType != null && String.Compare(tokenType.Token, intConstToSkip, StringComparison.OrdinalIgnoreCase) == 0)
								|| (nameType != null && nameType.Count == 1 && String.Compare(nameType[0].Token, intConstToSkip, StringComparison.OrdinalIgnoreCase) == 0))
							{
								// The converted argument must be exactly one string constant; its
								// unquoted text is returned, and any other shape yields null so
								// the caller falls back to the base.
								var convertedParam = Helpers.ExpressionRemoveBrackets(convertExp.LExpression) as SQLExpressionConstant;
								if (convertedParam != null && convertedParam.Count == 1)
								{
									var asString = convertedParam[0] as AstTokenString;
									if (asString != null)
										return Helpers.SQLUnquoteString(asString.Token);
								}
							}
						}
					}
					break;
				}
				break;
			}
			return null;
		}

		public override string GetDateString(DateTime date)
		{
			// Emits CONVERT with style 120 and a yyyy-MM-dd literal; the time of day is dropped.
			return "CONVERT(datetime, '" + date.ToString("yyyy-MM-dd") + "', 120)";
		}

		public override string GetDate(SQLExpressionItem parsedExpression)
		{
			// Recognises the style-120 CONVERT produced by GetDateString; anything else goes to
			// the base.
			return GetDateConverter(parsedExpression, "120") ?? base.GetDate(parsedExpression);
		}

		public override string GetTimeString(DateTime time)
		{
			// Emits CONVERT with style 108 and an HH:mm:ss literal; the date part is dropped.
			return "CONVERT(datetime, '" + time.ToString("HH:mm:ss") + "', 108)";
		}

		public override string GetTime(SQLExpressionItem parsedExpression)
		{
			return GetDateConverter(parsedExpression, "108") ?? base.GetTime(parsedExpression);
		}

		public override string GetDateTimeString(DateTime dateTime)
		{
			// A value at exactly midnight is written as the date alone; any other value uses the
			// ISO form with milliseconds, matching style 126.
			string s = dateTime.ToString(dateTime.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss.fff");
			return string.Format("convert(datetime, '{0}', 126)", s);
		}

		public override string GetDateTime(SQLExpressionItem parsedExpression)
		{
			// Looks for the style-120 constant, the same one GetDate looks for; anything else goes
			// to the base.
			return GetDateConverter(parsedExpression, "120") ?? base.GetDateTime(parsedExpression);
		}
	}
}
