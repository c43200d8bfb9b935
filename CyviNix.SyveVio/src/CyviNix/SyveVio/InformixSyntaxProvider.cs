/*
 * Configures the SQL builder for Informix. It supplies the scanner and parser types and registers
 * Informix extenders for select statements and subqueries. Each parser receives the server version
 * and the double-quoted identifier setting. Both settings can be set directly or by
 * DoDetectServerVersion from metadata, and changing either raises notifications. Row limits are
 * read from a LIMIT clause or from SKIP/FIRST, but are written back only as SKIP/FIRST. Metadata
 * loading tries the Informix helpers first and falls back to the base implementation when they
 * return false.
 */
using System;
using System.Security;
using System.ComponentModel;
using System.Collections;
using System.Drawing.Design;
using System.Globalization;
using System.Drawing;

namespace CyviNix.SyveVio
{
[System.Drawing.ToolboxBitmap(typeof(InformixSyntaxProvider), "Syntax.InformixSyntaxProvider.bmp")]
[System.ComponentModel.ToolboxItem(true)]
public class InformixSyntaxProvider : BaseSyntaxProvider
{
		/// <summary>
		/// The constructor overwrites this initial value with DS10, so a new instance starts at
		/// DS10 until a caller or DoDetectServerVersion changes it.
		/// </summary>
		private InformixVersion fServerVersion = InformixVersion.DS11;

		/// <summary>
		/// The setter goes through SetServerVersion, which notifies only on a real change. The
		/// value is cast to int for the parser, and IsSupportDerivedTables compares it against 3.
		/// </summary>
		public InformixVersion ServerVersion {
			get {
				return fServerVersion;
			}
			set {
				SetServerVersion(value);
			}
		}

		/// <summary>
		/// The getter ignores whatever the setter stored, because GetIdentCaseSens here always
		/// returns Insensitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(IdentCaseSensitivity.Insensitive)]
		public override IdentCaseSensitivity IdentCaseSens {
			get {
				return GetIdentCaseSens();
			}
			set {
				SetIdentCaseSens(value);
			}
		}

		private bool fSupportQuotedIdentifiers = true;

		/// <summary>
		/// Notifies only when the value actually changes. SetParserParams passes it to each parser
		/// as DoubleQuotedIdentifiers.
		/// </summary>
		public bool SupportQuotedIdentifiers {
			get {
				return fSupportQuotedIdentifiers;
			}
			set {
				if (fSupportQuotedIdentifiers == value)
					return;
				fSupportQuotedIdentifiers = value;
				SendNotifications();
			}
		}

		/// <summary>
		/// GetQueryLimits and TransformQueryLimits cast the Extender of these node types to the
		/// Informix extender classes registered here.
		/// </summary>
		public InformixSyntaxProvider() : base()
		{
			fServerVersion = InformixVersion.DS10;

			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(InformixSQLSubQuerySelectExpressionExtender));
			RegisterExtender(typeof(SQLSubSelectStatement), typeof(InformixSQLSubSelectStatementExtender));
			RegisterExtender(typeof(SQLSelectStatement), typeof(InformixSQLSelectStatementExtender));

			IdentCaseSens = IdentCaseSensitivity.Insensitive;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the extenders are registered before the
		/// instance adds itself to the container.
		/// </summary>
		public InformixSyntaxProvider(System.ComponentModel.IContainer container) : this()
		{
			container.Add(this);
		}

		public override BaseSyntaxProvider Clone()
		{
			// ServerVersion is assigned through the property, so the clone raises a notification
			// only if its copied version differs.
			InformixSyntaxProvider cloned = (InformixSyntaxProvider)base.Clone();
			cloned.ServerVersion = ServerVersion;
			return cloned;
		}

		protected override Type GetScannerClass()
		{
			return typeof(InformixScanner);
		}

		protected override Type GetParserClass()
		{
			return typeof(InformixParser);
		}

		public override string GetSyntaxProviderDescription()
		{
			return "descriptionInformix";
		}

		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return IdentCaseSensitivity.Insensitive;
		}

		private void SetServerVersion(InformixVersion value)
		{
			if (fServerVersion != value)
			{
				fServerVersion = value;
				SendNotifications();
			}
		}

		/// <summary>
		/// The base parameters are applied first, then the server version (as its integer value)
		/// and the quoted identifier flag are set on top.
		/// </summary>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);
			parser.ServerVersion = (int)ServerVersion;
			parser.DoubleQuotedIdentifiers = this.SupportQuotedIdentifiers;
		}

		/// <summary>
		/// Every aggregate list method clears the list first, so its result replaces the caller's
		/// contents. Here COUNT is the only name accepted with a star.
		/// </summary>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}

		/// <summary>
		/// Leaves the list empty.
		/// </summary>
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}

		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("ALL", false);
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("DISTINCT", false);
			names.AddIdentifier("UNIQUE", false);
			names.AddIdentifier("AVG", false);
			names.AddIdentifier("MAX", false);
			names.AddIdentifier("MEDIAN", false);
			names.AddIdentifier("MIN", false);
		}

		/// <summary>
		/// Unlike the aggregate methods, this appends to the base list without clearing it.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin("REPLACE");
			names.AddBuiltin("SPACE");
			names.AddBuiltin("ARCSIN");
			names.AddBuiltin("INSERT");
			names.AddBuiltin("ATAN");
			names.AddBuiltin("ATAN2");
			names.AddBuiltin("CHAR");
			names.AddBuiltin("CONCAT");
			names.AddBuiltin("COS");
			names.AddBuiltin("COSH");
			names.AddBuiltin("EXP");
			names.AddBuiltin("LOG");
			names.AddBuiltin("LOG10");
			names.AddBuiltin("UPPER");
			names.AddBuiltin("LOWER");
			names.AddBuiltin("LEFT");
			names.AddBuiltin("RIGHT");
			names.AddBuiltin("ROUND");
			names.AddBuiltin("LENGTH");
			names.AddBuiltin("LN");
			names.AddBuiltin("MOD");
			names.AddBuiltin("DATE");
			names.AddBuiltin("NVL");
			names.AddBuiltin("COLDOM");
			names.AddBuiltin("DBINFO");
			names.AddBuiltin("DECODE");
			names.AddBuiltin("DIAG");
			names.AddBuiltin("UNIQUE_CONSTRAINT");
			names.AddBuiltin("REFERENTIAL_CONSTRAINT");
			names.AddBuiltin("IFX");
			names.AddBuiltin("SIN");
			names.AddBuiltin("SINH");
			names.AddBuiltin("SQRT");
			names.AddBuiltin("TAN");
			names.AddBuiltin("TANH");
			names.AddBuiltin("CURRENT");
			names.AddBuiltin("DATETIME");
			names.AddBuiltin("EXTEND");
			names.AddBuiltin("LENGTH");
			names.AddBuiltin("ASC");
			names.AddBuiltin("IFX");
			names.AddBuiltin("TRUNC");
			names.AddBuiltin("YEAR");
			names.AddBuiltin("MONTH");
			names.AddBuiltin("DAY");
			names.AddBuiltin("WEEKDAY");
			names.AddBuiltin("WEEKOFYEAR");
			names.AddBuiltin("HOUR");
			names.AddBuiltin("MINUTE");
			names.AddBuiltin("SECOND");
			names.AddBuiltin("DBINFO");
			names.AddBuiltin("NROWS");
			names.AddBuiltin("GETHINT");
			names.AddBuiltin("DEREFERENCE");
			names.AddBuiltin("DECODE");
			names.AddBuiltin("DIAG");
			names.AddBuiltin("DIAG_IML_AVAILABLE");
			names.AddBuiltin("DIAG_IML_INITIALIZE");
			names.AddBuiltin("DIAG_IML_STOP");
			names.AddBuiltin("DIAGNOSTICS");
			names.AddBuiltin("UNIQUE_CONSTRAINT");
			names.AddBuiltin("REFERENTIAL_CONSTRAINT");
			names.AddBuiltin("IFX");
			names.AddBuiltin("DBSPACE");
			names.AddBuiltin("DIAGNOSTICS");
			names.AddBuiltin("IDESCRIBE");
			names.AddBuiltin("IMAGE");
			names.AddBuiltin("DBSPACE");
			names.AddBuiltin("ERROSTR");
			names.AddBuiltin("ERROR2IX");
			names.AddBuiltin("ERRORLOG");
			names.AddBuiltin("SQLNAME");
			names.AddBuiltin("DBSERVERNAME");
			names.AddBuiltin("INITS");
			names.AddBuiltin("ERRORLOG");
		}

		public override bool IsSupportDatabases()
		{
			return false;
		}

		public override bool IsSupportSchemas()
		{
			return true;
		}

		/// <summary>
		/// Derived tables and subquery derived tables share the same threshold, so both are on or
		/// off together for a given version.
		/// </summary>
		public override bool IsSupportDerivedTables()
		{
			return (int)fServerVersion >= 3;
		}

		public override bool IsSupportSubQueryDerivedTables()
		{
			return (int)fServerVersion >= 3;
		}

		/// <summary>
		/// Both limit kinds are reported as supported. GetQueryLimits and TransformQueryLimits
		/// handle their translation to LIMIT or SKIP/FIRST.
		/// </summary>
		public override bool IsSupportLimitCount()
		{
			return true;
		}

		public override bool IsSupportLimitOffset()
		{
			return true;
		}

		/// <summary>
		/// Link and DataSource objects get their forms from ControlFactory, and any other object
		/// falls back to the base choice.
		/// </summary>
		public override System.Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link)
				return ControlFactory.GetLinkPropertiesFormType();
			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();
			return base.GetEditPropsFormClass(forObj);
		}

		/// <summary>
		/// The Informix-specific check decides first; only an Unknown result defers to the base
		/// implementation.
		/// </summary>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			SyntaxSupportsConectedServer res = LoadMetadataHelpers.IsConnectedServerIsInformix(metadataProvider);
			if (res == SyntaxSupportsConectedServer.Unknown)
				res = base.IsSupportConectedServer(metadataProvider);
			return res;
		}

		/// <summary>
		/// Names are compared case-insensitively against the variable-length and large-object
		/// types, which are not fixed size. Anything else is fixed size, including unrecognized
		/// names and null, since null never compares equal. For example, "varchar" gives false and
		/// "INTEGER" gives true.
		/// </summary>
		public override bool IsFixedSizeType(string type)
		{
			if (String.Compare(type, "BYTE", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(type, "BLOB", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(type, "TEXT", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(type, "CLOB", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(type, "VARCHAR", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(type, "NVARCHAR", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(type, "BLOB", StringComparison.OrdinalIgnoreCase) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Both outputs start empty, and a null query returns false. A LIMIT clause on the
		/// sub-select extender is checked first and yields only a count. Otherwise a single select
		/// expression with SKIP or a row count is read. For example, "SELECT SKIP 5 FIRST 10 *"
		/// gives offset "5" and count "10".
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = string.Empty;
			limitCount = string.Empty;

			if (query == null)
				return false;

			// SELECT x FROM y LIMIT 10
			SQLLimit limitSkip = ((InformixSQLSubSelectStatementExtender)query.Extender).Limit;
			if (limitSkip != null)
			{
				// Invariant culture keeps the digits in a culture-neutral form.
				limitCount = limitSkip.Limit.ToString(System.Globalization.CultureInfo.InvariantCulture);
				return true;
			}

			// SELECT SKIP 10 FIRST 10 * FROM table 
			// SELECT FIRST 10 * FROM table
			if (query.Count == 1 && query[0] is SQLSubQuerySelectExpression) {
				InformixSQLSubQuerySelectExpressionExtender extender = (InformixSQLSubQuerySelectExpressionExtender)(((SQLSubQuerySelectExpression)query[0]).Extender);
				if (extender.SkipCount != null || extender.SelectCount != null)
				{
					limitOffset = extender.SkipCount ?? string.Empty;
					// The count is taken only when the row keyword is FIRST or LIMIT. Any other
					// keyword leaves limitCount empty, yet the method still returns true because
					// SKIP or a count was present.
					if (extender.SelectRowsType != null && extender.SelectRowsType is AstTokenKeyword && (string.Equals(((AstTokenKeyword)extender.SelectRowsType).Token, "FIRST", StringComparison.OrdinalIgnoreCase) || string.Equals(((AstTokenKeyword)extender.SelectRowsType).Token, "LIMIT", StringComparison.OrdinalIgnoreCase)))
					{
						limitCount = extender.SelectCount;
					}
					return true;
				}
			}

			// no limits is defined for provided sql
			return false;
		}

		/// <summary>
		/// A null query returns null. Otherwise the clone is modified and returned, leaving the
		/// parsed tree untouched.
		/// </summary>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement result = null;

			if (query != null)
			{
				// clone query for not to work directly with parsed tree
				result = query.Clone(query.SQLContext);
			}

			if (result != null)
			{
				result.RestoreColumnPrefixRecursive(true);

				BaseSQLContext sqlContext = result.SQLContext;

				// A compound query, or one whose single item is not a select expression, is passed
				// to WrapQuery. The next block only applies limits if the result is then a single
				// select expression.
				if (result.Count > 1 || !(result[0] is SQLSubQuerySelectExpression))
				{
					result = sqlContext.SyntaxProvider.WrapQuery(result);
				}

				if (result.Count == 1 && result[0] is SQLSubQuerySelectExpression)
				{
					InformixSQLSubQuerySelectExpressionExtender extender = (InformixSQLSubQuerySelectExpressionExtender)(((SQLSubQuerySelectExpression)result[0]).Extender);

					// All three parts are reset before the new values are applied. An empty offset
					// or count therefore removes an existing SKIP or FIRST instead of keeping it.
					// For example, "SKIP 5 FIRST 10" with offset "" and count "20" becomes "FIRST
					// 20".
					extender.SkipCount = "";
					Helpers.Free(ref extender.SelectRowsType);
					extender.SelectCount = "";

					if (!string.IsNullOrEmpty(limitOffset))
					{
						extender.SkipCount = limitOffset;
					}

					if (!string.IsNullOrEmpty(limitCount))
					{
						// FIRST is always used, even if the original query had another row
						// keyword.
						extender.SelectRowsType = new AstTokenKeyword(sqlContext, "FIRST");
						extender.SelectCount = limitCount;
					}
				}

				ArrayList deleteList = new ArrayList();
				ArrayList deleteNameList = new ArrayList();

				try
				{
					// The fixup runs on the modified tree. Its two lists are only collected and
					// then discarded, and the finally block clears them even if the call throws.
					result.PrepareAndFixupRecursive(deleteNameList, deleteList, true);
				}
				finally
				{
					deleteList.Clear();
					deleteNameList.Clear();
				}
			}
			return result;
		}

		public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			base.DoDetectServerVersion(metadataProvider);

			// Major versions 8 to 11 map directly. Any other number, including ones above 11, is
			// treated as DS11. Each assignment notifies only if the value changes.
			switch (LoadMetadataHelpers.CalcServerVersionInformix(metadataProvider))
			{
				case 8:
					ServerVersion = InformixVersion.DS8;
					break;
				case 9:
					ServerVersion = InformixVersion.DS9;
					break;
				case 10:
					ServerVersion = InformixVersion.DS10;
					break;
				case 11:
					ServerVersion = InformixVersion.DS11;
					break;
				default:
					ServerVersion = InformixVersion.DS11;
					break;
			}
			SupportQuotedIdentifiers = LoadMetadataHelpers.CalcInformixSupportQuotedIdentifiers(metadataProvider);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			// The || short-circuits, so the base loader runs only when the Informix helper returns
			// false. The three loaders that follow work the same way.
			return LoadMetadataHelpers.LoadSchemasInformix(schemas, loadingOptions, ServerProps) || base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsInformix(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadFieldsInformix(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadForeignKeysInformix(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			// Unlike the loaders above, there is no base fallback here; the helper's result is
			// returned as is.
			return LoadMetadataHelpers.LoadReferencingObjectNamesInformix(list, forObject, loadingOptions, ServerProps);
		}
}
}
