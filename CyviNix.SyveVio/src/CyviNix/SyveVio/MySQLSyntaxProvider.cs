/*
 * Describes the MySQL dialect to the query-building framework. The constructor makes identifiers
 * case-insensitive and registers MySQL extenders for subqueries, GROUP BY lists and string tokens,
 * which later code casts back to read LIMIT and INTO data. ServerVersionInt is the shared state:
 * it can be set directly, through the ServerVersion string, or by DoDetectServerVersion, and the
 * feature checks, the parser setup and LoadFields all read it. Metadata loading goes to
 * LoadMetadataHelpers first and falls back to the base class in most loaders. The date and time
 * members turn DateTime values into literals and read DATE('...') calls back into text.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace CyviNix.SyveVio
{
	[ToolboxBitmap(typeof(MySQLSyntaxProvider), "Syntax.MySQLSyntaxProvider.bmp"), ToolboxItem(true)]
	public class MySQLSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Sets case-insensitive identifiers and binds each parsed node type to its MySQL extender;
		/// GetQueryLimits, TransformQueryLimits and IsUnionSubQueryWithInto read these extenders
		/// later.
		/// </summary>
		public MySQLSyntaxProvider() : base()
		{
			IdentCaseSens = IdentCaseSensitivity.Insensitive;
			
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(MySQLSubQuerySelectExpressionExtender));
			RegisterExtender(typeof(SQLGroupByList), typeof(MySQLGroupByListExtender));  
			RegisterExtender(typeof(AstTokenString), typeof(MySQLastTokenStringExtender));
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the extenders are registered before
		/// the component is added to the container.
		/// </summary>
		public MySQLSyntaxProvider(IContainer container) : this() { container.Add(this); }

		/// <summary>
		/// The base clone is cast back to this type, and the MySQL settings are copied onto it so
		/// the copy reports the same version-gated features.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			var result = (MySQLSyntaxProvider) base.Clone();
			result.IdentCaseSens = IdentCaseSens;
			result.ServerVersionInt = ServerVersionInt;
			result.AnsiQuotes = AnsiQuotes;
			return result;
		}

		protected override Type GetScannerClass()
		{
			if (!AnsiQuotes)
				return typeof(SqlScanner3);
			else
				return typeof(SqlScanner3);
		}

		protected override Type GetParserClass()
		{
			return typeof(QueryParser);
		}
		
		/// <summary>
		/// Passes the packed server version to the parser after the base setup, so the parser can
		/// gate grammar on the same number as the IsSupport checks.
		/// </summary>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);
			parser.ServerVersion = ServerVersionInt;
		}

		public override string GetSyntaxProviderDescription()
		{
			return "MySQL";
		}

		/// <summary>
		/// Packed version number: major times 10000, plus minor times 100, plus patch, as
		/// IntToStringMySQL decodes it; 80012 is 8.0.12, matching the ServerVersion default.
		/// </summary>
		private int mServerVersionInt = 80012;
		[Browsable(false)]
		public int ServerVersionInt
		{
			get { return mServerVersionInt; }
			// Notifies listeners only when the value actually changes, so assigning the same
			// version again raises nothing.
			set
			{
				if (mServerVersionInt != value)
				{
					mServerVersionInt = value;
					SendNotifications();
				}
			}
		}

		/// <summary>
		/// A string view over ServerVersionInt; setting it parses the text and goes through the
		/// ServerVersionInt setter, so notifications fire there.
		/// </summary>
		[DefaultValue("8.0.12")]
		public string ServerVersion
		{
			get { return GetServerVersionString(); }
			set { SetServerVersionString(value); }
		}

		private bool mAnsiQuotes;
		[DefaultValue(false)]
		public bool AnsiQuotes
		{
			get { return mAnsiQuotes; }
			set { mAnsiQuotes = value; }
		}

		[DefaultValue(IdentCaseSensitivity.Insensitive)]
		public override IdentCaseSensitivity IdentCaseSens
		{
			get { return GetIdentCaseSens(); }
			set { SetIdentCaseSens(value); }
		}

		[Browsable(true), DefaultValue(false), EditorBrowsable(EditorBrowsableState.Always)]
		public override bool DenyIntoClause
		{
			get { return base.DenyIntoClause; }
			set { base.DenyIntoClause = value; }
		}
				
		private string GetServerVersionString()
		{
			return IntToStringMySQL(ServerVersionInt);
		}

		private void SetServerVersionString(string version)
		{
			// The parsed integer goes through the property setter rather than the field, so a real
			// change still raises notifications.
			ServerVersionInt = LoadMetadataHelpers.ParseServerVersionMySQL(version);
		}

		/// <summary>
		/// Each list-filling method clears the target first, so calling it again replaces the names
		/// instead of appending duplicates.
		/// </summary>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}

		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("AVG", false);
			names.AddIdentifier("BIT_AND", false);
			names.AddIdentifier("BIT_OR", false);
			names.AddIdentifier("BIT_XOR", false);
			names.AddIdentifier("GROUP_CONCAT", false);
			names.AddIdentifier("MAX", false);
			names.AddIdentifier("MIN", false);
			names.AddIdentifier("STD", false);
			names.AddIdentifier("SUM", false);
			names.AddIdentifier("VARIANCE", false);
		}
        
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("DENSE_RANK", false);         
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("RANK", false);
			names.AddIdentifier("LEAD", false);                  
			names.AddIdentifier("LAG", false);       
			names.AddIdentifier("ROW_NUMBER", false); 
		}

		/// <summary>
		/// Includes MySQL's null-safe equality operator &lt;=&gt; besides the usual comparisons.
		/// </summary>
		public override void GetComparisonOperators(IList<String> sl)
		{
			sl.Clear();
			sl.Add("=");
			sl.Add("<");
			sl.Add("<=");
			sl.Add(">");
			sl.Add(">=");
			sl.Add("!=");
			sl.Add("<>");
			sl.Add("<=>");
		}

		public override string GetQuoteBegin()
		{
			return "\"";
		}

		public override string GetQuoteEnd()
		{
			return "\"";
		}

		public override bool IsUniversalExpressions()
		{
			return true;
		}

		/// <summary>
		/// Version gates compare against the packed integer, for example 50010 is 5.0.10 and 80000
		/// is 8.0.0. Derived tables use a strict greater-than while subquery derived tables use
		/// greater-or-equal.
		/// </summary>
		public override bool IsSupportViews()
		{
			return ServerVersionInt >= 50010;
		}

		public override bool IsSupportUnions()
		{
			return ServerVersionInt >= 40000;
		}

		public override bool IsSupportBracketsInUnions()
		{
			return false;
		}

		public override bool IsSupportDerivedTables()
		{
			return ServerVersionInt > 40100;
		}
		public override bool IsSupportCTE()
		{
			return ServerVersionInt >= 80000;
		}
		public override bool IsSupportSubQueryUnions()
		{
			return ServerVersionInt >= 40000;
		}
		public override bool IsSupportSubQueryBracketsInUnions()
		{
			return false;
		}
		public override bool IsSupportSubQueryDerivedTables()
		{
			return ServerVersionInt >= 40100;
		}

		public override bool IsSupportSubQueryCTE()
		{
			return ServerVersionInt >= 80000;
		}

		
		public override bool IsSupportSchemas()
		{
			return false;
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
		/// A query counts as having INTO if the base check finds one, or if its first union
		/// subquery carries an INTO FILE target in the MySQL extender.
		/// </summary>
		public override bool IsQueryWithIntoClause(SQLSelectStatement query)
		{
			if (query == null)
				return false;
			if (base.IsQueryWithIntoClause(query))
				return true;
			return IsUnionSubQueryWithInto(query.FirstUnionSubQuery());
		}

		/// <summary>
		/// Returns false for null and for subqueries whose extender is not the MySQL one, so only
		/// extenders registered by this provider can report an INTO FILE.
		/// </summary>
		public bool IsUnionSubQueryWithInto(SQLSubQuerySelectExpression unionSubQuery)
		{
			if (unionSubQuery == null)
				return false;
			if (unionSubQuery.Extender is MySQLSubQuerySelectExpressionExtender)
			{
				MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender) unionSubQuery.Extender;
				return extender.IntoFile != null;
			}
			else
				return false;
		}

		/// <summary>
		/// Links and data sources get the common property forms; union subqueries get the
		/// MySQL-specific query form; anything else goes to the base.
		/// </summary>
		public override Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link)
				return ControlFactory.GetLinkPropertiesFormType();
			else if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();
			else if (forObj is UnionSubQuery)
				return ControlFactory.GetQueryPropertiesMySQLFormType();
			else
				return base.GetEditPropsFormClass(forObj);
		}

		private bool mTryToSelectLinksViaDriver;
		[DefaultValue(false)]
		public new bool TryToSelectLinksViaDriver
		{
			get { return mTryToSelectLinksViaDriver; }
			set { mTryToSelectLinksViaDriver = value; }
		}

		/// <summary>
		/// Does not clear the list: the base names are added first and the MySQL functions are
		/// appended after them.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);
			names.AddBuiltin("ABS");
			names.AddBuiltin("ACOS");
			names.AddBuiltin("ADDDATE");
			names.AddBuiltin("ADDTIME");
			names.AddBuiltin("AES_DECRYPT");
			names.AddBuiltin("AES_ENCRYPT");
			names.AddBuiltin("ASCII");
			names.AddBuiltin("ASIN");
			names.AddBuiltin("ATAN2");
			names.AddBuiltin("ATAN");
			names.AddBuiltin("BIN");
			names.AddBuiltin("BIT_COUNT");
			names.AddBuiltin("BIT_LENGTH");
			names.AddBuiltin("CAST");
			names.AddBuiltin("CEILING");
			names.AddBuiltin("CHAR_LENGTH");
			names.AddBuiltin("CHAR");
			names.AddBuiltin("CHARSET");
			names.AddBuiltin("COALESCE");
			names.AddBuiltin("COLLATION");
			names.AddBuiltin("COMPRESS");
			names.AddBuiltin("CONCAT_WS");
			names.AddBuiltin("CONCAT");
			names.AddBuiltin("CONNECTION_ID");
			names.AddBuiltin("CONV");
			names.AddBuiltin("CONVERT");
			names.AddBuiltin("COS");
			names.AddBuiltin("COT");
			names.AddBuiltin("CRC32");
			names.AddBuiltin("CURDATE");
			names.AddBuiltin("CURRENT_DATE");
			names.AddBuiltin("CURRENT_TIME");
			names.AddBuiltin("CURRENT_TIMESTAMP");
			names.AddBuiltin("CURRENT_USER");
			names.AddBuiltin("CURTIME");
			names.AddBuiltin("DATABASE");
			names.AddBuiltin("DATE_ADD");
			names.AddBuiltin("DATE_FORMAT");
			names.AddBuiltin("DATE_SUB");
			names.AddBuiltin("DATE");
			names.AddBuiltin("DATEDIFF");
			names.AddBuiltin("DAY");
			names.AddBuiltin("DAYNAME");
			names.AddBuiltin("DAYOFMONTH");
			names.AddBuiltin("DAYOFWEEK");
			names.AddBuiltin("DAYOFYEAR");
			names.AddBuiltin("DECODE");
			names.AddBuiltin("DEGREES");
			names.AddBuiltin("DES_DECRYPT");
			names.AddBuiltin("DES_ENCRYPT");
			names.AddBuiltin("ELT");
			names.AddBuiltin("ENCODE");
			names.AddBuiltin("ENCRYPT");
			names.AddBuiltin("EXP");
			names.AddBuiltin("EXTRACT");
			names.AddBuiltin("FIELD");
			names.AddBuiltin("FIND_IN_SET");
			names.AddBuiltin("FLOOR");
			names.AddBuiltin("FORMAT");
			names.AddBuiltin("FOUND_ROWS");
			names.AddBuiltin("FROM_DAYS");
			names.AddBuiltin("FROM_UNIXTIME");
			names.AddBuiltin("GET_LOCK");
			names.AddBuiltin("GREATEST");
			names.AddBuiltin("HEX");
			names.AddBuiltin("HOUR");
			names.AddBuiltin("IF");
			names.AddBuiltin("IFNULL");
			names.AddBuiltin("INET_ATON");
			names.AddBuiltin("INET_NTOA");
			names.AddBuiltin("INSERT");
			names.AddBuiltin("INSTR");
			names.AddBuiltin("IS_FREE_LOCK");
			names.AddBuiltin("IS_USED_LOCK");
			names.AddBuiltin("ISNULL");
			names.AddBuiltin("LCASE");
			names.AddBuiltin("LEAST");
			names.AddBuiltin("LEFT");
			names.AddBuiltin("LENGTH");
			names.AddBuiltin("LN");
			names.AddBuiltin("LOCATE");
			names.AddBuiltin("LOG");
			names.AddBuiltin("LOG10");
			names.AddBuiltin("LOG2");
			names.AddBuiltin("LOWER");
			names.AddBuiltin("LPAD");
			names.AddBuiltin("LTRIM");
			names.AddBuiltin("MAKEDATE");
			names.AddBuiltin("MAKETIME");
			names.AddBuiltin("MD5");
			names.AddBuiltin("MICROSECOND");
			names.AddBuiltin("MID");
			names.AddBuiltin("MINUTE");
			names.AddBuiltin("MOD");
			names.AddBuiltin("MONTH");
			names.AddBuiltin("MONTHNAME");
			names.AddBuiltin("NOW");
			names.AddBuiltin("NULLIF");
			names.AddBuiltin("OCT");
			names.AddBuiltin("ORD");
			names.AddBuiltin("PERIOD_ADD");
			names.AddBuiltin("PERIOD_DIFF");
			names.AddBuiltin("PI");
			names.AddBuiltin("POSITION");
			names.AddBuiltin("POW");
			names.AddBuiltin("POWER");
			names.AddBuiltin("QUARTER");
			names.AddBuiltin("QUOTE");
			names.AddBuiltin("RADIANS");
			names.AddBuiltin("RAND");
			names.AddBuiltin("RELEASE_LOCK");
			names.AddBuiltin("REPEAT");
			names.AddBuiltin("REPLACE");
			names.AddBuiltin("REVERSE");
			names.AddBuiltin("RIGHT");
			names.AddBuiltin("ROW_COUNT");
			names.AddBuiltin("RPAD");
			names.AddBuiltin("RTRIM");
			names.AddBuiltin("SEC_TO_TIME");
			names.AddBuiltin("SECOND");
			names.AddBuiltin("SESSION_USER");
			names.AddBuiltin("SHA1");
			names.AddBuiltin("SHA");
			names.AddBuiltin("SIGN");
			names.AddBuiltin("SIN");
			names.AddBuiltin("SOUNDEX");
			names.AddBuiltin("SPACE");
			names.AddBuiltin("SQRT");
			names.AddBuiltin("STR_TO_DATE");
			names.AddBuiltin("STRCMP");
			names.AddBuiltin("SUBSTRING_INDEX");
			names.AddBuiltin("SUBSTRING");
			names.AddBuiltin("TAN");
			names.AddBuiltin("TIME_FORMAT");
			names.AddBuiltin("TIME_TO_SEC");
			names.AddBuiltin("TIME");
			names.AddBuiltin("TIMEDIFF");
			names.AddBuiltin("TIMESTAMPADD");
			names.AddBuiltin("TIMESTAMPDIFF");
			names.AddBuiltin("TO_DAYS");
			names.AddBuiltin("TIMESTAMP");
			names.AddBuiltin("TRIM");
			names.AddBuiltin("TRUNCATE");
			names.AddBuiltin("UCASE");
			names.AddBuiltin("UNCOMPRESS");
			names.AddBuiltin("UNCOMPRESSED_LENGTH");
			names.AddBuiltin("UNHEX");
			names.AddBuiltin("UNIX_TIMESTAMP");
			names.AddBuiltin("UPPER");
			names.AddBuiltin("USER");
			names.AddBuiltin("UTC_DATE");
			names.AddBuiltin("UTC_TIME");
			names.AddBuiltin("UTC_TIMESTAMP");
			names.AddBuiltin("UUID");
			names.AddBuiltin("VERSION");
			names.AddBuiltin("WEEK");
			names.AddBuiltin("WEEKDAY");
			names.AddBuiltin("WEEKOFYEAR");
			names.AddBuiltin("YEAR");
			names.AddBuiltin("YEARWEEK");
		}

		/// <summary>
		/// A null or empty field name becomes "*". LIMIT 0 returns no rows, so the query only
		/// exposes the result columns.
		/// </summary>
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			string s = fieldName;
			if (string.IsNullOrEmpty(fieldName))
				s = "*";
			return "SELECT " + s + " FROM " + objectExpression + " LIMIT 0";
		}

		/// <summary>
		/// The loop body runs at most once. It pads a single nonzero digit with a zero, so 5
		/// becomes "05", while 0 stays "0" and 12 stays "12".
		/// </summary>
		private string IntToTwoDigitStringMySQL(int value)
		{
			var result = value.ToString();
			while (value != 0)
			{
				if (result.Length == 1)
					result = "0" + result;
				value = 0;
			}
			return result;
		}

		/// <summary>
		/// Turns the packed version back into text. For 80012: minor is 12 / 100 = 0, giving "8.0",
		/// and the patch 12 gives "8.0.12". For 51000: minor 10 is a multiple of ten, so it is
		/// written as 1, giving "5.1", and a zero patch stops there.
		/// </summary>
		private string IntToStringMySQL(int value)
		{
			var minor = value % 10000 / 100;
			var result = (value / 10000).ToString();
			if (minor > 9 && (minor % 10) == 0)
				result = result + "." + (value % 10000 / 1000).ToString();
			else
				result = result + "." + IntToTwoDigitStringMySQL(minor);
			// A zero patch is left out completely rather than written as ".00".
			if ((value % 100) == 0)
				return result;
			// A two-digit patch ending in zero is shortened the same way as the minor part, so
			// 50010 yields "5.0.1".
			if ((value % 100) > 9 && (value % 100) % 10 == 0)
				result = result + "." + (value % 100 / 10).ToString();
			else
				result = result + "." + IntToTwoDigitStringMySQL(value % 100);
			return result;
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// The helper decides first; only an Unknown answer defers to the base implementation.
			var result = LoadMetadataHelpers.IsConnectedServerIsMySQL(metadataProvider);
			if (result == SyntaxSupportsConectedServer.Unknown)
				result = base.IsSupportConectedServer(metadataProvider);
			return result;
		}

		/// <summary>
		/// Case-insensitive check: the four listed type names report false and every other name
		/// reports true.
		/// </summary>
		public override bool IsFixedSizeType(string type)
		{
			if (string.Compare(type, "BIT", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			if (string.Compare(type, "INTERVAL YEAR TO MONTH", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			if (string.Compare(type, "INTERVAL DAY TO SECOND", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			return string.Compare(type, "BINARY LARGE OBJECT BASED ON TEXT", StringComparison.OrdinalIgnoreCase) != 0;
		}

		public override bool IsInnerKeywordInLinksMandatory()
		{
			return false;
		}          
		
		/// <summary>
		/// Succeeds only for a statement holding exactly one select expression; without a LIMIT
		/// both outputs stay empty and the result is still true. The extender cast relies on the
		/// registration made in the constructor.
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount) 
		{
			limitOffset = "";
			limitCount = "";

			if (query != null && query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
			{
				MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender) query[0].Extender;
				if (extender.Limit != null)
				{
					limitCount = Convert.ToString(extender.Limit.Limit);
					// The offset is filled only when the limit node is the offset-bearing subtype;
					// a plain limit leaves limitOffset empty.
					if (extender.Limit is SQLOffsetLimit)
						limitOffset = Convert.ToString(((SQLOffsetLimit) extender.Limit).Offset);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns null unless the statement is a single select expression. It works on a clone
		/// with column prefixes restored, so the caller's query is not changed.
		/// </summary>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement result = null;
			if (query != null && query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
			{
				result = query.Clone(query.SQLContext);
				result.RestoreColumnPrefixRecursive(true);
				MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender) result[0].Extender;
				// Drops any existing limit first, so an empty limitCount produces a query with no
				// LIMIT at all, and an offset given without a count is ignored.
				Helpers.Free<SQLLimit>(ref extender.Limit);
				if (!string.IsNullOrEmpty(limitCount))
				{
					if (!string.IsNullOrEmpty(limitOffset))
					{
						extender.Limit = new SQLLimitOffset(result.SQLContext);
						// Convert.ToInt32 throws FormatException if the strings are not integers,
						// before the fixup step runs.
						extender.Limit.Limit = Convert.ToInt32(limitCount);
						((SQLLimitOffset) extender.Limit).Offset = Convert.ToInt32(limitOffset);
					}
					else
					{
						extender.Limit = new SQLLimit(result.SQLContext);
						extender.Limit.Limit = Convert.ToInt32(limitCount);
					}
				}
				var postList = new ArrayList();
				var returnList = new ArrayList();
				try
				{
					// Re-runs preparation and fixup on the rewritten clone. The temporary lists
					// are cleared in finally, even if fixup throws.
					result.PrepareAndFixupRecursive(returnList, postList, true);
				}
				finally
				{
					postList.Clear();
					returnList.Clear();
				}
			}
			return result;
		}

    	public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
        {
            // The base detection runs first; the MySQL helper then sets the packed version through
            // the setter, so feature checks and listeners see the detected value.
            base.DoDetectServerVersion(metadataProvider);
            ServerVersionInt = LoadMetadataHelpers.CalcServerVersionMySQL(metadataProvider);
        }
        
        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            // The || short-circuits, so the base loader runs only when the MySQL helper returns
            // false; the foreign-key and database loaders below work the same way.
            return LoadMetadataHelpers.LoadObjectsMySQL(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            // Servers older than 5.0.0 use the legacy field loader with a base fallback; newer
            // servers use the version 5 loader, whose result is returned as is, with no fallback.
            if (ServerVersionInt < 50000)
            {
                if (!LoadMetadataHelpers.LoadFieldsMySQL(fields, loadingOptions, ServerProps))
                    return base.LoadFields(fields, loadingOptions);
                else
                    return true;
            }
            else
                return LoadMetadataHelpers.LoadFieldsMySQL5(fields, loadingOptions, ServerProps);
        }

        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadForeignKeysMySQL(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadDatabasesMySql(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
        }

        /// <summary>
        /// Uses the MySQL helper alone, with no base fallback.
        /// </summary>
        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadReferencingObjectNamesMySql(list, forObject, loadingOptions, ServerProps);    
        }

		public override string GetDateString(DateTime date)
		{
			// Produces an ANSI DATE literal with the date part only; any time of day is dropped.
			return "DATE '" + date.ToString("yyyy-MM-dd") + "'";
		}

		/// <summary>
		/// Recognises only a call named DATE, possibly in brackets, with a one-part name whose
		/// first argument is a single string constant. It returns that string unquoted; any other
		/// shape gives null so the caller falls back to the base.
		/// </summary>
		string tryDateFromParsedExpression(SQLExpressionItem parsedExpression)
		{
			if (parsedExpression == null)
				return null;
			var fnCall = Helpers.ExpressionRemoveBrackets(parsedExpression) as SQLExpressionFunction;
			if (fnCall != null && fnCall.Name != null && fnCall.Name.Count == 1 && string.Compare(fnCall.Name[0].Token, "DATE", StringComparison.OrdinalIgnoreCase) == 0)
			{
				if (fnCall.Params != null && fnCall.Params.Count > 0 && fnCall.Params[0] is SQLExpressionItem)
				{
                    var param0 = (fnCall.Params[0] as SQLExpressionItem);
                    var sqlConstant = Helpers.ExpressionRemoveBrackets(param0) as SQLExpressionConstant;
					if (sqlConstant != null && sqlConstant.Count == 1 && sqlConstant[0] is AstTokenString)
					   return Helpers.SQLUnquoteString(((AstTokenString)sqlConstant[0]).Token);
				}
			}
			return null;
		}
		public override string GetDate(SQLExpressionItem parsedExpression)
		{
			// The time and date-time readers below share this DATE(...) recognizer before falling
			// back to their own base versions.
			return tryDateFromParsedExpression(parsedExpression) ?? base.GetDate(parsedExpression);
		}
        
		public override string GetTimeString(DateTime time)
		{
			// Uses the 24-hour clock with seconds; fractional seconds are dropped.
			return "TIME '" + time.ToString("HH:mm:ss") + "'";
		}
		public override string GetTime(SQLExpressionItem parsedExpression)
		{
			return tryDateFromParsedExpression(parsedExpression) ?? base.GetTime(parsedExpression);
		}
        
		public override string GetDateTimeString(DateTime dateTime)
		{
			string datePart;
			string typeName;
			// A value at exactly midnight is written as a DATE cast, so a midnight value becomes
			// CAST ('yyyy-MM-dd' AS DATE); any other time of day gives a DATETIME cast with
			// seconds.
			if (dateTime.TimeOfDay != System.TimeSpan.Zero)
			{
				datePart = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
				typeName = "DATETIME";
			}
			else
			{
				datePart = dateTime.ToString("yyyy-MM-dd");				
				typeName = "DATE";
			}
				
			return string.Format("CAST ('{0}' AS {1})", datePart, typeName);
		}
        
        public override string GetDateTime(SQLExpressionItem parsedExpression)
        {
			return tryDateFromParsedExpression(parsedExpression) ?? base.GetDateTime(parsedExpression);
        }
	}
}
