/*
 * Supplies the SQL Server dialect to the query parser and metadata loaders: it chooses the scanner
 * and parser types, passes them a numeric server version, and lists the functions, operators,
 * aggregates and quoting that SQL Server accepts. The server version is shared state: it is either
 * set by hand or detected from the connection, and most metadata methods first run detection when
 * DetectServerVersion is on. Each metadata method tries an SQL Server specific helper first and
 * falls back to the base implementation when that helper returns false. The default database name
 * is cached after its first lookup and released by ResetCachedDefaultDatabaseName or Dispose. Row
 * limits are read from and written to the TOP part of a single SELECT expression.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides Microsoft SQL Server and Microsoft SQL Azure SQL dialect. Should be registered on <see cref="Query.SyntaxProvider"/>.
	/// </summary>
	[ToolboxBitmap(typeof(MSSQLSyntaxProvider), "Syntax.MSSQLSyntaxProvider.bmp")]
	[ToolboxItemAttribute(true)]
	public class MSSQLSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Holds the selected dialect version; SetServerVersion is the only path through the
		/// property that changes it, and Clone copies it directly.
		/// </summary>
		private MSSQLServerVersion FServerVersion;
		/// <summary>
		/// Cached default database name owned by this provider; GetDefaultDatabaseName fills it
		/// lazily and the provider disposes it, so callers must not dispose the instance they get
		/// back.
		/// </summary>
		private SQLQualifiedName FDefaultDatabaseName;
		private bool FDenyIntoClause = false;

		/// <summary>
		/// Specifies the version of Microsoft SQL Server database engine to use. Default value is MSSQLServerVersion.Auto - in this case, actual version will be automatically detected when a query is connected to the
		/// specified AdvConnection.
		/// </summary>

		[DefaultValue(MSSQLServerVersion.Auto)]
		public MSSQLServerVersion ServerVersion
		{
			get { return FServerVersion; }
			set { SetServerVersion(value); }
		}

		/// <summary>
		/// Hidden from the designer and not serialized because the value is fixed by
		/// GetIdentCaseSens.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override IdentCaseSensitivity IdentCaseSens
		{
			get { return GetIdentCaseSens(); }
		}

		/// <summary>
		/// If set to true, the INTO clause will be deleted automatically after parsing an SQL statement. 
		/// </summary>
		[Browsable(true)]    
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DefaultValue(false)]    
		public override bool DenyIntoClause
		{
			get { return FDenyIntoClause; }
			set { FDenyIntoClause = value; }
		}

		/// <summary>
		/// Reads always give an empty string and assignments are discarded; the property is hidden
		/// from the designer, the editor and serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public string DefaultSchema
		{
			get { return String.Empty; }
			set { ; }
		}

		#region InitializeComponent

		/// <summary>
		/// Maps generic syntax-tree node types to their SQL Server extenders; GetQueryLimits and
		/// TransformQueryLimits cast a select expression's Extender to
		/// MSSQLSubQuerySelectExpressionExtender and rely on this registration.
		/// </summary>
		public MSSQLSyntaxProvider()
			: base()
		{
			RegisterExtender(typeof(SQLExpressionItem), typeof(MSSQLExpressionItemExtender));
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(MSSQLSubQuerySelectExpressionExtender));
			RegisterExtender(typeof(SQLGroupByList), typeof(MSSQLGroupByListExtender));
			RegisterExtender(typeof(SQLSubSelectStatement), typeof(MSSQLSubSelectStatementExtender));
			RegisterExtender(typeof(SQLFromSource), typeof(MSSQLFromSourceExtender));
		}

		
		/// <summary>
		/// Designer constructor: runs the default constructor first so the extenders are
		/// registered, then adds this component to the given container.
		/// </summary>
		public MSSQLSyntaxProvider(System.ComponentModel.IContainer container)
			: this()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
		}
		#endregion

		/// <summary>
		/// Releases the cached default database name before the base disposal, whatever the
		/// disposing flag is.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (FDefaultDatabaseName != null)
			{
				FDefaultDatabaseName.Dispose();
				FDefaultDatabaseName = null;
			}
			base.Dispose(disposing);
		}

		public override BaseSyntaxProvider Clone()
		{
			// Assigns the field directly, so the clone gets the same version without
			// SetServerVersion's change notification or its update of DetectServerVersion.
			MSSQLSyntaxProvider result = (MSSQLSyntaxProvider)base.Clone();

			result.FServerVersion = ServerVersion;
			return result;
		}

		protected override Type GetScannerClass()
		{
			// Supplies the scanner type, not an instance.
			return typeof(QueryScanner2);
		}

		protected override Type GetParserClass()
		{
			return typeof(WayPointParser3);
		}

		public override string GetSyntaxProviderDescription()
		{
			return ResourceStrings.Decode("", 63168);
		}

		/// <summary>
		/// Does nothing when the value is unchanged. Otherwise stores the version, turns detection
		/// on exactly when the new value is Auto, and notifies listeners. The field is written
		/// before DetectServerVersion, so if that assignment reaches SetDetectServerVersion, its
		/// write of ServerVersion finds the same value and returns without recursing.
		/// </summary>
		void SetServerVersion(MSSQLServerVersion Value)
		{
			if (FServerVersion != Value)
			{
				FServerVersion = Value;
				DetectServerVersion = (FServerVersion == MSSQLServerVersion.Auto);
				SendNotifications();
			}
		}

		protected override void SetParserParams(BaseParser parser)
		{
		  base.SetParserParams(parser);
		  // Passes the major engine number to the parser, for example MSSQL2008 gives 10. Auto and
		  // any other unlisted value fall to the default and use 11, the same as MSSQL2012.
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
            default:
			  parser.ServerVersion = 11;
			  break;
		  }
		}

		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			// Identifiers are compared without regard to case for this dialect.
			return IdentCaseSensitivity.Insensitive;
		}
		
		/// <summary>
		/// Drops the cached name so that the next GetDefaultDatabaseName call queries the server
		/// again.
		/// </summary>
		internal override void ResetCachedDefaultDatabaseName()
		{
			if (FDefaultDatabaseName != null)
				FDefaultDatabaseName.Dispose();
			FDefaultDatabaseName = null;
		}
		
		/// <summary>
		/// Returns the cached name when present. On the first call it detects the version if
		/// needed, asks the SQL Server helper, and uses the base result when the helper gives null;
		/// whichever result is found is cached, including a null from the base.
		/// </summary>
		public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			if (FDefaultDatabaseName != null)
				return FDefaultDatabaseName;
			
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);
			
			FDefaultDatabaseName = LoadMetadataHelpers.GetDefaultDatabaseNameMSSQL(sqlContext);
			if (FDefaultDatabaseName == null)
				FDefaultDatabaseName = base.GetDefaultDatabaseName(sqlContext);
			
			return FDefaultDatabaseName;
		}
		
		/// <summary>
		/// The list is filled by the SQL Server helper or, when that helper returns false, by the
		/// base; "dbo" is then appended unless an identifier with the same text is already there,
		/// so it is added at most once.
		/// </summary>
		public override void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			if (DetectServerVersion)
				DoDetectServerVersion(sqlContext.MetadataProvider);
			
			if (!LoadMetadataHelpers.GetDefaultSchemaNamesMSSQL(sqlContext, defaultSchemaNames))
				base.GetDefaultSchemaNames(sqlContext, defaultSchemaNames);
			
			if (defaultSchemaNames.ContainsSameIdStr("dbo"))
				return;

			defaultSchemaNames.AddIdentifier("dbo");
		}
		
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
		  // Clears the list first, so anything the caller put in it is discarded.
		  names.Clear();
		  names.AddIdentifier("COUNT", false);
		  names.AddIdentifier("COUNT_BIG", false);
		}
		
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
		  // Leaves the list empty for this dialect.
		  names.Clear();
		}
		
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
		  names.Clear();
		  names.AddIdentifier("ANY", false);
		  names.AddIdentifier("COUNT", false);
		  names.AddIdentifier("COUNT_BIG", false);
		  names.AddIdentifier("CHECKSUM_AGG", false);
		  names.AddIdentifier("AVG", false);
		  names.AddIdentifier("SUM", false);
		  names.AddIdentifier("MIN", false);
		  names.AddIdentifier("MAX", false);
		  names.AddIdentifier("STDEV", false);
		  names.AddIdentifier("STDEVP", false);
		  names.AddIdentifier("VAR", false);
		}

		public override void GetComparisonOperators(IList list)
		{
			// Replaces the list contents with the fixed operators plus two names read from the
			// resource table.
			list.Clear();
			list.Add("=");
			list.Add("!=");
			list.Add("<>");
			list.Add(">");
			list.Add(">=");
			list.Add("<");
			list.Add("<=");
			list.Add(ResourceStrings.Decode("", 59661));
			list.Add(ResourceStrings.Decode("", 63688));
		}


		/// <summary>
		/// Returns the string to quote tokens on the left. It can be one char or more chars.
		/// </summary>
		public override string GetQuoteBegin()
		{
			// For example, the name Order Details is written as [Order Details].
			return "[";
		}

		/// <summary>
		/// Returns the string to quote tokens on the right. It can be one char or more chars.
		/// </summary>
		public override string GetQuoteEnd()
		{
			return "]";
		}

		/// <summary>
		/// Returns true if the database and this SQL scanning and parsing support procedures
		/// </summary>
		public override bool IsSupportProcedures()
		{
			return true;
		}

		/// <summary>
		/// Returns true if the database and this SQL scanning and parsing support schemas
		/// </summary>
		public override bool IsSupportSchemas()
		{
			return true;
		}
		
		public override bool IsSupportTransactSQLJoins()
		{
			// True only for explicit versions ordered at or below MSSQL2000 in the enum; Auto is
			// excluded even if it orders within that range.
			return ((ServerVersion <= MSSQLServerVersion.MSSQL2000) && (ServerVersion != MSSQLServerVersion.Auto));
		}

		public override bool IsSupportCTE()
		{
			return true;
		}
		
		public override bool IsSupportLimitCount()
		{
			return true;
		}

		public override void GetUnionOperatorList(IList sl)
		{
			// EXCEPT and INTERSECT are appended only for versions ordered at or after MSSQL2005 in
			// the enum; lower versions keep the base list unchanged.
			base.GetUnionOperatorList(sl);
			if (ServerVersion < MSSQLServerVersion.MSSQL2005)
				return;
				
			sl.Add("EXCEPT");
			sl.Add("INTERSECT");
		}

	  public override Type GetEditPropsFormClass(object forObj)
	  {
		// Type checks run in order and the first match chooses the form; any other object is
		// passed to the base.
		if (forObj is Link)
		  return ControlFactory.GetLinkPropertiesFormType();
		else if (forObj is DataSource)
		  return ControlFactory.GetDataSourcePropertiesFormType();
		else if (forObj is UnionSubQuery)
		  return ControlFactory.GetQueryPropertiesMSSQLFormType();
		else
		  return base.GetEditPropsFormClass(forObj); 
	  }
			
	  public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
	  {
		// Base names come first and these are appended; multi-word forms such as NEXT VALUE FOR
		// are added as single entries, and the last entries are read from the resource table.
		base.GetBuiltinFunctionNames(names);
		names.AddBuiltin("IN");
		
		names.AddBuiltin("CAST");
		names.AddBuiltin("CONTAINEDTABLE");
		names.AddBuiltin("NULLIF");
		names.AddBuiltin("COALESCE");
		names.AddBuiltin("CONVERT");
		names.AddBuiltin("CHOOSE");
		names.AddBuiltin("FREETEXTTABLE");
		names.AddBuiltin("TRY_CAST");
		names.AddBuiltin("SUBSTRING");
		names.AddBuiltin("TRY_CONVERT");
		names.AddBuiltin("IIF");
		names.AddBuiltin("PARSE");
		names.AddBuiltin("OPENJSON");
		names.AddBuiltin("NEXT VALUE FOR");
		names.AddBuiltin("WITHIN GROUP");
		names.AddBuiltin("FORMAT");
		names.AddBuiltin("LEFT");
		names.AddBuiltin("GROUPING");
		names.AddBuiltin("LEN");
		names.AddBuiltin("CONCAT");
		names.AddBuiltin("STRING_AGG");
		names.AddBuiltin("RIGHT");
		names.AddBuiltin("STRING_ESCAPE");
		names.AddBuiltin("JSON_QUERY");
		names.AddBuiltin("JSON_MODIFY");
		names.AddBuiltin("JSON_VALUE");
		names.AddBuiltin("ISJSON");
		names.AddBuiltin("GROUPING_ID");
		names.AddBuiltin("UNPIVOT");
		names.AddBuiltin("COLUMNS_UPDATED");
		names.AddBuiltin("UPDATE");
		names.AddBuiltin("JSON_ARRAY");
		names.AddBuiltin("FOR_JSON");
		names.AddBuiltin("SESSIONPROPERTY");
		names.AddBuiltin("USER_ID");
		names.AddBuiltin("TRY_PARSE");
		names.AddBuiltin("SYSTEM_USER");
		names.AddBuiltin("SESSION_USER");
		names.AddBuiltin("CURRENT_TIMESTAMP");
		names.AddBuiltin("GET_TRANSMISSION_STATUS");
		names.AddBuiltin("USER_NAME");
		names.AddBuiltin("NODES");
		names.AddBuiltin("IDENTITY");
		names.AddBuiltin("OPENXML");
		names.AddBuiltin("IDENT_SEED");
		names.AddBuiltin("IDENT_CURRENT");
		names.AddBuiltin("IDENT_INCR");
		names.AddBuiltin("APP_NAME");
		names.AddBuiltin("TSEQUAL");
		names.AddBuiltin("TRY_PARSE");
		names.AddBuiltin("ASCII");
		names.AddBuiltin("PATINDEX");
		names.AddBuiltin("NCHAR");
		names.AddBuiltin("STR");
		names.AddBuiltin("QUOTENAME");
		names.AddBuiltin("RIGHT");
		names.AddBuiltin("LTRIM");
		names.AddBuiltin("LEN");
		names.AddBuiltin("STUFF");
		names.AddBuiltin("CHARINDEX");
		names.AddBuiltin("SOUNDEX");
		names.AddBuiltin("STRING_ESCAPE");
		names.AddBuiltin("UNICODE");
		names.AddBuiltin("REPLACE");
		names.AddBuiltin("LEFT");
		names.AddBuiltin("SPACE");
		names.AddBuiltin("PARSENAME");
		names.AddBuiltin("TRANSLATE");
		names.AddBuiltin("SUBSTRING");
		names.AddBuiltin("REVERSE");
		names.AddBuiltin("CONCAT_WS");
		names.AddBuiltin("DIFFERENCE");
		names.AddBuiltin("CONCAT");
		names.AddBuiltin("SESSION_CONTEXT");
		names.AddBuiltin("DECRYPTBYASYMKEY");
		names.AddBuiltin("IS_SRVROLEMEMBER");
		names.AddBuiltin("USER_NAME");
		names.AddBuiltin("SYMKEYPROPERTY");
		names.AddBuiltin("PUBLIC");
		names.AddBuiltin("DECRYPTBYCERT");
		names.AddBuiltin("BIT");
		names.AddBuiltin("DB_NAME");
		names.AddBuiltin("IS_OBJECTSIGNED");
		names.AddBuiltin("IS_MEMBER");
		names.AddBuiltin("DATALENGTH");
		names.AddBuiltin("GETACETYPE");
		names.AddBuiltin("EVENTDATA");
		names.AddBuiltin("ASYMKEYPROPERTY");
		names.AddBuiltin("SQRT");
		names.AddBuiltin("COS");
		names.AddBuiltin("ABS");
		names.AddBuiltin("CHECKSUM");
		names.AddBuiltin("EXP");
		names.AddBuiltin("SIGN");
		names.AddBuiltin("LEN");
		names.AddBuiltin("DB_ID");
		names.AddBuiltin("RAND");
		names.AddBuiltin("ATN2");
		names.AddBuiltin("ACOS");
		names.AddBuiltin("DEGREES");
		names.AddBuiltin("LOG");
		names.AddBuiltin("PI");
		names.AddBuiltin("TAN");
		names.AddBuiltin("POWER");
		names.AddBuiltin("ATN");
		names.AddBuiltin("ROUND");
		names.AddBuiltin("ASIN");
		names.AddBuiltin("STDEV");
		names.AddBuiltin("SIN");
		names.AddBuiltin("LOG10");
		names.AddBuiltin("CEILING");
		names.AddBuiltin("FLOOR");
		names.AddBuiltin("SQUARE");
		names.AddBuiltin("COT");
		names.AddBuiltin("RADIANS");
		names.AddBuiltin("DB_NAME");
		names.AddBuiltin("AVG");
		names.AddBuiltin("MIN");
		names.AddBuiltin("SUM");
		names.AddBuiltin("MAX");
		names.AddBuiltin("CASE");
		names.AddBuiltin(ResourceStrings.Decode("", 61554));
		names.AddBuiltin(ResourceStrings.Decode("", 58524));
		names.AddBuiltin(ResourceStrings.Decode("", 58227));
		names.AddBuiltin(ResourceStrings.Decode("", 63300));
		names.AddBuiltin(ResourceStrings.Decode("", 59653));
		names.AddBuiltin(ResourceStrings.Decode("", 59620));
		names.AddBuiltin(ResourceStrings.Decode("", 58947));
		names.AddBuiltin(ResourceStrings.Decode("", 58609));
		names.AddBuiltin(ResourceStrings.Decode("", 61967));
		names.AddBuiltin(ResourceStrings.Decode("", 60388));
		names.AddBuiltin(ResourceStrings.Decode("", 62968));
		names.AddBuiltin(ResourceStrings.Decode("", 58583));
		names.AddBuiltin(ResourceStrings.Decode("", 60335));
		names.AddBuiltin(ResourceStrings.Decode("", 63420));
	  }

	  public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
	  {
		// The WHERE 1 = 2 condition matches no rows, so the query returns only the column layout.
		// A null or empty fieldName selects every column: with objectExpression dbo.T the text
		// ends in "* FROM dbo.T WHERE 1 = 2".
		return ResourceStrings.Decode("", 57923) + (string.IsNullOrEmpty(fieldName) ? "*" : fieldName) + " FROM " + objectExpression + " WHERE 1 = 2";
	  }

	  public override void GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
	  {
		// Runs version detection before the helper call; when the SQL Server helper returns false
		// the base loader fills the list instead.
		if (DetectServerVersion)
		  DoDetectServerVersion(sqlContext.MetadataProvider);
		if (!LoadMetadataHelpers.GetDatabaseListMSSQL(sqlContext, databaseList))
		  base.GetDatabaseList(sqlContext, databaseList);
	  }
	  
	  public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
	  {
		// Runs version detection before loading; when the SQL Server helper returns false the base
		// loader is used.
		if (DetectServerVersion)
		  DoDetectServerVersion(sqlContext.MetadataProvider);
		if (!LoadMetadataHelpers.LoadMetadataObjectsMSSQL(sqlContext, metadataContainer, metadataFilter, database))
		  base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
	  }
	  
	  public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
	  {
		// Runs version detection before loading; when the SQL Server helper returns false the base
		// loader is used.
		if (DetectServerVersion)
		  DoDetectServerVersion(sqlContext.MetadataProvider);
		if (!LoadMetadataHelpers.LoadMetadataRelationsMSSQL(sqlContext, metadataContainer, metadataFilter, database))
		  base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
	  }

	  public override void LoadMetadataCustomAggregateNames(BaseSQLContext sqlContext, MetadataContainer metadataContainer, SQLQualifiedName database)
	  {
		// Declared outside the try blocks so the finally block can close it.
		IDataReader dbdr = null;
		if (DetectServerVersion)
		  DoDetectServerVersion(sqlContext.MetadataProvider);
		// Returns without changes for versions below MSSQL2000, when no metadata provider is set,
		// or when that provider cannot run SQL.
		if ((int)ServerVersion < (int)MSSQLServerVersion.MSSQL2000) return;
		if (sqlContext.MetadataProvider == null) return;
		if (!sqlContext.MetadataProvider.CanExecSQL) return;

		try
		{
		  String dbName;
		  // With no database given, the default database name is used as the prefix; the result
		  // ends in a dot so it can stand directly before sys.objects and sys.schemas.
		  if (Helpers.IsQualifiedNameEmpty(database))
		  {
			SQLQualifiedName defdb = this.GetDefaultDatabaseName(sqlContext);
			dbName = defdb.QualifiedNameForServer + ".";
		  }
		  else
		  {
			dbName = database.QualifiedNameForServer + ".";
		  }
		  // Selects schema and object names of sys.objects rows whose type code is AF or FT, in
		  // the chosen database.
		  string sql = String.Format(
"select s.name as schemaName, o.name as Name" + Environment.NewLine +
"from {0}sys.objects o" + Environment.NewLine +
"left join {0}sys.schemas s on s.schema_id = o.schema_id" + Environment.NewLine +
"where (o.type = 'AF' or o.type = 'FT')"
			  , dbName);
		  try
		  {
			dbdr = sqlContext.MetadataProvider.ExecSQL(sql, false);
			if (dbdr != null)
			{
			  int sn = dbdr.GetOrdinal("schemaName");
			  int nn = dbdr.GetOrdinal("Name");
			  while (dbdr.Read())
			  {
				// Builds database, schema and name into one dotted string; for database Sales,
				// schema dbo and object Agg this is Sales.dbo.Agg before parsing.
				string sname = (dbName + dbdr.GetString(sn) + ".") + dbdr.GetString(nn);
				using (SQLQualifiedName s = sqlContext.ParseQualifiedNameQuoteIfNeed(sname))
				{
				  // Names that fail to parse are skipped, and a name already in the container is
				  // not added a second time.
				  if (s != null)
					if (metadataContainer.CustomAggregateFunctions.FindByName(s) == -1)
					  metadataContainer.CustomAggregateFunctions.Add(s);
				}
			  }
			}
		  }
		  finally
		  {
			// Closes the reader even when reading fails; the outer catch then discards the error,
			// so names added before the failure stay in the container.
			if (dbdr != null && !dbdr.IsClosed)
			  dbdr.Close();
		  }
		}
		catch { ; }
	  }

	  /// <summary>
	  /// Doubles each single quote so the value can sit inside a T-SQL string literal, for example
	  /// O'Brien becomes O''Brien; null is returned as null.
	  /// </summary>
	  private static string EscapeLiteral(string value)
	  {
		return value == null ? null : value.Replace("'", "''");
	  }

	  public override void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
	  {
		if (DetectServerVersion)
		  DoDetectServerVersion(sqlContext.MetadataProvider);
		// Object and schema names are rendered without quotes because they are placed inside
		// string literals; the database name keeps its quotes because it prefixes catalog object
		// names.
		string sn = metadataObject.Name.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);
		string schema = metadataObject.Schema.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);
		string dbName = metadataObject.Database.SimpleSQL(sqlContext.SQLBuilderExpressionForServer) + ".";
		// Returns without loading when neither source is usable: the catalog-view source needs
		// version MSSQL2005 or later and all four sys views, and the INFORMATION_SCHEMA source
		// needs all five of its views.
		if (((((((int)ServerVersion < (int)MSSQLServerVersion.MSSQL2005) ||
			   !sqlContext.IsTableExists(dbName + "sys.sql_modules")) ||
			  !sqlContext.IsTableExists(dbName + "sys.columns")) ||
			 !sqlContext.IsTableExists(dbName + "sys.types")) ||
			!sqlContext.IsTableExists(dbName + "sys.all_parameters")) &&
		   ((((!sqlContext.IsTableExists(dbName + "INFORMATION_SCHEMA.ROUTINES") ||
			  !sqlContext.IsTableExists(dbName + "INFORMATION_SCHEMA.PARAMETERS")) ||
			 !sqlContext.IsTableExists(dbName + "INFORMATION_SCHEMA.TABLES")) ||
			!sqlContext.IsTableExists(dbName + ResourceStrings.Decode("", 60146))) ||
		   !sqlContext.IsTableExists(dbName + ResourceStrings.Decode("", 60148))))
		  return;

		MetadataFieldsFetcherFromQuery fetcher = new MetadataFieldsFetcherFromQuery(sqlContext);
		// Query choice depends only on the version, so on MSSQL2005 or later the catalog-view
		// query is used.
		if ((int)ServerVersion >= (int)MSSQLServerVersion.MSSQL2005)
		{
		  fetcher.Query = ResourceStrings.Decode("", 58742) + dbName + ResourceStrings.Decode("", 59494)
			+ ResourceStrings.Decode("", 62448) + dbName
			+ ResourceStrings.Decode("", 60557) + dbName
			+ ResourceStrings.Decode("", 60479) + dbName
			+ ResourceStrings.Decode("", 61644) + dbName
			+ ResourceStrings.Decode("", 57802) + dbName
			+ ResourceStrings.Decode("", 61517) + dbName
			+ ResourceStrings.Decode("", 62001) + dbName
			+ ResourceStrings.Decode("", 59476) + EscapeLiteral(sn)
			+ ResourceStrings.Decode("", 61036) + EscapeLiteral(schema)
			+ ResourceStrings.Decode("", 61368);
		}
		else
		{
		  fetcher.Query = ResourceStrings.Decode("", 62776)
			+ ResourceStrings.Decode("", 62448) + dbName
			+ ResourceStrings.Decode("", 58386) + dbName
			+ ResourceStrings.Decode("", 58595) + dbName
			+ ResourceStrings.Decode("", 60722) + dbName
			+ ResourceStrings.Decode("", 60713) + dbName
			+ ResourceStrings.Decode("", 62665) + dbName
			+ ResourceStrings.Decode("", 60906) + dbName
			+ ResourceStrings.Decode("", 63399) + EscapeLiteral(sn)
			+ ResourceStrings.Decode("", 57886) + EscapeLiteral(schema)
			+ ResourceStrings.Decode("", 58772);
		}
		// Tells the fetcher which result columns carry each field property; nullable, primary and
		// read-only are flagged by the integer 1.
		fetcher.NameFieldName = "name";
		fetcher.ServerTypeFieldName = "type";
		fetcher.SizeFieldName = "size";
		fetcher.PrecisionFieldName = "prec";
		fetcher.ScaleFieldName = "scale";
		fetcher.NullableFieldName = "nullable";
		fetcher.NullableValue = (Int32)1;
		fetcher.PrimaryFieldName = "isprimary";
		fetcher.PrimaryValue = (Int32)1;
		fetcher.ReadOnlyFieldName = "readonly";
		fetcher.ReadOnlyValue = (Int32)1;
		fetcher.LongDescriptionFieldName = "desc_eng";
		fetcher.LoadFields(metadataObject.Fields);
	  }

	  public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
	  {
		// The SQL Server helper decides first; only an Unknown answer is passed on to the base.
		SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsMSSQL(metadataProvider);
		if (result == SyntaxSupportsConectedServer.Unknown)
		  result = base.IsSupportConectedServer(metadataProvider);
		return result;
	  }

	  public override bool IsFixedSizeType(String type) 
	  {
		// Returns false for datetime, text, ntext, image, timestamp and one name read from the
		// resource table, compared ignoring case; every other type, including null, gives true.
		return (String.Compare(type, "datetime", StringComparison.OrdinalIgnoreCase) != 0) && (String.Compare(type, "text", StringComparison.OrdinalIgnoreCase) != 0) && (String.Compare(type, "ntext", StringComparison.OrdinalIgnoreCase) != 0) && (String.Compare(type, "image", StringComparison.OrdinalIgnoreCase) != 0) && (String.Compare(type, ResourceStrings.Decode("", 57678), StringComparison.OrdinalIgnoreCase) != 0) && !(String.Compare(type, "timestamp", StringComparison.OrdinalIgnoreCase) == 0);
	  }

	  public override bool IsInnerKeywordInLinksMandatory()
	  {
		return false;
	  }

		/// <summary>
		/// Handles only a query that consists of one SELECT expression with a TOP part; otherwise
		/// both outputs stay empty and the result is false. The offset is always empty, and a TOP
		/// that is not a row count still returns true with an empty count.
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = @"";
			limitCount = @"";
			if (query == null)
				return false;
			if (query.Count != 1)
				return false;
			if (!(query[0] is SQLSubQuerySelectExpression))
				return false;
			SQLSubQuerySelectExpression e = (SQLSubQuerySelectExpression)query[0];
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)e.Extender;
			SQLSubQueryTopPart top = extender.Top;
			if (top == null)
				return false;
			if (top is SQLSubQueryTopRows)
			{
				SQLSubQueryTopRows rows = (SQLSubQueryTopRows)top;
				if (rows.Count != null)
					limitCount = rows.Count.SimpleSQL(query.SQLContext.SQLBuilderExpressionForServer);
			}
			return true;
		}

		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement result = null;
			if (query == null)
				return result;
			// Works on a clone, so the caller's query is left untouched.
			result = (SQLSubSelectStatement)query.Clone(query.SQLContext);
			result.RestoreColumnPrefixRecursive(true);
			BaseSQLContext context = result.SQLContext;
			// A union or a non-SELECT first item is wrapped so the TOP can be placed on a single
			// outer SELECT.
			if ((result.Count > 1) || !(result[0] is SQLSubQuerySelectExpression))
				result = context.SyntaxProvider.WrapQuery(result);
			if ((result.Count == 1) && (result[0] is SQLSubQuerySelectExpression))
			{
				var e = (SQLSubQuerySelectExpression)result[0];
				MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)e.Extender;
				// Any existing TOP is removed first; if limitCount is empty or does not parse, the
				// result has no TOP at all.
				Helpers.Free(ref extender.Top);
				if (!string.IsNullOrEmpty(limitCount))
				{
					SQLExpressionItem expr = context.ParseExpression(limitCount);
					if (expr != null)
					{
						SQLSubQueryTopRows trows = new SQLSubQueryTopRows(context);
						trows.Count = expr;
						extender.Top = trows;
					}
				}
			}
			// Scratch lists for PrepareAndFixupRecursive; they are cleared even when that call
			// throws.
			var arr1 = new System.Collections.ArrayList();
			var arr2 = new System.Collections.ArrayList();
			try
			{
				result.PrepareAndFixupRecursive(arr2, arr1);
			}
			finally
			{
				arr1.Clear();
				arr2.Clear();
			}
			return result;
		}
		
	  public override void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, SQLQualifiedName fromDatabase)
	  {
		if (DetectServerVersion)
		  DoDetectServerVersion(sqlContext.MetadataProvider);
		if (!LoadMetadataHelpers.GetSchemaListMSSQL(sqlContext, schemaList, fromDatabase))
		  base.GetSchemaList(sqlContext, schemaList, fromDatabase);
	  }

	  /// <summary>
	  /// Turning detection on resets the version to Auto; turning it off while the version is Auto
	  /// fixes it at MSSQL2012.
	  /// </summary>
	  protected override void SetDetectServerVersion(bool detectServerVersion)
	  {
		base.SetDetectServerVersion(detectServerVersion);
		if (DetectServerVersion)
		  ServerVersion = MSSQLServerVersion.Auto;
		else if (ServerVersion == MSSQLServerVersion.Auto)
		  ServerVersion = MSSQLServerVersion.MSSQL2012;
	  }

	  /// <summary>
	  /// Maps the detected major number to the enum, for example 9 gives MSSQL2005; unknown
	  /// numbers, such as 15, fall to MSSQL2012. When the version was Auto, this assignment changes
	  /// it and SetServerVersion turns detection off, so later metadata calls skip this step.
	  /// </summary>
	  public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
	  {
		base.DoDetectServerVersion(metadataProvider);
		var ver = LoadMetadataHelpers.CalcServerVersionMSSQL(metadataProvider);
		switch (ver)
		{
		  case 11:
			ServerVersion = MSSQLServerVersion.MSSQL2012; break;
		  case 10:
			ServerVersion = MSSQLServerVersion.MSSQL2008; break;
		  case 9:
			ServerVersion = MSSQLServerVersion.MSSQL2005; break;
		  case 8:
			ServerVersion = MSSQLServerVersion.MSSQL2000; break;
		  case 7:
			ServerVersion = MSSQLServerVersion.MSSQL7; break;
		  default: // unknown server - as MSSQL2012
            ServerVersion = MSSQLServerVersion.MSSQL2012; break;
		}
	  }

	}
}
