/*
 * Describes one SQL dialect to the base syntax-provider framework. It lists operators, aggregate
 * and built-in function names and feature flags, picks the scanner and parser types, loads
 * metadata through helper calls with a fallback to the base class, and rewrites queries so row
 * limits are applied through ROWNUM. The shared state is ServerVersion, and many answers depend on
 * it. It is set directly, or by DoDetectServerVersion, which each metadata method except
 * IsSupportConectedServer calls first when DetectServerVersion is on. A change of value raises
 * SendNotifications.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The attributes make the provider a toolbox component with its own bitmap resource; every
	/// dialect-specific answer is given by overriding a BaseSyntaxProvider member.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(OracleSyntaxProvider), "Syntax.OracleSyntaxProvider.bmp")]
	public class OracleSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// The field initializer gives Oracle11, but the parameterless constructor then assigns
		/// Oracle10, so a newly built instance starts at Oracle10.
		/// </summary>
		OracleServerVersion _serverVersion = OracleServerVersion.Oracle11;
		/// <summary>
		/// Every version-gated method compares against this value with &gt;=, so the declared order
		/// of the OracleServerVersion members decides which features each version gets.
		/// </summary>
		public OracleServerVersion ServerVersion
		{
			get { return _serverVersion; }
			// Only an actual change stores the value and raises SendNotifications; assigning the
			// current value again is silent, and this holds for the detection path too, since it
			// assigns through this setter.
			set
			{
				if (_serverVersion != value)
				{
					_serverVersion = value;
					SendNotifications();
				}
			}
		}

		/// <summary>
		/// Registers five pairs, each mapping a generic SQL tree type to the dialect's extender
		/// type for that node kind.
		/// </summary>
		public OracleSyntaxProvider()
			: base()
		{
			_serverVersion = OracleServerVersion.Oracle10;
			RegisterExtender(typeof(SQLFromFunction), typeof(OracleSQLFromFunctionExtender));
			RegisterExtender(typeof(SQLFromQuery), typeof(OracleSQLFromQueryExtender));
			RegisterExtender(typeof(SQLFromSource), typeof(OracleSQLFromSourceExtender));
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(OracleSQLSubQueryExtender));
			RegisterExtender(typeof(SQLSelectStatement), typeof(OracleSQLSelectStatementExtender));
		}

		/// <summary>Required for the Visual Studio Designer support</summary>
		public OracleSyntaxProvider(System.ComponentModel.IContainer container) : this()
		{
			/// <summary>Required for the Windows.Forms Class Composition Designer support</summary>
			container.Add(this);
		}

		/// <summary>
		/// The version is written to the copy's field directly rather than through the property, so
		/// cloning raises no change notifications.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			OracleSyntaxProvider result = (OracleSyntaxProvider)base.Clone();
			result._serverVersion = _serverVersion;
			return result;
		}

		/// <summary>
		/// Handing back a type rather than an instance lets the base class choose when to create
		/// the scanner; GetParserClass below follows the same pattern.
		/// </summary>
		protected override System.Type GetScannerClass()
		{
			return typeof(QueryScanner5);
		}

		protected override System.Type GetParserClass()
		{
			return typeof(SqlQueryParser2);
		}

		public override string GetSyntaxProviderDescription()
		{
			return "Oracle";
		}

		/// <summary>
		/// Base parameters are set first, and then a numeric version is added. Oracle7 to Oracle10
		/// map to 7 to 10, and any other value falls into the default case, giving 10. For example,
		/// ServerVersion Oracle11 sets parser.ServerVersion to 10.
		/// </summary>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);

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
		/// The caller's list is cleared first, so it ends up holding exactly these four operators
		/// in this order, with UNION ALL ahead of UNION.
		/// </summary>
		public override void GetUnionOperatorList(IList sl)
		{
			sl.Clear();
			sl.Add("UNION ALL");
			sl.Add("UNION");
			sl.Add("MINUS");
			sl.Add("INTERSECT");
		}

		/// <summary>
		/// COUNT is the only name this dialect registers as taking a star argument; the list is
		/// emptied first.
		/// </summary>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}

		/// <summary>
		/// The list is rebuilt from empty, and names are added by version. For example, Oracle9
		/// yields AVG, SUM, MIN, STDDEV, VARIANCE, STDDEV_SAMP and VAR_POP, while Oracle11 adds
		/// MAX, STDDEV_POP and VAR_SAMP in their listed positions.
		/// </summary>
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("AVG", false);

			if (ServerVersion >= OracleServerVersion.Oracle9)
			{
				names.AddIdentifier("SUM", false);
				names.AddIdentifier("MIN", false);
			}

			if (ServerVersion >= OracleServerVersion.Oracle10)
				names.AddIdentifier("MAX", false);

			names.AddIdentifier("STDDEV", false);
			names.AddIdentifier("VARIANCE", false);

			if (ServerVersion >= OracleServerVersion.Oracle11)
				names.AddIdentifier("STDDEV_POP", false);

			names.AddIdentifier("STDDEV_SAMP", false);
			names.AddIdentifier("VAR_POP", false);

			if (ServerVersion >= OracleServerVersion.Oracle11)
				names.AddIdentifier("VAR_SAMP", false);
		}

		/// <summary>
		/// The same rebuild-from-empty pattern is used here; DENSE_RANK is included only from
		/// Oracle10 upward, and the other seven names are always present.
		/// </summary>
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("CUME_DIST", false);

			if (ServerVersion >= OracleServerVersion.Oracle10)
				names.AddIdentifier("DENSE_RANK", false);

			names.AddIdentifier("FIRST_VALUE", false);
			names.AddIdentifier("LAG", false);
			names.AddIdentifier("LAST_VALUE", false);
			names.AddIdentifier("LEAD", false);
			names.AddIdentifier("NTILE", false);
			names.AddIdentifier("PERCENT_RANK", false);
		}

		/// <summary>
		/// The list is replaced with nine operators, including the two inequality spellings
		/// &lt;&gt; and != and the two forms &gt;! and &lt;!.
		/// </summary>
		public override void GetComparisonOperators(IList sl)
		{
			sl.Clear();
			sl.Add("=");
			sl.Add(">");
			sl.Add("<");
			sl.Add(">=");
			sl.Add("<=");
			sl.Add("<>");
			sl.Add("!=");
			sl.Add(">!");
			sl.Add("<!");
		}

		/// <summary>
		/// ANSI joins, CROSS JOIN, procedures and CTE support are reported only from Oracle9
		/// upward; the remaining flags in this group return fixed values whatever the version.
		/// </summary>
		public override bool IsSupportANSIJoins()
		{
			return (ServerVersion >= OracleServerVersion.Oracle9);
		}

		public override bool IsSupportOracleJoins()
		{
			return true;
		}

		public override bool IsSupportCrossJoin()
		{
			return (ServerVersion >= OracleServerVersion.Oracle9);
		}

		public override bool IsSupportProcedures()
		{
			return (ServerVersion >= OracleServerVersion.Oracle9);
		}

		public override bool IsSupportSchemas()
		{
			return true;
		}

		public override bool IsSupportDatabases()
		{
			return false;
		}

		public override bool IsSupportSynonyms()
		{
			return true;
		}

		public override bool IsSupportNullOrdering()
		{
			return true;
		}

		public override bool IsSupportCTE()
		{
			return (ServerVersion >= OracleServerVersion.Oracle9);
		}

		public override bool IsSupportRecursiveCTE()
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
		/// A FROM clause is reported as always required; GetSimpleEmptyFromSubquery supplies the
		/// name this provider offers as the source for a query that has no table of its own.
		/// </summary>
		public override bool IsFromClauseMandatory()
		{
			return true;
		}

		public override string GetSimpleEmptyFromSubquery()
		{
			return "dual";
		}

		/// <summary>
		/// Types are tested in this order: Link, then DataSource, then UnionSubQuery. The first
		/// match picks the form type, and anything else is left to the base class.
		/// </summary>
		public override System.Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link)
				return ControlFactory.GetLinkPropertiesFormType();

			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();

			if (forObj is UnionSubQuery)
				return ControlFactory.GetQueryPropertiesOracleFormType();

			return base.GetEditPropsFormClass(forObj);
		}

		/// <summary>
		/// The base names are loaded first and are not cleared, so these built-ins are appended to
		/// whatever the base class supplied; each string is added exactly as written.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);			

			names.AddBuiltin("ABS");
			names.AddBuiltin("ACOS");
			names.AddBuiltin("ADD_MONTHS");
			names.AddBuiltin("ASCII");
			names.AddBuiltin("ASCIISTR");
			names.AddBuiltin("ASIN");
			names.AddBuiltin("ATAN");
			names.AddBuiltin("ATAN2 ");
			names.AddBuiltin("BITAND");
			names.AddBuiltin("CAST ");
			names.AddBuiltin("CEIL");
			names.AddBuiltin("CHARTOROWID");
			names.AddBuiltin("CHR");
			names.AddBuiltin("COALESCE");
			names.AddBuiltin("COMPOSE");
			names.AddBuiltin("CONCAT");
			names.AddBuiltin("CONVERT");
			names.AddBuiltin("CORR");
			names.AddBuiltin("COS");
			names.AddBuiltin("COSH");
			names.AddBuiltin("COVAR_POP");
			names.AddBuiltin("COVAR_SAMP");
			names.AddBuiltin("CUME_DIST");
			names.AddBuiltin("CURRENT_DATE");
			names.AddBuiltin("CURRENT_TIMESTAMP");
			names.AddBuiltin("CV");
			names.AddBuiltin("DBTIMEZONE");
			names.AddBuiltin("DECODE");
			names.AddBuiltin("DECOMPOSE");
			names.AddBuiltin("DENSE_RANK");
			names.AddBuiltin("DEPTH");
			names.AddBuiltin("DUMP");
			names.AddBuiltin("EXISTSNODE");
			names.AddBuiltin("EXP");
			names.AddBuiltin("EXTRACT");
			names.AddBuiltin("EXTRACTVALUE");
			names.AddBuiltin("FIRST_VALUE");
			names.AddBuiltin("FLOOR");
			names.AddBuiltin("FROM_TZ");
			names.AddBuiltin("GREATEST");
			names.AddBuiltin("GROUP_ID");
			names.AddBuiltin("GROUPING");
			names.AddBuiltin("GROUPING_ID");
			names.AddBuiltin("HEXTORAW");
			names.AddBuiltin("INITCAP");
			names.AddBuiltin("INSTR");
			names.AddBuiltin("INSTR2");
			names.AddBuiltin("INSTR4");
			names.AddBuiltin("INSTRB");
			names.AddBuiltin("INSTRC");
			names.AddBuiltin("LAG");
			names.AddBuiltin("LAST_DAY");
			names.AddBuiltin("LAST_VALUE");
			names.AddBuiltin("LEAD");
			names.AddBuiltin("LEAST");
			names.AddBuiltin("LENGTH");
			names.AddBuiltin("LENGTH2");
			names.AddBuiltin("LENGTH4");
			names.AddBuiltin("LENGTHB");
			names.AddBuiltin("LENGTHC");
			names.AddBuiltin("LN");
			names.AddBuiltin("LNNVL");
			names.AddBuiltin("LOCALTIMESTAMP");
			names.AddBuiltin("LOG");
			names.AddBuiltin("LOWER");
			names.AddBuiltin("LPAD");
			names.AddBuiltin("LTRIM");
			names.AddBuiltin("MAKE_REF");
			names.AddBuiltin("MAX");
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
			names.AddBuiltin("ORA_HASH");
			names.AddBuiltin("PATH");
			names.AddBuiltin("PERCENT_RANK");
			names.AddBuiltin("PERCENTILE_CONT");
			names.AddBuiltin("PERCENTILE_DISC");
			names.AddBuiltin("POWER");
			names.AddBuiltin("POWERMULTISET");
			names.AddBuiltin("POWERMULTISET_BY_CARDINALITY");
			names.AddBuiltin("RANK");
			names.AddBuiltin("RAWTOHEX");
			names.AddBuiltin("RAWTONHEX");
			names.AddBuiltin("REFTOHEX");
			names.AddBuiltin("REGEXP_COUNT");
			names.AddBuiltin("REGEXP_INSTR");
			names.AddBuiltin("REGEXP_REPLACE");
			names.AddBuiltin("REGEXP_SUBSTR");
			names.AddBuiltin("REGR_");
			names.AddBuiltin("REMAINDER");
			names.AddBuiltin("REPLACE");
			names.AddBuiltin("ROUND");
			names.AddBuiltin("ROWIDTOCHAR");
			names.AddBuiltin("ROWIDTONCHAR");
			names.AddBuiltin("RPAD");
			names.AddBuiltin("RTRIM");
			names.AddBuiltin("RTRIM_SUBSTR");
			names.AddBuiltin("SESSIONTIMEZONE");
			names.AddBuiltin("SET");
			names.AddBuiltin("SIGN");
			names.AddBuiltin("SIN");
			names.AddBuiltin("SINH");
			names.AddBuiltin("SOUNDEX");
			names.AddBuiltin("SQLCODE");
			names.AddBuiltin("SQLERERENC");
			names.AddBuiltin("SQRT");
			names.AddBuiltin("STDDEV");
			names.AddBuiltin("STDDEV_POP");
			names.AddBuiltin("STDDEV_SAMP");
			names.AddBuiltin("SUBSTR");
			names.AddBuiltin("SUBSTR2");
			names.AddBuiltin("SUBSTR4");
			names.AddBuiltin("SUBSTRB");
			names.AddBuiltin("SUBSTRC");
			names.AddBuiltin("SYS_CONNECT_BY_PATH");
			names.AddBuiltin("SYS_CONTEXT");
			names.AddBuiltin("SYS_DBURIGEN");
			names.AddBuiltin("SYS_EXTRACT_UTC");
			names.AddBuiltin("SYS_GUID");
			names.AddBuiltin("SYS_TYPEID");
			names.AddBuiltin("SYS_XMLAGG");
			names.AddBuiltin("SYS_XMLGEN");
			names.AddBuiltin("SYSDATE");
			names.AddBuiltin("SYSTIMESTAMP");
			names.AddBuiltin("TAN");
			names.AddBuiltin("TANH");
			names.AddBuiltin("TIMEZONE_ABBR");
			names.AddBuiltin("TIMEZONE_HOUR");
			names.AddBuiltin("TIMEZONE_MINUTE");
			names.AddBuiltin("TIMEZONE_REGION");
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
			names.AddBuiltin("TRANSLATE");
			names.AddBuiltin("TREAT");
			names.AddBuiltin("TRIM");
			names.AddBuiltin("TRUNC");
			names.AddBuiltin("TZ_OFFSET");
			names.AddBuiltin("UID");
			names.AddBuiltin("UNISTR");
			names.AddBuiltin("UPPER");
			names.AddBuiltin("USER");
			names.AddBuiltin("USERENV");
			names.AddBuiltin("VAR_POP");
			names.AddBuiltin("VAR_SAMP");
			names.AddBuiltin("VARIANCE");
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
		}

		// BaseSyntaxProvider overriden methods
		public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Detecting the version first means that version-gated answers given later reflect the
			// connected server. The helper returns true when it has handled the load, and only a
			// false result falls through to the base implementation.
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);

			if (LoadMetadataHelpers.LoadMetadataObjectsOracle(sqlContext, metadataContainer, metadataFilter, database))
				return;

			base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
		}

		public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// This follows the same detect, try-helper, then base order as LoadMetadataObjects.
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);

			if (LoadMetadataHelpers.LoadMetadataRelationsOracle(sqlContext, metadataContainer, metadataFilter, database))
				return;

			base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
		}

		public override void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
		{
			// Unlike the other loaders, this method never falls back to base: if any of the three
			// catalog views is missing, no fields are loaded at all.
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);

			// Names are rendered without quotes and then have their single quotes doubled, so that
			// they can sit inside the quoted literals of the query below.
			string table = EscapeSqlLiteral(metadataObject.Name.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes));
			string owner = EscapeSqlLiteral(metadataObject.Schema.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes));

			if (sqlContext.IsTableExists("ALL_TAB_COLS") && sqlContext.IsTableExists("ALL_COL_COMMENTS") && sqlContext.IsTableExists("ALL_CONS_COLUMNS"))
			{
				MetadataFieldsFetcherFromQuery fieldsLoader = new MetadataFieldsFetcherFromQuery(sqlContext);
				// For each non-hidden column, ordered by Column_Id, the query returns its type
				// details, a count of its rows in All_Cons_Columns under the alias Primary, and
				// its comment under the alias LongDescr.
				fieldsLoader.Query = "SELECT columns.Column_Name, columns.Data_Type, columns.Data_Length, " +
					"columns.Data_Precision, columns.Data_Scale, columns.Data_Default, columns.nullable, " +
					"(SELECT COUNT(*) FROM All_Cons_Columns cons_columns WHERE cons_columns.Owner = '" + owner +
					"' AND cons_columns.Table_Name = '" + table + "' AND cons_columns.Column_Name = columns.Column_Name) AS Primary, " +
					"(SELECT comments.Comments FROM All_Col_Comments comments WHERE comments.Owner = '" + owner +
					"' AND comments.Table_Name = '" + table + "' AND comments.Column_Name=columns.Column_Name) AS LongDescr" +
					" FROM All_Tab_Cols columns WHERE columns.owner='" + owner + "' AND columns.Table_Name='" + table + "' AND columns.hidden_column='NO'" +
					" ORDER BY columns.Column_Id";

				// These properties name the uppercase result columns the loader reads, so they
				// must match the aliases and column names in the query above.
				fieldsLoader.NameFieldName = "COLUMN_NAME";
				fieldsLoader.ServerTypeFieldName = "DATA_TYPE";
				fieldsLoader.SizeFieldName = "DATA_LENGTH";
				fieldsLoader.PrecisionFieldName = "DATA_PRECISION";
				fieldsLoader.ScaleFieldName = "DATA_SCALE";
				fieldsLoader.DefaultValueFieldName = "DATA_DEFAULT";
				fieldsLoader.NullableFieldName = "NULLABLE";
				fieldsLoader.NullableValue = "N";
				fieldsLoader.PrimaryFieldName = "PRIMARY";
				fieldsLoader.NonPrimaryValue = DBNull.Value;
				fieldsLoader.LongDescriptionFieldName = "LONGDESCR";

				fieldsLoader.LoadFields(metadataObject.Fields);
			}
		}

		/// <summary>
		/// A null input is returned as null; otherwise each single quote is doubled. For example,
		/// A'B becomes A''B.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public override void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);

			if (LoadMetadataHelpers.GetDefaultSchemaNamesOracle(sqlContext, defaultSchemaNames))
				return;

			base.GetDefaultSchemaNames(sqlContext, defaultSchemaNames);
		}

		/// <summary>
		/// A schema left empty is represented by the PUBLIC identifier, with the flag passed as
		/// false.
		/// </summary>
		public override AstTokenIdentifier GetEmptySchemaName(BaseSQLContext sqlContext)
		{
			return new AstTokenIdentifier(sqlContext, "PUBLIC", false);
		}

		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			// A null or empty fieldName selects every column. For example, ("", "HR.EMP") gives
			// SELECT * FROM HR.EMP WHERE 0 = 1, and the always-false condition means the query
			// returns no rows.
			string field = string.IsNullOrEmpty(fieldName) ? "*" : fieldName;

			return "SELECT " + field + " FROM " + objectExpression + " WHERE 0 = 1";
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// The helper's verdict is used whenever it is anything other than Unknown; only
			// Unknown defers to the base class.
			SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsOracle(metadataProvider);
			if (result != SyntaxSupportsConectedServer.Unknown)
				return result;
			
			return base.IsSupportConectedServer(metadataProvider);
		}

		public override bool IsFixedSizeType(string type)
		{
			// The comparison ignores case, so "varchar2" returns false and "NUMBER" returns true.
			// A null type matches none of the six names, because string.Compare gives a non-zero
			// result for null, so it returns true.
			if (string.Compare(type, "NVARCHAR", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "VARCHAR2", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "XMLTYPE", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "VARCHAR", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "NCHAR", StringComparison.OrdinalIgnoreCase) == 0||
				string.Compare(type, "CHAR", StringComparison.OrdinalIgnoreCase) == 0)
				return false;

			return true;
		}

		public override void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, SQLQualifiedName fromDatabase)
		{
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);

			if (LoadMetadataHelpers.GetSchemasListOracle(sqlContext, schemaList, fromDatabase))
				return;

			base.GetSchemaList(sqlContext, schemaList, fromDatabase);
		}

		/// <summary>
		/// The call is wrapped as a table source. For example, PKG.F(1) becomes SELECT * FROM TABLE
		/// (PKG.F(1)).
		/// </summary>
		public override string CreateWrapperForStoredProc(string storedProcCallExpression)
		{
			return "SELECT * FROM TABLE (" + storedProcCallExpression + ")";
		}
		
		/// <summary>
		/// This always reports that no limit is present: both outputs are set to empty strings and
		/// the method returns false.
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = "";
			limitCount = "";
			return false;
		}
		
		/// <summary>
		/// A null query gives null. Otherwise a clone is rewritten, so the caller's statement is
		/// left unchanged. When both limits are empty, the clone is only normalized twice and
		/// returned.
		/// </summary>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement result = null;
			if (query != null)
			{
				SQLSubSelectStatement q2 = (SQLSubSelectStatement)query.Clone(query.SQLContext);

				result = q2;
				// Normalize
				result.RestoreColumnPrefixRecursive(true);

				// Push in the wrappe query
				BaseSQLContext c = result.SQLContext;
				if ((!string.IsNullOrEmpty(limitOffset)) || (!string.IsNullOrEmpty(limitCount)))
				{
					// A statement with several parts, or one whose first part is not a plain
					// select expression, is wrapped so that there is a single select that can take
					// the new WHERE conditions.
					if (result.Count > 1 || !(result[0] is SQLSubQuerySelectExpression))
						result = c.SyntaxProvider.WrapQuery(result);

					SQLExpressionItem offsetExpression = null;
					if (!string.IsNullOrEmpty(limitOffset))
						offsetExpression = c.ParseExpression(limitOffset);

					SQLExpressionItem countExpression = null;
					if (!string.IsNullOrEmpty(limitCount))
						countExpression = c.ParseExpression(limitCount);

					// After the optional wrap, this test holds whenever the wrap produced a single
					// select expression; the conditions are attached only inside this block.
					if ((result.Count == 1) && (result[0] is SQLSubQuerySelectExpression))
					{
						SQLSubQuerySelectExpression resultSubQuerySelectExp = (SQLSubQuerySelectExpression)result[0];
						if (countExpression != null || offsetExpression != null)
						{
							// The conditions are gathered into one AND, with the ROWNUM bound
							// first and any existing WHERE after it.
							SQLExpressionAnd expressionAnd = new SQLExpressionAnd(c);
							SQLExpressionOperatorBinary expressionBinaryOffset = null;
							if (offsetExpression != null)
							{
								// ROWNUM counts only the rows that pass its own WHERE, so the offset is skipped
								// in a wrapper, on the rows numbered as RN in this query
								expressionBinaryOffset = new SQLExpressionOperatorBinary(c);
								SQLExpressionColumn lExpressionColumn = new SQLExpressionColumn(c);
								lExpressionColumn.Column = new SQLObjectColumn(c);
								lExpressionColumn.Column.AddKeyword("RN");
								expressionBinaryOffset.LExpression = lExpressionColumn;
								expressionBinaryOffset.OperatorObj = new SQLOperator(c, ">");
								expressionBinaryOffset.RExpression = offsetExpression;
							}
							if (countExpression != null)
							{
								SQLExpressionOperatorBinary expressionBinary = new SQLExpressionOperatorBinary(c);
								SQLExpressionColumn lExpressionColumn = new SQLExpressionColumn(c);
								lExpressionColumn.Column = new SQLObjectColumn(c);
								lExpressionColumn.Column.AddKeyword("ROWNUM");
								expressionBinary.LExpression = lExpressionColumn;
								expressionBinary.OperatorObj = new SQLOperator(c, "<=");

								int offset;
								int count;
								// With no offset, the count bounds ROWNUM directly. For example,
								// count 5 gives ROWNUM <= 5.
								if (offsetExpression == null)
								{
									expressionBinary.RExpression = countExpression;
								}
								else if (((offsetExpression is SQLExpressionConstant) && (countExpression is SQLExpressionConstant)) &&
									((((SQLExpressionConstant)offsetExpression).Count == 1) && (((SQLExpressionConstant)countExpression).Count == 1)) &&
									(((((SQLExpressionConstant)offsetExpression)[0]) is AstTokenNumber) && (((((SQLExpressionConstant)countExpression)[0])) is AstTokenNumber)) &&
									int.TryParse(((AstTokenNumber)(((SQLExpressionConstant)offsetExpression)[0])).Token, out offset) && int.TryParse(((AstTokenNumber)((((SQLExpressionConstant)countExpression)[0]))).Token, out count))
								{
									// When both limits are single integer literals, the bound is
									// folded into one number. For example, offset 10 and count 5
									// give ROWNUM <= 15, and the parsed count expression is
									// disposed because it is no longer referenced.
									expressionBinary.RExpression = new SQLExpressionConstant(c);
									((SQLExpressionConstant)(expressionBinary).RExpression).AddNumber(Convert.ToString(offset + count));
									countExpression.Dispose();
								}
								else
								{
									// Otherwise the bound becomes offset + count. The offset is
									// cloned because the original offset expression is already the
									// right side of RN > offset.
									SQLExpressionOperatorBinary sumExpression = new SQLExpressionOperatorBinary(c);
									sumExpression.LExpression = offsetExpression.Clone(c);
									sumExpression.OperatorObj = new SQLOperator(c, "+");
									sumExpression.RExpression = countExpression;
									expressionBinary.RExpression = sumExpression;
								}
								expressionAnd.Add(expressionBinary);
							}
							// The existing WHERE is kept as a further AND operand, so the original
							// filter still applies together with the ROWNUM bound.
							if (resultSubQuerySelectExp.Where != null)
								expressionAnd.Add(resultSubQuerySelectExp.Where);

							// With only an offset and no original WHERE, the AND stays empty and
							// the WHERE is left unset.
							if (expressionAnd.Count > 0)
								resultSubQuerySelectExp.Where = expressionAnd;

							// ROWNUM is exposed as RN, and the query is wrapped again so that the
							// outer WHERE RN > offset filters on numbers assigned inside. For
							// example, offset 10 and count 5 give inner ROWNUM <= 15 and outer RN
							// > 10, which is rows 11 to 15.
							if (expressionBinaryOffset != null)
							{
								SQLSelectItemExpression rowNumber = new SQLSelectItemExpression(c);
								SQLExpressionColumn rowNumberColumn = new SQLExpressionColumn(c);
								rowNumberColumn.Column = new SQLObjectColumn(c);
								rowNumberColumn.Column.AddKeyword("ROWNUM");
								rowNumber.Expression = rowNumberColumn;
								rowNumber.Alias = new SQLAliasExpressionAlias(c);
								rowNumber.Alias.Alias = new AstTokenIdentifier(c, "RN");
								resultSubQuerySelectExp.SelectItems.Add(rowNumber);
								result = c.SyntaxProvider.WrapQuery(result);
								((SQLSubQuerySelectExpression)result[0]).Where = expressionBinaryOffset;
							}
						}
					}
				}

				// Normalize once again
				ArrayList previousTables = new ArrayList();
				ArrayList previousQueries = new ArrayList();
				// The rewritten tree is prepared again, and the two work lists are emptied in the
				// finally block whether or not preparation throws.
				try
				{
					result.PrepareAndFixupRecursive(previousQueries, previousTables);
				}
				finally
				{
					previousTables.Clear();
					previousQueries.Clear();
				}
			}
			return result;
		}

		/// <summary>
		/// The base detection runs first, then the helper's number is mapped to the enum. Values 7
		/// to 11 map to Oracle7 to Oracle11, and any other number becomes Oracle11; the assignment
		/// goes through the setter, so notifications fire only on a real change.
		/// </summary>
		public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			base.DoDetectServerVersion(metadataProvider);

			int ver = LoadMetadataHelpers.CalcServerVersionOracle(metadataProvider);
			switch(ver)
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
				default:
					ServerVersion = OracleServerVersion.Oracle11;
					break;
			}
		}
		
		/// <summary>
		/// Writes only the opening SELECT * of the builder form of the stored-procedure wrapper;
		/// EndBuildWrapperForStoredProc closes it by writing a single closing parenthesis.
		/// </summary>
		public override void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("SELECT");
			builder.WriteSymbol("*");
		}

		public override void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol(")");
		}
	}
}
