/*
 * Configures the generic SQL syntax layer for the PostgreSQL dialect. It names the scanner and
 * parser types, registers dialect extenders for sub-selects and DISTINCT, and supplies fixed lists
 * of aggregate and built-in function names plus comparison operators, which it passes to the
 * parser. Capability flags tell callers which clauses are supported. Metadata loading tries a
 * PostgreSQL-specific helper first and falls back to the base provider only when that helper
 * returns false. LIMIT and OFFSET are read from, and rewritten on, the PostgreSQL sub-select
 * extender that the constructor registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
namespace CyviNix.SyveVio
{
	[ToolboxBitmap(typeof(PostgreSQLSyntaxProvider), "Syntax.PostgreSQLSyntaxProvider.bmp")]
	[ToolboxItem(true)]
	public class PostgreSQLSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Holds the operator list handed to the parser and to GetComparisonOperators; the
		/// property, Clone and SetParserParams all pass this same list instance along rather than
		/// copying it.
		/// </summary>
		private List<string> comparisonOperators;
		/// <summary>
		/// Only released in Dispose; once disposed it is set to null so a second Dispose call skips
		/// it.
		/// </summary>
		private SQLQualifiedName defaultDatabaseName;
		private bool denyIntoClause;
		/// <summary>
		/// The setter stores the given reference as-is, so a null value leads to a
		/// NullReferenceException later in GetComparisonOperators.
		/// </summary>
		public List<string> ComparisonOperators
		{
			get
			{
				return this.comparisonOperators;
			}
			set
			{
				this.SetComparisonOperators(value);
			}
		}
		[Browsable(true), DefaultValue(false), EditorBrowsable(EditorBrowsableState.Always)]
		public override bool DenyIntoClause
		{
			get
			{
				return this.denyIntoClause;
			}
			set
			{
				this.denyIntoClause = value;
			}
		}
		/// <summary>
		/// Fills the default operator list and maps generic statement node types to PostgreSQL
		/// extender types before the provider is used.
		/// </summary>
		public PostgreSQLSyntaxProvider()
		{
			this.comparisonOperators = new List<string>();
			// Longer operators appear ahead of shorter ones that share their opening characters,
			// for example "!~~*" before "~~*" and "<<=" before "<<"; the parser and callers of
			// GetComparisonOperators receive them in this order.
			this.comparisonOperators.AddRange(new string[]
			{
				"!~~*",
				"~~*",
				"!~~",
				"~~",
				"!~",
				"~",
				"<<=",
				">>=",
				"<<",
				">>",
				"|/",
				"||/",
				"|",
				"&",
				"#"
			});
			// GetQueryLimits and TransformQueryLimits cast a statement's Extender to
			// PostgreSQLSubSelectStatementExtender and depend on this mapping.
			base.RegisterExtender(typeof(SQLSubSelectStatement), typeof(PostgreSQLSubSelectStatementExtender));
			base.RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(PostgreSQLSubQuerySelectExpressionExtender));
			base.RegisterExtender(typeof(SQLSubQuerySelectModeDistinct), typeof(PostgreSQLSelectModeDistinctExtender));
		}
		/// <summary>
		/// Runs the parameterless constructor first, so operators and extenders are set up before
		/// the provider is added to the container.
		/// </summary>
		public PostgreSQLSyntaxProvider(IContainer container) : this()
		{
			container.Add(this);
		}
		/// <summary>
		/// Frees the cached default database name before the base class disposes the rest of the
		/// provider.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.defaultDatabaseName != null)
			{
				this.defaultDatabaseName.Dispose();
				this.defaultDatabaseName = null;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The clone gets this provider's operator list by reference, so adding an operator through
		/// one provider also changes the other.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			PostgreSQLSyntaxProvider clone = (PostgreSQLSyntaxProvider)base.Clone();
			clone.comparisonOperators = this.ComparisonOperators;
			return clone;
		}
		protected override Type GetScannerClass()
		{
			return typeof(PostgreSQLScanner);
		}
		protected override Type GetParserClass()
		{
			return typeof(PostgreSQLParser);
		}
		public override string GetSyntaxProviderDescription()
		{
			return "PostgreSQL";
		}
		private void SetComparisonOperators(List<string> value)
		{
			this.comparisonOperators = value;
		}
		/// <summary>
		/// Calls the base configuration first, then gives the parser the operator list; the cast
		/// relies on GetParserClass returning PostgreSQLParser.
		/// </summary>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);
			((PostgreSQLParser)parser).ComparisonOperators = this.ComparisonOperators;
		}
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return IdentCaseSensitivity.SensitiveLowerCase;
		}
		/// <summary>
		/// Each aggregate getter clears the list before filling it, so repeated calls never add
		/// duplicates. COUNT is the only name listed here and is also listed among the prefixed
		/// one-parameter aggregates.
		/// </summary>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}
		/// <summary>
		/// Leaves the list empty, so no aggregate is classed as a plain one-parameter aggregate in
		/// this dialect.
		/// </summary>
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("ARRAY_AGG", false);
			names.AddIdentifier("AVG", false);
			names.AddIdentifier("BIT_AND", false);
			names.AddIdentifier("BIT_OR", false);
			names.AddIdentifier("BOOL_AND", false);
			names.AddIdentifier("BOOL_OR", false);
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("EVERY", false);
			names.AddIdentifier("MAX", false);
			names.AddIdentifier("MIN", false);
			names.AddIdentifier("SUM", false);
		}
		public override void GetMultiParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("JSON_AGG", false);
			names.AddIdentifier("JSONB_AGG", false);
			names.AddIdentifier("JSON_OBJECT_AGG", false);
			names.AddIdentifier("JSONB_OBJECT_AGG", false);
			names.AddIdentifier("STRING_AGG", false);
			names.AddIdentifier("XMLAGG", false);
			names.AddIdentifier("XMLELEMENT", false);
			names.AddIdentifier("XMLFOREST", false);
			names.AddIdentifier("XMLCONCAT", false);
			names.AddIdentifier("XMLPARSE", false);
			names.AddIdentifier("XMLROOT", false);
		}
		/// <summary>
		/// Keeps whatever the base class adds and appends the PostgreSQL names after it; unlike the
		/// aggregate getters, this method does not clear the list first.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);
			names.AddBuiltin("ACOS");
			names.AddBuiltin("ARRAY_AGG");
			names.AddBuiltin("ASIN");
			names.AddBuiltin("ATAN");
			names.AddBuiltin("ATAN2");
			names.AddBuiltin("AVG");
			names.AddBuiltin("BIT_AND");
			names.AddBuiltin("BIT_LENGTH");
			names.AddBuiltin("BIT_OR");
			names.AddBuiltin("BOOL_AND");
			names.AddBuiltin("BOOL_OR");
			names.AddBuiltin("BOOL");
			names.AddBuiltin("CBRT");
			names.AddBuiltin("CEIL");
			names.AddBuiltin("CEILING");
			names.AddBuiltin("CHAR_LENGTH");
			names.AddBuiltin("CHARACTER_LENGTH");
			names.AddBuiltin("CHR");
			names.AddBuiltin("COALESCE");
			names.AddBuiltin("CONCAT_WS");
			names.AddBuiltin("CONCAT");
			names.AddBuiltin("COS");
			names.AddBuiltin("COT");
			names.AddBuiltin("COUNT");
			names.AddBuiltin("CRC32");
			names.AddBuiltin("CURRENT_DATE");
			names.AddBuiltin("CURRENT_TIME");
			names.AddBuiltin("CURRENT_TIMESTAMP");
			names.AddBuiltin("DECODE");
			names.AddBuiltin("DEGREES");
			names.AddBuiltin("DIV");
			names.AddBuiltin("ENCODE");
			names.AddBuiltin("ENUM_RANGE");
			names.AddBuiltin("ENUM_FIRST");
			names.AddBuiltin("ENUM_LAST");
			names.AddBuiltin("EVERY");
			names.AddBuiltin("EXP");
			names.AddBuiltin("FACTORIAL");
			names.AddBuiltin("FIRST");
			names.AddBuiltin("FLOOR");
			names.AddBuiltin("FORMAT");
			names.AddBuiltin("GET_BIT");
			names.AddBuiltin("GET_BYTE");
			names.AddBuiltin("GROUP_CONCAT");
			names.AddBuiltin("HAS_ANY_COLUMN_PRIVILEGE");
			names.AddBuiltin("HAS_COLUMN_PRIVILEGE");
			names.AddBuiltin("HAS_DATABASE_PRIVILEGE");
			names.AddBuiltin("HAS_FUNCTION_PRIVILEGE");
			names.AddBuiltin("HAS_LANGUAGE_PRIVILEGE");
			names.AddBuiltin("HAS_SCHEMA_PRIVILEGE");
			names.AddBuiltin("HAS_SEQUENCE_PRIVILEGE");
			names.AddBuiltin("HAS_SERVER_PRIVILEGE");
			names.AddBuiltin("HAS_TABLE_PRIVILEGE");
			names.AddBuiltin("HAS_TABLESPACE_PRIVILEGE");
			names.AddBuiltin("INITCAP");
			names.AddBuiltin("ISFINITE");
			names.AddBuiltin("JSON_AGG");
			names.AddBuiltin("JSONB_AG");
			names.AddBuiltin("JUSTIFY_DAYS");
			names.AddBuiltin("JUSTIFY_HOURS");
			names.AddBuiltin("JUSTIFY_INTERVAL");
			names.AddBuiltin("LAG");
			names.AddBuiltin("LAST");
			names.AddBuiltin("LAST_VALUE");
			names.AddBuiltin("LCM");
			names.AddBuiltin("LEAD");
			names.AddBuiltin("LEFT");
			names.AddBuiltin("LENGTH");
			names.AddBuiltin("LN");
			names.AddBuiltin("LOCALTIME");
			names.AddBuiltin("LOCALTIMESTAMP");
			names.AddBuiltin("LOG");
			names.AddBuiltin("LOG10");
			names.AddBuiltin("LOWER");
			names.AddBuiltin("LPAD");
			names.AddBuiltin("LTRIM");
			names.AddBuiltin("MAX");
			names.AddBuiltin("MD5");
			names.AddBuiltin("MIN");
			names.AddBuiltin("MOD");
			names.AddBuiltin("MODE");
			names.AddBuiltin("NATURAL LOG");
			names.AddBuiltin("NEW_TIME");
			names.AddBuiltin("NEXTVAL");
			names.AddBuiltin("NOW");
			names.AddBuiltin("NTILE");
			names.AddBuiltin("NUM_NONNULLS");
			names.AddBuiltin("NUM_NULLS");
			names.AddBuiltin("NUMNODE");
			names.AddBuiltin("OCTET_LENGTH");
			names.AddBuiltin("OVERLAY");
			names.AddBuiltin("PADB_CREATE_DIST_INDEX");
			names.AddBuiltin("PADB_DROP_DIST_INDEX");
			names.AddBuiltin("PADB_DUMP_DIST_INDEX");
			names.AddBuiltin("PADB_EXEC");
			names.AddBuiltin("PADB_FAST_HASH");
			names.AddBuiltin("PADB_FCSTART");
			names.AddBuiltin("PADB_FCSTOP");
			names.AddBuiltin("PADB_HAS_DATABASE_PRIV");
			names.AddBuiltin("PADB_HAS_SCHEMA_PRIV");
			names.AddBuiltin("PADB_HAS_TABLE_PRIV");
			names.AddBuiltin("PADB_IS_DIST_QUERY");
			names.AddBuiltin("PADB_IS_PARALLEL_QUERY");
			names.AddBuiltin("PADB_PARSE");
			names.AddBuiltin("PADB_PERFORMANCE");
			names.AddBuiltin("PADB_SERVICE_STATE");
			names.AddBuiltin("PADB_SERVICE_STATUS");
			names.AddBuiltin("PADB_SERVICE_TRACE");
			names.AddBuiltin("PADB_SEND_NOTICE");
			names.AddBuiltin("PARSE_IDENT");
			names.AddBuiltin("PERCENT_RANK");
			names.AddBuiltin("QUERY_TO_XML");
			names.AddBuiltin("QUOTE_IDENT");
			names.AddBuiltin("QUOTE_LITERAL");
			names.AddBuiltin("QUOTE_NULLABLE");
			names.AddBuiltin("RADIANS");
			names.AddBuiltin("RANDOM");
			names.AddBuiltin("RANK");
			names.AddBuiltin("REGEXP_MATCHES");
			names.AddBuiltin("REGEXP_REPLACE");
			names.AddBuiltin("REGEXP_SPLIT_TO_ARRAY");
			names.AddBuiltin("REGEXP_SPLIT_TO_TABLE");
			names.AddBuiltin("REPEAT");
			names.AddBuiltin("REPLACE");
			names.AddBuiltin("REVERSE");
			names.AddBuiltin("RIGHT");
			names.AddBuiltin("ROUND");
			names.AddBuiltin("ROW_NUMBER");
			names.AddBuiltin("RPAD");
			names.AddBuiltin("RTRIM");
			names.AddBuiltin("SCALE");
			names.AddBuiltin("SETVAL");
			names.AddBuiltin("SHIFTLEFT");
			names.AddBuiltin("SHIFTRIGHT");
			names.AddBuiltin("SIGN");
			names.AddBuiltin("SIN");
			names.AddBuiltin("SPLIT_PART");
			names.AddBuiltin("SQRT");
			names.AddBuiltin("STATEMENT_TIMESTAMP");
			names.AddBuiltin("STRING_AGG");
			names.AddBuiltin("STRPOS");
			names.AddBuiltin("SUBSTR");
			names.AddBuiltin("SUBSTRING");
			names.AddBuiltin("SUM");
			names.AddBuiltin("TAN");
			names.AddBuiltin("TEXTPOS");
			names.AddBuiltin("TIMEOFDAY");
			names.AddBuiltin("TO_ASCII");
			names.AddBuiltin("TO_CHAR");
			names.AddBuiltin("TO_DATE");
			names.AddBuiltin("TO_HEX");
			names.AddBuiltin("TO_NUMBER");
			names.AddBuiltin("TO_TIMESTAMP");
			names.AddBuiltin("TRANSACTION_TIMESTAMP");
			names.AddBuiltin("TRANSLATE");
			names.AddBuiltin("TRIM");
			names.AddBuiltin("TRUNC");
			names.AddBuiltin("UNNEST");
			names.AddBuiltin("UPPER");
			names.AddBuiltin("VALIDATE_REGEX");
			names.AddBuiltin("VARPOP");
			names.AddBuiltin("VARSAMP");
			names.AddBuiltin("VAR_POP");
			names.AddBuiltin("VAR_SAMP");
			names.AddBuiltin("XMLAGG");
			names.AddBuiltin("XMLCOMMENT");
			names.AddBuiltin("XMLCONCAT");
			names.AddBuiltin("XMLELEMENT");
			names.AddBuiltin("XMLFOREST");
			names.AddBuiltin("XMLPARSE");
			names.AddBuiltin("XMLPI");
			names.AddBuiltin("XMLROOT");
			names.AddBuiltin("XPATH_EXISTS");
			names.AddBuiltin("XPATH");
		}
		/// <summary>
		/// Appends to the caller's list without clearing it, so entries already in sl stay in front
		/// of the provider's operators.
		/// </summary>
		public override void GetComparisonOperators(System.Collections.Generic.IList<string> sl)
		{
			using (List<string>.Enumerator enumerator = this.ComparisonOperators.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					sl.Add(current);
				}
			}
		}
		/// <summary>
		/// These capability flags all return constant true values, whatever the connection or
		/// query.
		/// </summary>
		public override bool IsUniversalExpressions()
		{
			return true;
		}
		public override bool IsSupportSchemas()
		{
			return true;
		}
		public override bool IsSupportNullOrdering()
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
		public override bool IsAsKeywordInExpressionAliasMandatory()
		{
			return true;
		}
		/// <summary>
		/// Checks run in order, Link first, then DataSource, then UnionSubQuery; an object matching
		/// none of them gets the base class's form type.
		/// </summary>
		public override Type GetEditPropsFormClass(object forObj)
		{
			Link link = forObj as Link;
			if (link != null)
			{
				return ControlFactory.GetLinkPropertiesFormType();
			}
			if (forObj is DataSource)
			{
				return ControlFactory.GetDataSourcePropertiesFormType();
			}
			if (forObj is UnionSubQuery)
			{
				return ControlFactory.GetQueryPropertiesPostgreSQLFormType();
			}
			return base.GetEditPropsFormClass(forObj);
		}
		/// <summary>
		/// The PostgreSQL check decides when it returns a definite answer; only Unknown defers to
		/// the base provider.
		/// </summary>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			SyntaxSupportsConectedServer syntaxSupportsConectedServer = LoadMetadataHelpers.IsConnectedServerIsPostgreSQL(metadataProvider);
			if (syntaxSupportsConectedServer == SyntaxSupportsConectedServer.Unknown)
			{
				syntaxSupportsConectedServer = base.IsSupportConectedServer(metadataProvider);
			}
			return syntaxSupportsConectedServer;
		}
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			// 2.x contract: an empty field name means all columns; the result schema's columns are the object's fields
			string columns = string.IsNullOrEmpty(fieldName) ? "*" : fieldName;
			// The condition 1<>1 is never true, so the query returns no rows and only the result
			// schema. For example, an empty field name and object "public.t" give "SELECT * FROM
			// public.t WHERE 1<>1".
			return "SELECT " + columns + " FROM " + objectExpression + " WHERE 1<>1";
		}
		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// The || short-circuits, so the base loader runs only when the PostgreSQL helper
			// returns false; the same pattern repeats in every loader below.
			return LoadMetadataHelpers.LoadDatabasesPostgreSQL(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadSchemasPostgreSQL(schemas, loadingOptions, ServerProps) || base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsPostgreSQL(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadFieldsPostgreSQL(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadForeignKeysPostgreSql(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public override bool LoadAggregates(MetadataList aggregates, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadAggregatesPostgreSql(aggregates, loadingOptions, ServerProps) || base.LoadAggregates(aggregates, loadingOptions);
		}

		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadReferencingObjectNamesPostgreSql(list, forObject, loadingOptions, ServerProps) || base.GetReferencingObjectNames(list, forObject, loadingOptions);
		}

		private static string EscapeLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// Returns false when the type equals any of seven resolved type names, compared
		/// case-insensitively, and true for every other name.
		/// </summary>
		public override bool IsFixedSizeType(string type)
		{
			return string.Compare(type, StringResolver.Decode("", 61210), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(type, StringResolver.Decode("", 58291), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(type, StringResolver.Decode("", 60001), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(type, StringResolver.Decode("", 59561), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(type, StringResolver.Decode("", 62941), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(type, StringResolver.Decode("", 63158), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(type, StringResolver.Decode("", 61118), StringComparison.OrdinalIgnoreCase) != 0;
		}
		/// <summary>
		/// Returns false and empty strings for a null query. Offset is read first and is then
		/// overwritten when the limit is an SQLOffsetLimit carrying its own offset. For example, a
		/// limit of 10 with an embedded offset of 5 yields limitCount "10" and limitOffset "5",
		/// whatever the separate Offset holds. A missing clause leaves its string empty.
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = "";
			limitCount = "";
			if (query != null)
			{
				PostgreSQLSubSelectStatementExtender postgreSQLSubSelectStatementExtender = (PostgreSQLSubSelectStatementExtender)query.Extender;
				if (postgreSQLSubSelectStatementExtender.Offset != null)
				{
					limitOffset = Convert.ToString(postgreSQLSubSelectStatementExtender.Offset.Offset);
				}
				if (postgreSQLSubSelectStatementExtender.Limit != null)
				{
					limitCount = Convert.ToString(postgreSQLSubSelectStatementExtender.Limit.Limit);
					if (postgreSQLSubSelectStatementExtender.Limit is SQLOffsetLimit)
					{
						limitOffset = Convert.ToString(((SQLOffsetLimit)postgreSQLSubSelectStatementExtender.Limit).Offset);
					}
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Works on a clone, so the passed query is never modified; a null query gives null.
		/// </summary>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement result = null;
			if (query != null)
			{
				result = (SQLSubSelectStatement)query.Clone(query.SQLContext);
				result.RestoreColumnPrefixRecursive(true);
				PostgreSQLSubSelectStatementExtender postgreSQLSubSelectStatementExtender = (PostgreSQLSubSelectStatementExtender)result.Extender;
				// The old LIMIT is always freed, so an empty or null limitCount removes the clause
				// rather than keeping it. A non-numeric value makes Convert.ToInt32 throw after
				// the old clause is gone, and the same holds for limitOffset below.
				Helpers.Free<SQLLimit>(ref postgreSQLSubSelectStatementExtender.Limit);
				if (!string.IsNullOrEmpty(limitCount))
				{
					postgreSQLSubSelectStatementExtender.Limit = new SQLLimit(result.SQLContext);
					postgreSQLSubSelectStatementExtender.Limit.Limit = Convert.ToInt32(limitCount);
				}
				Helpers.Free<SQLOffset>(ref postgreSQLSubSelectStatementExtender.Offset);
				if (!string.IsNullOrEmpty(limitOffset))
				{
					postgreSQLSubSelectStatementExtender.Offset = new SQLOffset(result.SQLContext);
					postgreSQLSubSelectStatementExtender.Offset.Offset = Convert.ToInt32(limitOffset);
				}
				// These lists are only scratch space for PrepareAndFixupRecursive; the finally
				// block empties them even when the fixup throws.
				ArrayList fixableColumns = new ArrayList();
				ArrayList appendCompoundSaveItems = new ArrayList();
				try
				{
					result.PrepareAndFixupRecursive(appendCompoundSaveItems, fixableColumns);
				}
				finally
				{
					fixableColumns.Clear();
					appendCompoundSaveItems.Clear();
				}
			}
			return result;
		}
	}
}
