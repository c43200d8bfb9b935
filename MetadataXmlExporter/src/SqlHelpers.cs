/*
 * Holds the shared static state and helper routines used across the program: decoded interface and
 * connection texts, XML element names, type-mapping tables filled by the static constructor, and
 * stateless functions grouped by concern. The expression helpers rewrite SqlExpression trees in
 * place. NormalizeTree cancels stacked NegationNode pairs, swaps a negated composite for the other
 * composite kind, flattens nested composites of one type and strips NegatedExpression wrappers
 * from children, while RemoveWrapper and NormalizeBoolean are further entry points. Other groups
 * cover list set operations and reordering, XML element creation and lookup, tree-view selection
 * walks, identifier and string quoting, DbType conversion, chain comparison and subquery building,
 * plus a small input dialog and a bordered panel control. All static fields are initialized in
 * textual order before the static constructor body runs, which can therefore read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// The fields are plain static, not const or readonly, so any code in the assembly can reassign
/// them and every caller sees the change.
/// </summary>
internal static class SqlHelpers
{
	#region constants
	internal static int UnsetValue = -1;
	internal static int DefaultTypeCode = 13;
	internal static int ZeroValue = 0;
	//
	internal static char LikeAnyChar = '%';
	/// <summary>
	/// Together with LikeAnyChar above, these are the wildcard characters of SQL LIKE patterns: '%'
	/// for any run of characters, '_' for exactly one.
	/// </summary>
	internal static char LikeSingleChar = '_';
	//
	internal static string CustomModulesTitle = StringDecoder.Decode("XmlConverter Custom Modules", 62008);
	/// <summary>
	/// Each of these strings is produced once, during type initialization, by StringDecoder.Decode
	/// from a literal and a number, so code that needs the text must read the field rather than
	/// repeat the literal.
	/// </summary>
	internal static string CustomModulesPath = StringDecoder.Decode("XmlConverter\\CustomModules", 58692);
	internal static string ProductName = StringDecoder.Decode("XmlConverter", 58433);
	internal static string CustomModulesFolder = StringDecoder.Decode("CustomModules", 62186);
	internal static string CustomModulesKey = StringDecoder.Decode("CustomModules", 58119);
	//
	internal static NodeFactory Nodes = new NodeFactory();
	internal static ItemListFactory ItemLists = new ItemListFactory();
	/// <summary>
	/// Shared instances created at type initialization; the two dictionaries start empty and are
	/// keyed by exact Type, so a derived type is a separate key and needs its own entry.
	/// </summary>
	internal static Dictionary<Type, ItemMapper> TypeMappers = new Dictionary<Type, ItemMapper>();
	internal static Dictionary<Type, ItemReducer> TypeConverters = new Dictionary<Type, ItemReducer>();
	/// <summary>
	/// Localization is set here, before the static constructor body runs, which is why that
	/// constructor can call Translate on it.
	/// </summary>
	internal static Localizer Localization = new Localizer();
	//
	internal static string SelectAllText = StringDecoder.Decode("Select all", 59602);
	/// <summary>
	/// Interface texts for the schema generation and mapping options, decoded once like the fields
	/// above.
	/// </summary>
	internal static string UnselectAllText = StringDecoder.Decode("Unselect all", 62658);
	internal static string ExtensibleModuleText = StringDecoder.Decode("Extensible module", 61569);
	internal static string ConnectionLoadErrorText = StringDecoder.Decode("General error while loading the connection", 63356);
	internal static string LoadingText = StringDecoder.Decode("Loading", 62751);
	internal static string SourceStructureText = StringDecoder.Decode("Source XML Structure", 63058);
	/// <summary>
	/// With the @ prefix, the \n in this literal stays a backslash followed by n rather than a line
	/// break, unlike the regular literals further down that contain real line breaks.
	/// </summary>
	internal static string DocumentText = StringDecoder.Decode(@"-\nDocument", 61749);
	internal static string DtdText = StringDecoder.Decode(@"-\DTD", 63312);
	internal static string SchemaGenerationOptionsText = StringDecoder.Decode("I. Schema generation options", 58330);
	internal static string DeleteExistingText = StringDecoder.Decode("Delete the existing target elements before inserting new ones", 61706);
	internal static string RenameDuplicatesText = StringDecoder.Decode("Automatically rename duplicating tables and columns", 61415);
	internal static string GeneratePrimaryKeysText = StringDecoder.Decode("Generate primary keys for the tables without a defined one", 61527);
	internal static string KeyMethodText = StringDecoder.Decode("Method used to add values for the primary keys to identify their uniqueness:", 57506);
	internal static string NoneText = StringDecoder.Decode("None", 59455);
	internal static string IncrementalKeyText = StringDecoder.Decode("Add an incremental integer value to the last primary key value generated in each table", 58971);
	internal static string NoKeyMethodText = StringDecoder.Decode("None", 57506);
	internal static string ValidationHintText = StringDecoder.Decode(@"False - do not validate the instance document\nTrue - perform a validation check while loading the document", 59245);
	internal static string MatchingMethodText = StringDecoder.Decode("Method of matching schema elements with schema mappings:", 60622);
	internal static string XPathGroupingText = StringDecoder.Decode("XPath expressions created by hierarchical grouping of XML elements", 57807);
	internal static string GenerateKeysText = StringDecoder.Decode("Generate primary keys", 59234);
	internal static string TableNameText = StringDecoder.Decode("Table name", 58985);
	internal static string ColumnNamesHintText = StringDecoder.Decode(@"-\Generate column names where there are unnamed columns\as ""Column{n}"" (where n is an ordinary number).", 63260);
	internal static string MappingByNamesNoteText = StringDecoder.Decode(@"-\Note that you need mapping by names to use this feature.", 59103);
	internal static string UpdateMethodText = StringDecoder.Decode("Method of updating existing mappings:", 57548);
	internal static string MinStringWidthText = StringDecoder.Decode("Minimum character width for columns of String type", 60911);
	internal static string DecimalPrecisionText = StringDecoder.Decode("Default decimal precision", 60499);
	internal static string DecimalScaleText = StringDecoder.Decode("Default decimal scale", 60777);
	internal static string SchemaMappingOptionsHeader = StringDecoder.Decode("II. Schema mapping options", 57973);
	internal static string AppendText = StringDecoder.Decode("Append", 59603);
	internal static string MergeMappingText = StringDecoder.Decode("Merge mapping", 62196);
	internal static string AppendModeText = StringDecoder.Decode("Append", 57961);
	internal static string XmlLiteralEscapeText = StringDecoder.Decode(@"XML literal\include <, >, and & in character data as predefined entities: &lt;, &gt;, and &amp;;\put string values inside CDATA sections, when they contain markup characters.", 61005);
	internal static string XmlLiteralWhitespaceText = StringDecoder.Decode(@"XML literal\do not change the consecutive white-space characters", 60162);
	internal static string CompressedXmlText = StringDecoder.Decode(@"Compressed XML\minimize the size of the XML file: reduces tabulations, removes new lines, replaces consecutive white-space characters with a single space character", 63150);
	internal static string ParseEscapedText = StringDecoder.Decode("Parse escaped &amp; inside the attributes when loading the document", 58471);
	internal static string JoinRulesText = StringDecoder.Decode("Join rules:", 60048);
	internal static string ExpandFiltersText = StringDecoder.Decode("Expand filters: object, object with its descendants, independent objects", 61109);
	internal static string AppendMappingsText = StringDecoder.Decode("Append mappings as new nodes", 62924);
	internal static string MergeMappingsText = StringDecoder.Decode("Merge mappings using schema mapping IDs", 58686);
	internal static string SchemaMappingOptionsText = StringDecoder.Decode("Schema mapping options", 59954);
	internal static string ElementMappingText = StringDecoder.Decode("Defines how XML elements are mapped to tables:", 61069);
	internal static string JoinsUsageText = StringDecoder.Decode("Joins usage", 61454);
	internal static string AllChildTablesText = StringDecoder.Decode("for each parent element, creates rows in all child tables that have relation with the parent table", 57876);
	internal static string AddMappingsText = StringDecoder.Decode("Add new schema mapping(s) to the stored set\nRectangular", 58210);
	internal static string GeometryText = StringDecoder.Decode("Geometry", 59844);
	internal static string FirstChildTableText = StringDecoder.Decode("for each parent element, creates rows only in the first child table that has relation with the parent table", 60779);
	internal static string MultipleChildrenText = StringDecoder.Decode(@"XML element mapping to multiple child repeating elements:\for each XML element, rows are created in the child tables\mapped only to this element", 63203);
	internal static string OverwriteMappingText = StringDecoder.Decode(@"Overwrite existing mapping elements with the elements\that have the same Element ID.", 62727);
	internal static string DocumentRequiredText = StringDecoder.Decode(@"-\Note that you need a document to validate.", 59081);
	internal static string AddUserTypesText = StringDecoder.Decode(@"-\Add new user data types when there are unknown data types", 61671);
	internal static string DtdWarningText = StringDecoder.Decode(@"-\Note that generating schema from a DTD file loses many important constraints,\as the DTD format has far less features than XML Schema.\Generating schema from a document only uses inference,\hence many constraints and names are inaccurate.\You may want to customize your schema after the generation.", 60207);
	internal static string SeparatorText = StringDecoder.Decode("-", 58730);
	/// <summary>
	/// Built by casting a plain number to the flags enum, whereas AllKinds below names its flags
	/// one by one.
	/// </summary>
	internal static Permissions DefaultPermissions = (Permissions)15;
	/// <summary>
	/// A single emitter built with a null argument and shared by every caller.
	/// </summary>
	internal static SilentEmitter SilentOutput = new SilentEmitter(null);
	//
	internal static BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	//
	internal static int ImageSize = 16;
	internal static int IndentSmall = 7;
	internal static int RowHeight = 12;
	internal static int ColumnGap = 12;
	internal static int HeaderHeight = 14;
	internal static int FooterHeight = 14;
	//
	internal static int BorderWidth = 2;
	internal static int LineWidth = 1;
	//
	internal static int DefaultWidth = 1024;
	internal static int DefaultHeight = 794;
	/// <summary>
	/// Both images start as null, so code that draws them has to cope with null until something
	/// assigns them.
	/// </summary>
	internal static Image PlaceholderImage = null;
	internal static Image EmptyImage = null;
	//
	internal static TypeRegistry Registry = new TypeRegistry();
	//
	internal static string[] ProviderNames = new string[3];
	/// <summary>
	/// Three-slot name arrays filled by the static constructor: slot 0 gets the empty literal and
	/// slots 1 and 2 get translated texts.
	/// </summary>
	internal static string[] SourceNames = new string[3];
	//
	internal static QueryClause[] WhereOnly = new QueryClause[] { default(QueryClause), QueryClause.Where };
	internal static QueryClause[] HavingOnly = new QueryClause[] { default(QueryClause), QueryClause.Having };
	/// <summary>
	/// Each of these clause sets starts with the default QueryClause value, followed by the clauses
	/// its name lists; HavingOnly, for example, holds the default value and then Having.
	/// </summary>
	internal static QueryClause[] WhereAndHaving = new QueryClause[] { default(QueryClause), QueryClause.Where, QueryClause.Having };
	//
	internal static DbType[] DbTypeByIndex = new DbType[]{
		DbType.Object,
		DbType.AnsiString,
		DbType.Int16,
		DbType.Int32,
		DbType.UInt16,
		DbType.Boolean,
		DbType.Double,
		DbType.Currency,
		DbType.Decimal,
		DbType.Date,
		DbType.Time,
		DbType.DateTime,
		DbType.Binary,
		DbType.Binary,
		DbType.Int32,
		DbType.Binary,
		DbType.String,
		DbType.Binary,
		DbType.Binary,
		DbType.Object,
		DbType.Object,
		DbType.Binary,
		DbType.Object,
		DbType.AnsiStringFixedLength,
		DbType.String,
		DbType.Int64,
		DbType.Object,
		DbType.Object,
		DbType.Object,
		DbType.Object,
		DbType.Binary,
		DbType.Binary,
		DbType.Object,
		DbType.Object,
		DbType.Object,
		DbType.Guid,
		DbType.DateTime,
		DbType.Decimal
	};
	internal static Dictionary<int, DbType> TypeCodeToDbType = new Dictionary<int, DbType>();
	//
	internal static string LocKey = StringDecoder.Decode("LOC=", 58228);
	/// <summary>
	/// Connection-string keys, provider names and driver tags, decoded at type initialization. Some
	/// are separate fields built from the same literal with different numbers, so use the field
	/// that is meant instead of treating two such fields as interchangeable.
	/// </summary>
	internal static string ServerAssignKey = StringDecoder.Decode("SERVER=", 62941);
	internal static string ProviderKey = StringDecoder.Decode("PROVIDER", 60544);
	internal static string DataSourceKey = StringDecoder.Decode("DATA SOURCE", 58601);
	internal static string AttachDbFileNameKey = StringDecoder.Decode("ATTACHDBFILENAME", 57842);
	internal static string DbKey = StringDecoder.Decode("DB", 62453);
	internal static string DbqKey = StringDecoder.Decode("DBQ", 62453);
	internal static string DbPathKey = StringDecoder.Decode("DBPATH", 58002);
	internal static string DriverKey = StringDecoder.Decode("DRIVER", 60201);
	internal static string DriverIdKey = StringDecoder.Decode("DRIVERID", 59318);
	internal static string ExtendedPropertiesKey = StringDecoder.Decode("EXTENDED PROPERTIES", 62429);
	internal static string FileDsnKey = StringDecoder.Decode("FILEDSN", 59490);
	internal static string ModeKey = StringDecoder.Decode("MODE", 58459);
	internal static string ProviderNameKey = StringDecoder.Decode("PROVIDER", 57713);
	internal static string ServerKey = StringDecoder.Decode("SERVER", 58044);
	internal static string DatabaseKey = StringDecoder.Decode("DATABASE", 58596);
	internal static string DatabaseServerKey = StringDecoder.Decode("DATABASE SERVER", 62119);
	internal static string DbProviderKey = StringDecoder.Decode("DBPROVIDER", 62777);
	internal static string EngineKey = StringDecoder.Decode("ENGINE", 63150);
	internal static string InitialCatalogKey = StringDecoder.Decode("INITIAL CATALOG", 61605);
	internal static string OleDbServicesKey = StringDecoder.Decode("OLE DB SERVICES", 60063);
	internal static string PersistSecurityInfoKey = StringDecoder.Decode("PERSIST SECURITY INFO", 59280);
	internal static string RemoteProviderKey = StringDecoder.Decode("REMOTE PROVIDER", 61596);
	internal static string RemoteServerKey = StringDecoder.Decode("REMOTE SERVER", 61908);
	internal static string UserIdKey = StringDecoder.Decode("USER ID", 61273);
	internal static string UidKey = StringDecoder.Decode("UID", 62728);
	internal static string UserKey = StringDecoder.Decode("USER", 58237);
	internal static string PwdKey = StringDecoder.Decode("PWD", 61446);
	internal static string JetPasswordKey = StringDecoder.Decode("Jet OLEDB:Database Password", 57476);
	internal static string AccessName = StringDecoder.Decode("Access", 61038);
	internal static string ExcelName = StringDecoder.Decode("Excel", 61792);
	internal static string FoxProName = StringDecoder.Decode("FoxPro", 62634);
	internal static string MySqlName = StringDecoder.Decode("MySql", 61674);
	internal static string SqliteName = StringDecoder.Decode("SQLite", 59332);
	internal static string SqlServerName = StringDecoder.Decode("SQLServer", 62974);
	internal static string TextName = StringDecoder.Decode("text", 60120);
	internal static string XmlName = StringDecoder.Decode("Xml", 60963);
	internal static string JetOleDb331 = StringDecoder.Decode("Jet.OLEDB.3.31", 59950);
	internal static string JetOleDb40 = StringDecoder.Decode("Jet.OLEDB.4.0", 63612);
	internal static string AceOleDb12 = StringDecoder.Decode("Microsoft.ACE.OLEDB.12.0", 59549);
	internal static string SqlOleDbProvider = StringDecoder.Decode("MicrosoftJet.SQLOLEDB", 62275);
	internal static string MsdaOraProvider = StringDecoder.Decode("MSDAORA", 62398);
	internal static string OraOleDbProvider = StringDecoder.Decode("OraOLEDB", 62266);
	internal static string MsdaSqlProvider = StringDecoder.Decode("MSDASQL", 62227);
	internal static string MsRemoteProvider = StringDecoder.Decode("MSRemote", 57980);
	internal static string ProviderLabel = StringDecoder.Decode("Provider", 62383);
	internal static string ServerLabel = StringDecoder.Decode("Server", 60131);
	internal static string SecurityInfoLabel = StringDecoder.Decode("Security Info", 59308);
	internal static string UserIdLabel = StringDecoder.Decode("User Id", 60661);
	internal static string DatabaseLabel = StringDecoder.Decode("Database", 63159);
	internal static string DataSourceLabel = StringDecoder.Decode("Data Source", 57841);
	internal static string OdbcProviderPrefix = StringDecoder.Decode("Microsoft ODBC.", 59143);
	internal static string MsdaSql1 = StringDecoder.Decode("MSDASQL.1", 59526);
	internal static string OdbcDriverPrefix = StringDecoder.Decode("Microsoft ODBC.", 58427);
	internal static string MsdaSqlVersioned = StringDecoder.Decode("MSDASQL.1", 63693);
	internal static string SqlSrvDataSource = StringDecoder.Decode("SQLSRV.DataSource", 59674);
	internal static string FoxProProviderLabel = StringDecoder.Decode("Provider", 57410);
	internal static string VfpOleDbProvider = StringDecoder.Decode("VFPOLEDB", 57488);
	internal static string FoxProDataSourceLabel = StringDecoder.Decode("Data Source", 63192);
	internal static string OleDb351 = StringDecoder.Decode("OLE DB.3.51", 60375);
	internal static string JetOleDb351 = StringDecoder.Decode("Jet.OLEDB.3.51", 58377);
	internal static string JetOleDb40Access = StringDecoder.Decode("Jet.OLEDB.4.0", 63013);
	internal static string JetOleDb40Excel = StringDecoder.Decode("Jet.OLEDB.4.0", 59616);
	internal static string DataShapeProviderLabel = StringDecoder.Decode("Provider", 63348);
	internal static string DataShapeSourceLabel = StringDecoder.Decode("Data Source", 58351);
	internal static string OleDb60 = StringDecoder.Decode("OLE DB.6.0", 57870);
	internal static string DataShapeProvider = StringDecoder.Decode("MSDataShape", 62905);
	internal static string PersistProviderLabel = StringDecoder.Decode("Provider", 61268);
	internal static string PersistProvider = StringDecoder.Decode("MSPersist", 63537);
	internal static string JetProviderPrefix = StringDecoder.Decode("Microsoft.Jet.OLEDB.", 61558);
	internal static string XPathProviderLabel = StringDecoder.Decode("Provider", 62869);
	internal static string XPathSourceLabel = StringDecoder.Decode("Data Source", 58481);
	internal static string XPath10 = StringDecoder.Decode("XPath.1.0", 61666);
	internal static string XPathName = StringDecoder.Decode("XPath", 61375);
	internal static string JetOleDb40Text = StringDecoder.Decode("Jet.OLEDB.4.0", 59513);
	internal static string ExcelVersionPrefix = StringDecoder.Decode("Excel.0", 62907);
	internal static string Excel80 = StringDecoder.Decode("Excel 8.0", 60944);
	internal static string ExcelIsam = StringDecoder.Decode("Excel", 62949);
	internal static string FoxProIsam = StringDecoder.Decode("Foxpro", 61540);
	internal static string ParadoxIsam = StringDecoder.Decode("Paradox", 60795);
	internal static string DBaseIsam = StringDecoder.Decode("dBASE", 60959);
	internal static string TextIsam = StringDecoder.Decode("Text", 63267);
	internal static string HtmlImportIsam = StringDecoder.Decode("HTML IMPORT", 59309);
	internal static string HtmlExportIsam = StringDecoder.Decode("HTML Export", 63311);
	internal static string AccessDriverTag = StringDecoder.Decode("[MS Access;", 57739);
	internal static string ExcelDriverTag = StringDecoder.Decode("[MS Excel", 59647);
	internal static string ParadoxDriverTag = StringDecoder.Decode("[MS Paradox;", 61692);
	internal static string FoxProDriverTag = StringDecoder.Decode("[MS Foxpro;", 59955);
	internal static string DBaseDriverTag = StringDecoder.Decode("[MS dBase;", 61842);
	internal static string TextDriverTag = StringDecoder.Decode("[MS Text;", 60303);
	internal static string HtmlDriverTag = StringDecoder.Decode("[MS HTML;", 61608);
	internal static string MySqlDriverTag = StringDecoder.Decode("[MySQL ODBC", 59188);
	internal static string OracleDriverTag = StringDecoder.Decode("[Microsoft ODBC for Oracle]", 63524);
	internal static string SqlServerDriverTag = StringDecoder.Decode("[SQL Server]", 63488);
	internal static string AccessDriverName = StringDecoder.Decode("Access", 59930);
	internal static string ExcelDriverName = StringDecoder.Decode("Excel", 60679);
	internal static string ParadoxDriverName = StringDecoder.Decode("Paradox", 61340);
	internal static string FoxProDriverName = StringDecoder.Decode("Foxpro", 59943);
	internal static string DBaseDriverName = StringDecoder.Decode("dBase", 61391);
	internal static string TextDriverName = StringDecoder.Decode("Text", 61740);
	internal static string HtmlDriverName = StringDecoder.Decode("HTML", 63064);
	internal static string MySqlDriverName = StringDecoder.Decode("MySQL", 60455);
	internal static string SqlWindowName = StringDecoder.Decode("SqlWindow", 62588);
	internal static string WizardWelcomeText = StringDecoder.Decode("Welcome to the database connection wizard!\n\nYou will be asked for the necessary parameters like the server name, username, password, etc., depending on the selected connection type.", 61492);
	internal static string FileTypeNoteText = StringDecoder.Decode(@"-\Note: Please, don't rely on the Files of type suffix.\Instead, choose &{0}, and explicitly select your database file", 57634);
	internal static string FileChoiceCanceledText = StringDecoder.Decode("File choosing canceled", 63102);
	internal static string AttachFileText = StringDecoder.Decode(@"&File selected:\{0}-\Would you like to attach this file to the existing SQL Server Express or Local DB instance?", 61219);
	internal static string CommaText = StringDecoder.Decode("Comma", 61893);
	internal static string PartExpression = StringDecoder.Decode("PART(Name,1)", 62657);
	internal static string ActName = StringDecoder.Decode("ACT", 58129);
	internal static string DemoName = StringDecoder.Decode("DEMO", 62472);
	internal static string NetDemoName = StringDecoder.Decode("NetDemo", 58203);
	internal static string Zf2000Name = StringDecoder.Decode("ZF2000", 59690);
	internal static string SelectText = StringDecoder.Decode("Select", 59740);
	internal static string SpinText = StringDecoder.Decode("Spin", 63158);
	internal static string ColumnText = StringDecoder.Decode("Column", 58853);
	internal static string DeleteText = StringDecoder.Decode("Delete", 61048);
	internal static string GenerateText = StringDecoder.Decode("Generate", 60047);
	internal static string ValidationFailedText = StringDecoder.Decode(@"{0} command validation fails", 62953);
	internal static string RootChildTableText = StringDecoder.Decode(@"Please, create a child table for the root element, as its primary key is accumulated from all the child tables.", 62446);
	internal static string WorkspaceText = StringDecoder.Decode("Converter workspace", 59920);
	internal static string DuplicateIdsText = StringDecoder.Decode("The following schema mappings cannot be loaded\ninto the converter workspace since they\nhave the same Schema Mapping IDs:", 60294);
	internal static string NewIdsQuestionText = StringDecoder.Decode(@"\Would you like to specify new IDs\for the schema mappings, so to load them?", 63168);
	internal static string StorageDirectoryText = StringDecoder.Decode("Data warehouse storage directory", 60577);
	internal static string NewBatchQuestionText = StringDecoder.Decode("Would you like to create a new batch in the data warehouse\nprior to loading this schema mapping into the converter workspace?", 63693);
	internal static string FirstPropertyText = StringDecoder.Decode(@"&Name of the first tymed property:\This will be the first tymed property in the tymed properties collection.", 61025);
	internal static string FirstColumnText = StringDecoder.Decode("First column in the Property", 58700);
	internal static string PropertyCountText = StringDecoder.Decode(@"&Number of tymed properties:\Including the first tymed property, the number of time\periods shown at once, when a part of a class diagram is opened.", 61921);
	internal static string StorageSyncNoteText = StringDecoder.Decode(@"-\If the batch storage directory specification is missing from the connection string,\it will be synchronized to the converter workspace directory.", 58789);
	internal static string UnsupportedWorkspaceText = StringDecoder.Decode("This workspace stores a state of the database builder application.\nData are no longer supported. Use the database builder to create a new workspace.", 62577);
	internal static string ColumnsView = StringDecoder.Decode("INFORMATION_SCHEMA.COLUMNS", 58910);
	internal static string TablesView = StringDecoder.Decode("INFORMATION_SCHEMA.TABLES", 58345);
	internal static string AttachedFileText = StringDecoder.Decode("Connected by using a .mdf attached database file", 58902);
	internal static string TableNameFilter = StringDecoder.Decode("TABLE_NAME=@TableName", 63542);
	internal static string TableNameLikeFilter = StringDecoder.Decode("TABLE_NAME@SQL92LIKE='{0}'", 61473);
	internal static string UnaryOperatorNoteText = StringDecoder.Decode(@"\Although the {0} source database provider does not directly support\the {1} unary operator, it is partially simulated using several other\comparison and arithmetic operators to produce a valid result as follows:", 57848);
	internal static string BinaryOperatorsNoteText = StringDecoder.Decode(@"\Although the {0} source database provider does not directly support\any form of the {1} binary operators, these are simulated using substring string operator via pattern matching, which may settle on a slight performance penalty.", 58023);
	internal static string FalseText = StringDecoder.Decode("false", 61559);
	internal static string AlwaysFalseCondition = StringDecoder.Decode("is null or 0 = 1", 63021);
	internal static string AlwaysTrueCondition = StringDecoder.Decode("is not null and 0 = 0", 58380);
	internal static string EmptyMappingText = StringDecoder.Decode(@"The operation resulted in an empty schema mapping, so the document will not\be loaded into the web object. Prior to using the service, please make sure that\the schema mapping contains a root mapping element with a child element that\has a mapping to the DBField element.", 62170);
	internal static string InversedOperatorNoteText = StringDecoder.Decode(@"\Although the {0} source database provider does not directly support\the {1} binary operator, it is partially simulated using the {2} operator\with inversed arguments and appropriate modifications to produce a valid\result as follows:", 63542);
	//
	internal static int EndOfText = -1;
	internal static int CarriageReturn = 13;
	internal static int MaxDepth = 0;
	/// <summary>
	/// Every named Permissions flag combined into one value.
	/// </summary>
	internal static Permissions AllKinds = Permissions.Select | Permissions.Insert | Permissions.Update | Permissions.Delete | Permissions.Procedures | Permissions.Functions | Permissions.Parameters | Permissions.RecordSets;
	//
	internal static string RootElement = "Objects";
	/// <summary>
	/// These element and attribute names are plain literals, not decoded, and make up the
	/// vocabulary of the object-model XML document.
	/// </summary>
	internal static string AttributesElement = "Attributes";
	internal static string KeywordsElement = "Keywords";
	internal static string ChildrenElement = "Children";
	internal static string ChildElement = "Child";
	internal static string ItemElement = "Item";
	internal static string ItemElementName = "Item";
	internal static string DefaultItemElementName = "Item";
	/// <summary>
	/// Field names and values differ here: the elements for the kinds ranked by GetTypeRank are
	/// named Table, View, Procedure and Synonym, so match XML by the value, not by what the field
	/// name suggests.
	/// </summary>
	internal static string ProcedureElement = "Table";
	internal static string FunctionElement = "View";
	internal static string ParameterOwnerElement = "Procedure";
	internal static string RecordSetElement = "Synonym";
	internal static string DbLinkElement = "DBLink";
	internal static string TargetElement = "Target";
	internal static string AliasElement = "Alias";
	internal static string NameElement = "Name";
	internal static string CommentElement = "Comment";
	internal static string ExpressionElement = "Expression";
	internal static string ReadOnlyElement = "ReadOnly";
	internal static string EnabledElement = "Enabled";
	internal static string LabelElement = "Label";
	internal static string NoteElement = "Note";
	/// <summary>
	/// The same mismatch holds here: ConditionsElement is Fields, SortsElement is ForeignKeys, and
	/// the key and bound names are TargetDatabase, TargetSchema and TargetObject.
	/// </summary>
	internal static string ConditionsElement = "Fields";
	internal static string SortsElement = "ForeignKeys";
	internal static string KeyElementName = "TargetDatabase";
	internal static string KeyItemElementName = "Item";
	internal static string LowerBoundElementName = "TargetSchema";
	internal static string UpperBoundElementName = "TargetObject";
	/// <summary>
	/// Names for a foreign-key entry: a ForeignKey element with ReferencedFields and Fields lists
	/// of Field items, Database, Schema and Object parts, and two cardinality elements.
	/// </summary>
	internal static string RuleTag = "ForeignKey";
	internal static string LeftTag = "ReferencedFields";
	internal static string RightTag = "Fields";
	internal static string RecordTag = "Field";
	internal static string DataTag = "Database";
	internal static string TermTag = "Item";
	internal static string LeftValueTag = "Schema";
	internal static string RightValueTag = "Object";
	internal static string ModeTag = "ReferencedCardinality";
	internal static string OperatorTag = "Cardinality";
	/// <summary>
	/// These two are attribute names, not element names.
	/// </summary>
	internal static string ValueAttribute = "value";
	internal static string FlagAttribute = "keepCase";
	internal static string FieldElement = "Field";
	internal static string ParameterElement = "Parameter";
	internal static string FieldNameElement = "Name";
	internal static string FieldNameItemElement = "Item";
	internal static string FieldExpressionElement = "Expression";
	internal static string NativeTypeElement = "NativeType";
	internal static string DataTypeElement = "DataType";
	internal static string DataTypeFormatAttribute = "format";
	internal static string DataTypeFormatName = "name";
	internal static string DataTypeFormatIndex = "index";
	internal static string DataTypeFormatCode = "code";
	internal static string SizeElement = "Size";
	internal static string PrecisionElement = "Precision";
	internal static string ScaleElement = "Scale";
	internal static string PrimaryKeyElement = "PrimaryKey";
	internal static string NullableElement = "Nullable";
	internal static string IdentityElement = "Identity";
	internal static string AltNameElement = "AltName";
	internal static string DirectionElement = "Direction";
	internal static string FieldCommentElement = "Comment";
	internal static string CaptionElement = "Caption";
	//
	internal static string NeedConnectionText = "A connection is needed for this operation.";
	/// <summary>
	/// Messages used without decoding; the ones with {0}, {1} and {2} are format strings and need
	/// that many arguments, for example DefaultLoadErrorLocationText takes a text, a line and a
	/// column.
	/// </summary>
	internal static string NeedDatabaseText = "A database is needed for this operation.";
	internal static string NotDatabaseObjectText = "The document is not an object model: its root element is not <{0}>.";
	internal static string InvalidXmlText = "Invalid XML: {0}";
	internal static string FileNotFoundText = "File not found: {0}";
	internal static string ReadNotSupported = "This connection cannot read relations.";
	internal static string WriteNotSupported = "This connection cannot write the schema.";
	internal static string ParseError = "Syntax error.";
	internal static string DefaultLoadErrorLocationText = "Near \"{0}\" at line {1}, column {2}.";
	internal static string DefaultLoadErrorDetailsText = "Details: {0}";
	internal static string DatabaseMissing = "No database is connected.";
	internal static string NoConnectionError = "No connection is set.";
	internal static string InvalidNameError = "Invalid argument.";
	internal static string FormatCulture = "Cannot read the XML: {0}";
	internal static string NameExpectedError = "Expected a name.";
	internal static string QueryFailedError = "The query \"{0}\" failed: {1}";
	internal static string NoRelationColumnsError = "No relation columns are given.";
	internal static string DatabaseNotOpenError = "The database is not open.";
	internal static string RelationNotCheckedError = "The relation on \"{0}\" cannot be checked.";

	/// <summary>
	/// Runs after every field initializer above, so Localization and the decoded labels are already
	/// set when it fills the name arrays and the type-code map. An exception here, such as a
	/// repeated key passed to Dictionary.Add, makes every later use of SqlHelpers fail with a
	/// TypeInitializationException.
	/// </summary>
	static SqlHelpers()
	{
		ProviderNames[0] = "";
		// Translate receives a decoded key and one of the decoded labels; what it returns for each
		// pair becomes the name in slots 1 and 2.
		ProviderNames[1] = Localization.Translate(StringDecoder.Decode("", 61041), FoxProProviderLabel);
		ProviderNames[2] = Localization.Translate(StringDecoder.Decode("", 61056), VfpOleDbProvider);
		//
		SourceNames[0] = "";
		SourceNames[1] = Localization.Translate(StringDecoder.Decode("", 61574), XPathSourceLabel);
		SourceNames[2] = Localization.Translate(StringDecoder.Decode("", 60748), XPath10);
		//
		TypeCodeToDbType.Add(-7, DbType.Byte);
		// Every code added must be unique because Add throws on a repeated key, and several codes
		// collapse to one DbType: 6, 7 and 8 all give Double, and 2000 to 2003 all give Object.
		// The map therefore cannot be reversed to recover a code.
		TypeCodeToDbType.Add(-6, DbType.Byte);
		TypeCodeToDbType.Add(5, DbType.Int16);
		TypeCodeToDbType.Add(4, DbType.Int32);
		TypeCodeToDbType.Add(-5, DbType.Int64);
		TypeCodeToDbType.Add(6, DbType.Double);
		TypeCodeToDbType.Add(7, DbType.Double);
		TypeCodeToDbType.Add(8, DbType.Double);
		TypeCodeToDbType.Add(2, DbType.Decimal);
		TypeCodeToDbType.Add(3, DbType.Decimal);
		TypeCodeToDbType.Add(1, DbType.String);
		TypeCodeToDbType.Add(12, DbType.String);
		TypeCodeToDbType.Add(-1, DbType.String);
		TypeCodeToDbType.Add(91, DbType.Date);
		TypeCodeToDbType.Add(92, DbType.Time);
		TypeCodeToDbType.Add(93, DbType.DateTime);
		TypeCodeToDbType.Add(-2, DbType.Binary);
		TypeCodeToDbType.Add(-3, DbType.Binary);
		TypeCodeToDbType.Add(-4, DbType.Binary);
		TypeCodeToDbType.Add(1111, DbType.Object);
		TypeCodeToDbType.Add(2000, DbType.Object);
		TypeCodeToDbType.Add(2001, DbType.Object);
		TypeCodeToDbType.Add(2002, DbType.Object);
		TypeCodeToDbType.Add(2003, DbType.Object);
		TypeCodeToDbType.Add(2004, DbType.Binary);
		TypeCodeToDbType.Add(2005, DbType.String);
		TypeCodeToDbType.Add(2006, DbType.Object);
		TypeCodeToDbType.Add(70, DbType.Object);
		TypeCodeToDbType.Add(16, DbType.Boolean);
		TypeCodeToDbType.Add(-8, DbType.Int32);
		TypeCodeToDbType.Add(-15, DbType.String);
		TypeCodeToDbType.Add(-9, DbType.String);
		TypeCodeToDbType.Add(-16, DbType.String);
		TypeCodeToDbType.Add(2011, DbType.String);
		TypeCodeToDbType.Add(2009, DbType.Xml);
	}
	#endregion
	#region static methods
	/// <summary>
	/// Walks the chain through DBLink and reports whether every link has no items. A null chain
	/// counts as empty, and a chain whose own Count is zero but whose linked part has items does
	/// not.
	/// </summary>
	internal static bool IsEmptyChain(ClauseList2 chain)
	{
		for (ClauseList2 link = chain; link != null; link = link.DBLink)
			if (link.Count != 0)
				return false;
		return true;
	}
	/// <summary>
	/// Rewrites a comparison when its left side is a constant, its right side is a one-item
	/// ClauseCollection holding a LabelNode, and both the operator text and the upper-cased label
	/// equal decoded strings. It then returns the left operand alone, or wrapped in a new
	/// NegationNode for the second label. Composites are rewritten child by child, NegationNode and
	/// NegatedExpression recurse into their operand, and anything else comes back unchanged. The
	/// caller must use the returned node, because a rewritten comparison is replaced, not modified.
	/// </summary>
	internal static SqlExpression NormalizeBoolean(SqlExpression expression)
	{
		CompositeNode composite = expression as CompositeNode;
		if (composite != null)
		{
			// Runs back to front, so taking a child out and putting its rewrite back at the same
			// index never shifts the children still to be visited.
			for (int index = composite.Count - 1; index >= 0; index--)
			{
				SqlExpression normalized = NormalizeBoolean(composite.TakeExpressionAt(index));
				// A null result is not put back, so a null child drops out of the composite.
				if (normalized != null)
				{
					composite.InsertNode(index, normalized);
				}
			}
			return expression;
		}
		if (expression is NegationNode)
		{
			NegationNode negation = (NegationNode)expression;
			negation.LExpression = NormalizeBoolean(negation.LExpression);
			return expression;
		}
		if (expression is NegatedExpression)
		{
			NegatedExpression negated = (NegatedExpression)expression;
			negated.LExpression = NormalizeBoolean(negated.LExpression);
			return expression;
		}
		InfixOperatorNode infix = expression as InfixOperatorNode;
		if (infix == null)
		{
			return expression;
		}
		// All four tests must pass for the rewrite: a non-null left side that IsConstant reports
		// as constant, a ClauseCollection on the right, and an operator whose Text equals the
		// decoded string.
		if (infix.LExpression == null || !infix.LExpression.IsConstant() || !(infix.RExpression is ClauseCollection) || !(infix.OperatorObj.Text == StringDecoder.Decode("", 58430)))
		{
			return expression;
		}
		ClauseCollection right = (ClauseCollection)infix.RExpression;
		if (right.Count != 1 || !(right.Items[0] is LabelNode))
		{
			return expression;
		}
		// ToUpper follows current-culture rules, and comparing the upper-cased label makes the
		// match ignore letter case.
		string keyword = ((LabelNode)right.Items[0]).Text.ToUpper();
		if (!(keyword == StringDecoder.Decode("", 63240)) && !(keyword == StringDecoder.Decode("", 61127)))
		{
			return expression;
		}
		bool negate = keyword == StringDecoder.Decode("", 61127);
		SqlExpression result = infix.LExpression;
		// The comparison's link to its left operand is cleared before that operand is handed out,
		// so the discarded comparison no longer refers to the node that takes its place.
		infix.LExpression = null;
		if (negate)
		{
			result = new NegationNode(result.Context, result);
		}
		return result;
	}
	/// <summary>
	/// Treats two expressions as the same when they render to identical text through the first
	/// expression's session and ReadOnlySlot. Two nulls are equal and a single null is not. Trees
	/// that differ in structure but print alike therefore compare equal.
	/// </summary>
	internal static bool SameColumn(SqlExpression first, SqlExpression second)
	{
		if (first == null && second == null)
		{
			return true;
		}
		if (first == null || second == null)
		{
			return false;
		}
		DataSession session = first.Context;
		string x = first.RenderToString(session.ReadOnlySlot);
		string y = second.RenderToString(session.ReadOnlySlot);
		return x == y;
	}
	/// <summary>
	/// Follows LExpression through any chain of NegatedExpression wrappers and returns the first
	/// node that is not one, which is null if a wrapper has no operand. Nothing is detached or
	/// changed.
	/// </summary>
	internal static SqlExpression UnwrapLeft(SqlExpression expression)
	{
		SqlExpression inner;
		for (inner = expression; inner is NegatedExpression; inner = ((NegatedExpression)inner).LExpression);
		return inner;
	}
	private static SqlExpression StripNegations(SqlExpression expression)
	{
		SqlExpression current = expression;
		while (current != null && current is NegatedExpression)
		{
			NegatedExpression wrapper = (NegatedExpression)current;
			current = wrapper.LExpression;
			wrapper.LExpression = null;
			wrapper.Detach();
		}
		return current;
	}
	/// <summary>
	/// Looks past outer NegatedExpression wrappers for a NegationNode with an operand, then past
	/// the wrappers inside that operand for a second NegationNode. True means two negations are
	/// stacked, and inner holds the inner one. When the first test fails, inner is null; when only
	/// the second fails, inner is left on whatever node the walk stopped at.
	/// </summary>
	private static bool FindDoubleNegation(SqlExpression expression, out SqlExpression inner)
	{
		while (expression is NegatedExpression)
		{
			expression = ((NegatedExpression)expression).LExpression;
		}
		bool found = expression != null && expression is NegationNode && ((NegationNode)expression).LExpression != null;
		if (!found)
		{
			inner = null;
			return false;
		}
		inner = ((NegationNode)expression).LExpression;
		while (inner != null && inner is NegatedExpression)
		{
			inner = ((NegatedExpression)inner).LExpression;
		}
		return inner != null && inner is NegationNode;
	}
	/// <summary>
	/// Repeatedly cancels a pair of stacked NegationNode levels: the inner negation's operand is
	/// unhooked, the whole outer expression is detached, and the operand becomes the new
	/// expression. For negation over negation over negation over x, one pass leaves negation over
	/// x, whose operand is not a negation, so that is returned. Four levels reduce to x in two
	/// passes.
	/// </summary>
	private static SqlExpression RemoveDoubleNegations(SqlExpression expression)
	{
		SqlExpression inner;
		while (FindDoubleNegation(expression, out inner))
		{
			NegationNode negation = (NegationNode)inner;
			SqlExpression operand = negation.LExpression;
			// Setting the inner LExpression to null first takes the operand out of the subtree
			// that the next Detach call removes.
			negation.LExpression = null;
			expression.Detach();
			expression = operand;
		}
		return expression;
	}
	/// <summary>
	/// Same walk as FindDoubleNegation, but it succeeds when the operand under the NegationNode,
	/// past its wrappers, is a CompositeNode, which inner then holds.
	/// </summary>
	private static bool FindNegatedComposite(SqlExpression expression, out SqlExpression inner)
	{
		while (expression is NegatedExpression)
		{
			expression = ((NegatedExpression)expression).LExpression;
		}
		bool found = expression != null && expression is NegationNode && ((NegationNode)expression).LExpression != null;
		if (!found)
		{
			inner = null;
			return false;
		}
		inner = ((NegationNode)expression).LExpression;
		while (inner != null && inner is NegatedExpression)
		{
			inner = ((NegatedExpression)inner).LExpression;
		}
		return inner != null && inner is CompositeNode;
	}
	/// <summary>
	/// Builds a composite of the other kind: a FunctionCallNode2 from an ExpressionList, and an
	/// ExpressionList from any other composite. It fills the new composite through MergeFrom with
	/// the original's children and then detaches the negation. The caller puts the returned node in
	/// place of the negated one; the children themselves are not changed here.
	/// </summary>
	private static CompositeNode InvertComposite(NegationNode negation, CompositeNode composite)
	{
		CompositeNode result;
		if (composite is ExpressionList)
		{
			result = new FunctionCallNode2(composite.Context);
		}
		else
		{
			result = new ExpressionList(composite.Context);
		}
		result.MergeFrom(composite, true);
		negation.Detach();
		return result;
	}
	/// <summary>
	/// Normalizes each child through NormalizeTree and splices any child of exactly the same
	/// composite type into its parent, so a list L(a, L(b, c)) becomes L(a, b, c). A child whose
	/// normalization yields null stays out, because TakeExpressionAt has already taken it out.
	/// </summary>
	private static void FlattenComposite(CompositeNode composite)
	{
		// Going from the last child to the first keeps the indices of unvisited children stable
		// while children are taken out and spliced in.
		for (int index = composite.Count - 1; index >= 0; index--)
		{
			SqlExpression item = NormalizeTree(composite.TakeExpressionAt(index));
			if (item == null)
			{
				continue;
			}
			if (item is CompositeNode && item.GetType() == composite.GetType())
			{
				// Grandchildren are inserted at the same index from last to first, so they keep
				// their original order: for L(b, c) at index 1, c goes in first and then b in
				// front of it.
				for (int child = ((CompositeNode)item).Count - 1; child >= 0; child--)
				{
					composite.InsertNode(index, ((CompositeNode)item).TakeExpressionAt(child));
				}
				// The nested composite is empty by now and is detached, so it no longer hangs in
				// the tree.
				item.Detach();
			}
			else
			{
				composite.InsertNode(index, item);
			}
		}
	}
	/// <summary>
	/// Returns the node under a chain of NegatedExpression wrappers and cuts it loose from the
	/// innermost wrapper. The wrappers stay linked to each other but lose their operand, and they
	/// are not detached here; RemoveWrapper does that for the outermost one. An unwrapped
	/// expression is returned as it is.
	/// </summary>
	internal static SqlExpression DetachLeftmostAq(SqlExpression expression)
	{
		NegatedExpression last = null;
		SqlExpression current = expression;
		while (current is NegatedExpression)
		{
			last = (NegatedExpression)current;
			current = last.LExpression;
		}
		if (last != null)
		{
			last.LExpression = null;
		}
		return current;
	}
	/// <summary>
	/// Strips the NegatedExpression wrappers from each child of an ExpressionList in place.
	/// Children whose unwrapped node is a FunctionCallNode2 keep their wrappers.
	/// </summary>
	internal static void FlattenAndChildren(ExpressionList list)
	{
		for (int index = 0; index < list.Count; index++)
		{
			SqlExpression item = list[index];
			SqlExpression inner = UnwrapLeft(item);
			if (inner is FunctionCallNode2)
			{
				continue;
			}
			inner = DetachLeftmostAq(item);
			if (item != inner)
			{
				list[index] = inner;
			}
		}
	}
	/// <summary>
	/// Strips wrappers from every child of a FunctionCallNode2. Children that turn out to be
	/// ExpressionLists also have their own children stripped through FlattenAndChildren, and the
	/// descent stops at that second level.
	/// </summary>
	internal static void FlattenCkChildren(FunctionCallNode2 call)
	{
		for (int index = 0; index < call.Count; index++)
		{
			SqlExpression item = call[index];
			SqlExpression inner = DetachLeftmostAq(item);
			if (item != inner)
			{
				call[index] = inner;
			}
			if (inner is ExpressionList)
			{
				FlattenAndChildren((ExpressionList)inner);
			}
		}
	}
	/// <summary>
	/// Normalizes a boolean expression in a fixed order: it cancels stacked negations, replaces a
	/// negation over a composite with the other composite kind, flattens nested composites of the
	/// same type, drops a composite that ends up empty, and finally strips wrappers from the
	/// remaining children according to the composite's kind. An expression that is neither a
	/// NegationNode nor a CompositeNode once its wrappers are passed comes back untouched. The
	/// result may be a different node or null, so callers must store it in place of the input.
	/// </summary>
	internal static SqlExpression NormalizeTree(SqlExpression expression)
	{
		SqlExpression current = expression;
		while (current is NegatedExpression)
		{
			current = ((NegatedExpression)current).LExpression;
		}
		// The early exit looks past the wrappers, but the steps below start again from the
		// original expression, wrappers included.
		if ((current == null || !(current is NegationNode)) && !(current is CompositeNode))
		{
			return expression;
		}
		current = RemoveDoubleNegations(expression);
		SqlExpression composite;
		if (FindNegatedComposite(current, out composite))
		{
			current = InvertComposite((NegationNode)current, (CompositeNode)composite);
		}
		if (current != null && current is CompositeNode)
		{
			FlattenComposite((CompositeNode)current);
			// A composite left with no children is detached and replaced by null, so an empty
			// group vanishes from the tree instead of staying as an empty node.
			if (((CompositeNode)current).Count == 0)
			{
				current.Detach();
				current = null;
			}
		}
		if (current == null || !(current is CompositeNode))
		{
			return current;
		}
		if (current is FunctionCallNode2)
		{
			FlattenCkChildren((FunctionCallNode2)current);
		}
		else if (current is ExpressionList)
		{
			FlattenAndChildren((ExpressionList)current);
		}
		return current;
	}
	/// <summary>
	/// Takes the node out of its NegatedExpression wrappers, detaches the outermost wrapper if
	/// there was one, and normalizes the rest through NormalizeTree. The returned node replaces the
	/// input.
	/// </summary>
	internal static SqlExpression RemoveWrapper(SqlExpression expression)
	{
		SqlExpression inner = DetachLeftmostAq(expression);
		if (inner != expression)
		{
			expression.Detach();
		}
		inner = NormalizeTree(inner);
		return inner;
	}
	/// <summary>
	/// Compares the lengths and then the items pairwise with the object == operator, which is
	/// reference equality, so two separately boxed numbers with the same value do not match. A null
	/// list throws on Count.
	/// </summary>
	internal static bool ListsEqual(IList first, IList second)
	{
		bool equal = first.Count == second.Count;
		for (int index = 0; equal && index < first.Count; index++)
		{
			equal = first[index] == second[index];
		}
		return equal;
	}
	/// <summary>
	/// Runs two Replace calls on the label with decoded fragments in this order, so the second also
	/// sees text produced by the first. A result longer than 25 characters is cut to its first 24
	/// and a decoded suffix is appended; a 30-character result, for example, keeps characters 0 to
	/// 23 plus the suffix.
	/// </summary>
	internal static string TruncateLabel(string label)
	{
		string text = label.Replace(StringDecoder.Decode(@"\", 57674), StringDecoder.Decode(@"_", 58420));
		text = text.Replace(StringDecoder.Decode("_", 63373), StringDecoder.Decode("_e", 58636));
		if (text.Length > 25)
		{
			text = text.Substring(0, 24) + StringDecoder.Decode(@"\", 60733);
		}
		return text;
	}
	/// <summary>
	/// Changes target in place according to operation, reading from items. When operand is given,
	/// target's contents are first replaced with items and the operation then runs against operand.
	/// Every membership test goes through IList.IndexOf, so equality is whatever the lists use
	/// there. Source must be a different list from target, because Replace clears target before
	/// copying.
	/// </summary>
	internal static void ApplySetOperation(IList target, IList items, SetOperation operation, IList operand)
	{
		IList source;
		if (operand == null)
		{
			source = items;
		}
		else
		{
			source = operand;
			// The recursive Replace copies items into target first; Union with an operand, for
			// example, yields items plus the operand values not already among them.
			ApplySetOperation(target, items, SetOperation.Replace, null);
		}
		switch (operation)
		{
		case SetOperation.Replace:
			target.Clear();
			for (int index = 0; index < source.Count; index++)
			{
				target.Add(source[index]);
			}
			break;
		// Intersect walks target backward so RemoveAt never skips the element after a removed one.
		// Duplicates in target survive when the value occurs in source.
		case SetOperation.Intersect:
			for (int index = target.Count - 1; index >= 0; index--)
			{
				if (source.IndexOf(target[index]) == -1)
				{
					target.RemoveAt(index);
				}
			}
			break;
		// Union appends source values not yet in target, in source order. Because target grows as
		// it goes, a value repeated in source is added once: target [1, 2] with source [2, 3, 3]
		// gives [1, 2, 3].
		case SetOperation.Union:
			for (int index = 0; index < source.Count; index++)
			{
				if (target.IndexOf(source[index]) == -1)
				{
					target.Add(source[index]);
				}
			}
			break;
		case SetOperation.SymmetricDifference:
		{
			// The missing values must be collected before the removal pass; collected afterwards,
			// the values just removed from target would look missing and be added back. Target [1,
			// 2] with source [2, 3] gives [1, 3].
			ArrayList arrayList = new ArrayList();
			try
			{
				for (int index = 0; index < source.Count; index++)
				{
					if (target.IndexOf(source[index]) == -1)
					{
						arrayList.Add(source[index]);
					}
				}
				for (int index = target.Count - 1; index >= 0; index--)
				{
					if (source.IndexOf(target[index]) != -1)
					{
						target.RemoveAt(index);
					}
				}
				for (int index = 0; index < arrayList.Count; index++)
				{
					target.Add(arrayList[index]);
				}
			}
			finally
			{
				arrayList = null;
			}
			break;
		}
		// The member named None removes from target every value found in source, leaving target
		// minus source: target [1, 2, 3] with source [2] gives [1, 3].
		case SetOperation.None:
			for (int index = target.Count - 1; index >= 0; index--)
			{
				if (source.IndexOf(target[index]) != -1)
				{
					target.RemoveAt(index);
				}
			}
			break;
		// Replaces target with the source values that were not in target. They are collected from
		// the end of source and so come out in reverse order: target [1, 2] with source [2, 3, 4]
		// gives [4, 3].
		case SetOperation.Subtract:
		{
			ArrayList arrayList = new ArrayList();
			try
			{
				for (int index = source.Count - 1; index >= 0; index--)
				{
					if (target.IndexOf(source[index]) == -1)
					{
						arrayList.Add(source[index]);
					}
				}
				ApplySetOperation(target, arrayList, SetOperation.Replace, null);
			}
			finally
			{
				arrayList = null;
			}
			break;
		}
		}
	}
	/// <summary>
	/// Parses with int.Parse under the current culture and catches every exception. Null, empty,
	/// malformed and out-of-range text therefore all return false and leave value as it was.
	/// </summary>
	internal static bool TryParseInt(string text, ref int value)
	{
		bool success = true;
		try
		{
			value = int.Parse(text);
		}
		catch
		{
			success = false;
		}
		return success;
	}
	/// <summary>
	/// Same pattern but with the invariant culture, so "1.5" reads as one and a half whatever the
	/// user's locale. Value is untouched on failure.
	/// </summary>
	internal static bool TryParseDouble(string text, ref double value)
	{
		bool success = true;
		try
		{
			value = double.Parse(text, CultureInfo.InvariantCulture);
		}
		catch
		{
			success = false;
		}
		return success;
	}
	/// <summary>
	/// Grows the list by appending nulls, or shrinks it by removing items from the end and
	/// disposing each removed IDisposable when dispose is set. A null list is ignored. With five
	/// items and a count of 3, indices 4 and 3 are removed; count is expected to be zero or more.
	/// </summary>
	internal static void ResizeList(IList list, int count, bool dispose)
	{
		if (list == null)
		{
			return;
		}
		if (count >= list.Count)
		{
			for (int index = list.Count; index < count; index++)
			{
				list.Add(null);
			}
			return;
		}
		for (int index = list.Count - 1; index >= count; index--)
		{
			if (dispose)
			{
				IDisposable disposable = list[index] as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			list.RemoveAt(index);
		}
	}
	/// <summary>
	/// Moves one item by removing it and inserting it at to, so to is an index in the list after
	/// removal: [a, b, c] with from 0 and to 2 gives [b, c, a]. If either index is out of range,
	/// the call does nothing and throws nothing.
	/// </summary>
	internal static void MoveItem(IList list, int from, int to)
	{
		if (from < 0 || from >= list.Count)
		{
			return;
		}
		if (to < 0 || to >= list.Count)
		{
			return;
		}
		object item = list[from];
		list.RemoveAt(from);
		list.Insert(to, item);
	}
	/// <summary>
	/// Generic counterpart of MoveItem, with the same range checks and the same remove-then-insert
	/// order.
	/// </summary>
	internal static void MoveItemGeneric<T>(IList<T> list, int from, int to)
	{
		if (from < 0 || from >= list.Count)
		{
			return;
		}
		if (to < 0 || to >= list.Count)
		{
			return;
		}
		T item = list[from];
		list.RemoveAt(from);
		list.Insert(to, item);
	}
	/// <summary>
	/// Swaps two entries without range checks, so an invalid index throws from the list's indexer.
	/// Equal indices leave the list as it was.
	/// </summary>
	internal static void SwapItems(IList list, int first, int second)
	{
		object item = list[first];
		list[first] = list[second];
		list[second] = item;
	}
	/// <summary>
	/// Creates an element that is not yet attached anywhere. A bool is written as one of two
	/// decoded strings and any other value through ToString, so a null value throws.
	/// </summary>
	internal static XmlElement CreateXmlElement(XmlDocument document, string name, object value)
	{
		XmlElement element = document.CreateElement(name);
		if (value is bool)
		{
			element.InnerText = (bool)value ? StringDecoder.Decode("", 58735) : StringDecoder.Decode("", 63470);
		}
		else
		{
			element.InnerText = value.ToString();
		}
		return element;
	}
	/// <summary>
	/// Returns the InnerText of the first direct child with the given name, or null when
	/// FindChildElement finds none. Only direct children are searched.
	/// </summary>
	internal static string GetXmlValue(XmlElement parent, string name)
	{
		XmlElement child = FindChildElement(name, parent);
		if (child != null)
		{
			return child.InnerText;
		}
		return null;
	}
	/// <summary>
	/// Scans only the direct children, in document order, and returns the first node of any kind
	/// whose Name matches exactly, including letter case.
	/// </summary>
	internal static XmlNode FindChildNode(string name, XmlNode parent)
	{
		XmlNode node = parent.FirstChild;
		while (node != null)
		{
			if (node.Name == name)
			{
				return node;
			}
			node = node.NextSibling;
		}
		return null;
	}
	/// <summary>
	/// Stops at the first matching node: if that node is not an element, the result is null, even
	/// when a later sibling with the same name is an element.
	/// </summary>
	internal static XmlElement FindChildElement(string name, XmlNode parent)
	{
		XmlNode node = FindChildNode(name, parent);
		if (node != null)
		{
			return (node as XmlElement);
		}
		return null;
	}
	/// <summary>
	/// Returns the first direct child element with the given name whose attribute text equals
	/// value. Value is cast to string, and any exception from that cast or from GetAttribute is
	/// swallowed, so a value that is not a string never matches and the search moves on to later
	/// siblings.
	/// </summary>
	internal static XmlElement FindElementByAttribute(string name, string attribute, object value, XmlNode parent)
	{
		for (XmlNode node = parent.FirstChild; node != null; node = node.NextSibling)
		{
			XmlElement element = node as XmlElement;
			if (node.Name == name && element != null)
			{
				try
				{
					if (element.GetAttribute(attribute) == (string)value)
					{
						return element;
					}
				}
				catch
				{
				}
			}
		}
		return null;
	}
	/// <summary>
	/// Creates the element as CreateXmlElement does and appends it as the last child of parent;
	/// document must own parent, as AppendChild requires.
	/// </summary>
	internal static XmlElement AppendXmlElement(XmlDocument document, XmlElement parent, string name, object value)
	{
		XmlElement element = CreateXmlElement(document, name, value);
		parent.AppendChild(element);
		return element;
	}
	internal static XmlElement AppendNewElement(XmlDocument document, XmlElement parent, string name)
	{
		XmlElement element = document.CreateElement(name);
		parent.AppendChild(element);
		return element;
	}
	/// <summary>
	/// Climbs from node through its parents and reports whether the tree view's selected node lies
	/// on that path, that is, whether node is the selected node or one of its descendants. With no
	/// selection the walk runs past the root and the result is false.
	/// </summary>
	internal static bool IsUnderSelectedNode(TreeView treeView, TreeNode node)
	{
		TreeNode selected = treeView.SelectedNode;
		while (node != null)
		{
			if (selected == node)
			{
				break;
			}
			node = node.Parent;
		}
		return node != null;
	}
	/// <summary>
	/// Searches the later siblings first, nearest first, then the earlier ones, and returns the
	/// first that lies outside the selected subtree, or null if there is none.
	/// </summary>
	internal static TreeNode FindSiblingNode(TreeView treeView, TreeNode node)
	{
		for (TreeNode sibling = node.NextNode; sibling != null; sibling = sibling.NextNode)
		{
			if (!IsUnderSelectedNode(treeView, sibling))
			{
				return sibling;
			}
		}
		for (var sibling = node.PrevNode; sibling != null; sibling = sibling.PrevNode)
		{
			if (!IsUnderSelectedNode(treeView, sibling))
			{
				return sibling;
			}
		}
		return null;
	}
	/// <summary>
	/// Starting at the selected node, looks for a nearby sibling outside the selection; failing
	/// that, it climbs to the parent and repeats while that node is still selected. For a selected
	/// node with no siblings under parent P, the first pass yields null and then P, and since P is
	/// not selected the loop ends and P is returned. With no selection the result is null.
	/// </summary>
	internal static TreeNode FindSelectableParent(TreeView treeView)
	{
		TreeNode node = treeView.SelectedNode;
		TreeNode result = node;
		while (node != null && node.IsSelected)
		{
			result = FindSiblingNode(treeView, node);
			if (result != null)
			{
				break;
			}
			node = node.Parent;
			result = node;
		}
		return result;
	}
	/// <summary>
	/// Turns the mask into a regular expression with four Replace calls on decoded fragments,
	/// applied in this order so each one sees the output of those before it. The result is placed
	/// between two more decoded fragments and tested against text, ignoring case unless
	/// caseSensitive is set.
	/// </summary>
	internal static bool IsRegexMatch(string mask, string text, bool caseSensitive)
	{
		StringBuilder pattern = new StringBuilder(mask);
		pattern.Replace(StringDecoder.Decode(".", 57777), StringDecoder.Decode(@"\.", 62687));
		pattern.Replace(StringDecoder.Decode("%", 62546), StringDecoder.Decode(".*", 59164));
		pattern.Replace(StringDecoder.Decode("?", 60114), StringDecoder.Decode(".", 59430));
		pattern.Replace(StringDecoder.Decode(@"\?", 61029), StringDecoder.Decode("?", 62546));
		string expression = StringDecoder.Decode("^", 59354) + pattern.ToString() + StringDecoder.Decode("$", 61541);
		Regex regex = new Regex(expression, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
		return regex.IsMatch(text);
	}
	/// <summary>
	/// Adds to the targets as well as counting. Every source clause that IndexOfClause does not
	/// find in targetClauses, and every source link that FindMatchingIndex does not find in
	/// targetLinks, is cast and added, and the number of additions is returned. Zero means both
	/// targets already held everything.
	/// </summary>
	internal static int CountMissingColumns(ClauseCollection2 sourceClauses, ClauseCollection2 targetClauses, LinkList sourceLinks, LinkList targetLinks)
	{
		int count = 0;
		for (int index = 0; index < sourceClauses.Count; index++)
		{
			if (targetClauses.IndexOfClause(sourceClauses[index]) == -1)
			{
				targetClauses.AddClause(sourceClauses[index].CastClause(targetClauses.Context));
				count++;
			}
		}
		for (int index = 0; index < sourceLinks.Count; index++)
		{
			if (targetLinks.FindMatchingIndex(sourceLinks[index]) == -1)
			{
				// Links are cast into targetClauses.Context as well, not into a context taken from
				// targetLinks.
				targetLinks.AddClause(sourceLinks[index].CastClause(targetClauses.Context));
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Maps exact CLR types only, compared with ==, so nullable types such as int?, enums and
	/// derived types all fall through to Object. Char maps to String, as one-character text.
	/// </summary>
	internal static DbType ToDbType(Type type)
	{
		if (type == typeof(string)) return DbType.String;
		if (type == typeof(short)) return DbType.Int16;
		if (type == typeof(int)) return DbType.Int32;
		if (type == typeof(long)) return DbType.Int64;
		if (type == typeof(ushort)) return DbType.UInt16;
		if (type == typeof(uint)) return DbType.UInt32;
		if (type == typeof(ulong)) return DbType.UInt64;
		if (type == typeof(bool)) return DbType.Boolean;
		if (type == typeof(float)) return DbType.Single;
		if (type == typeof(double)) return DbType.Double;
		if (type == typeof(decimal)) return DbType.Decimal;
		if (type == typeof(DateTime)) return DbType.DateTime;
		if (type == typeof(TimeSpan)) return DbType.Time;
		if (type == typeof(byte)) return DbType.Byte;
		if (type == typeof(sbyte)) return DbType.SByte;
		if (type == typeof(char)) return DbType.String;
		if (type == typeof(byte[])) return DbType.Binary;
		if (type == typeof(Guid)) return DbType.Guid;
		return DbType.Object;
	}
	/// <summary>
	/// Maps a DbType back to a CLR type. Several DbTypes share a result: both string kinds and Xml
	/// give string, and Date gives DateTime. A round trip through ToDbType can therefore return a
	/// different DbType, for example Date comes back as DateTime. Members not listed, such as
	/// DateTimeOffset, give object.
	/// </summary>
	internal static Type ToClrType(DbType type)
	{
		if (type == DbType.AnsiString) return typeof(string);
		if (type == DbType.AnsiStringFixedLength) return typeof(string);
		if (type == DbType.Binary) return typeof(byte[]);
		if (type == DbType.Boolean) return typeof(bool);
		if (type == DbType.Byte) return typeof(byte);
		if (type == DbType.Currency) return typeof(decimal);
		if (type == DbType.Date) return typeof(DateTime);
		if (type == DbType.DateTime) return typeof(DateTime);
		if (type == DbType.Decimal) return typeof(decimal);
		if (type == DbType.Double) return typeof(double);
		if (type == DbType.Guid) return typeof(Guid);
		if (type == DbType.Int16) return typeof(short);
		if (type == DbType.Int32) return typeof(int);
		if (type == DbType.Int64) return typeof(long);
		if (type == DbType.Object) return typeof(object);
		if (type == DbType.SByte) return typeof(sbyte);
		if (type == DbType.Single) return typeof(float);
		if (type == DbType.String) return typeof(string);
		if (type == DbType.StringFixedLength) return typeof(string);
		if (type == DbType.Time) return typeof(TimeSpan);
		if (type == DbType.UInt16) return typeof(ushort);
		if (type == DbType.UInt32) return typeof(uint);
		if (type == DbType.UInt64) return typeof(ulong);
		if (type == DbType.VarNumeric) return typeof(decimal);
		if (type == DbType.Xml) return typeof(string);
		return typeof(object);
	}
	/// <summary>
	/// If text starts with the first character of openQuote, drops its first and last characters
	/// and turns each doubled first character of closeQuote into a single one; otherwise text is
	/// returned unchanged. With [ and ], "[a]]b]" gives "a]b". Text must be non-empty, and a quoted
	/// text is assumed to end with the closing quote, which is not checked.
	/// </summary>
	internal static string UnquoteIdentifier(string text, string openQuote, string closeQuote)
	{
		StringBuilder builder = new StringBuilder();
		char first = text[0];
		char quote = openQuote[0];
		if (first != quote)
		{
			builder.Append(text);
		}
		else
		{
			for (int index = 1; index < text.Length - 1; index++)
			{
				builder.Append(text[index]);
				if (text[index] != closeQuote[0])
				{
					continue;
				}
				// A close quote followed by another one is an escaped quote: the first has already
				// been appended, so the second is skipped. The loop bound keeps index + 1 inside
				// the text.
				if (text[index + 1] == closeQuote[0])
				{
					index++;
				}
			}
		}
		return builder.ToString();
	}
	/// <summary>
	/// Inverse of UnquoteIdentifier: doubles every closeQuote inside text and wraps the result, so
	/// "a]b" with [ and ] becomes "[a]]b]".
	/// </summary>
	internal static string QuoteWith(string text, string openQuote, string closeQuote)
	{
		return (openQuote + text.Replace(closeQuote, closeQuote + closeQuote) + closeQuote);
	}
	/// <summary>
	/// Compares case-insensitively under the current culture, so the order can depend on the user's
	/// locale.
	/// </summary>
	internal static int CompareNames(TextNode2 first, TextNode2 second)
	{
		return string.Compare(first.Text, second.Text, true);
	}
	/// <summary>
	/// Orders chains first by their DBLink tails, compared recursively, with a chain lacking a link
	/// placed before one that has one. Ties are broken by item count, and then by item names
	/// compared case-insensitively from the last item back to the first. [x, b] therefore sorts
	/// after [y, a], because b and a are compared first.
	/// </summary>
	internal static int CompareChains(ClauseList2 first, ClauseList2 second)
	{
		int result;
		if (first.DBLink == null && second.DBLink != null)
		{
			result = -1;
		}
		else if (first.DBLink != null && second.DBLink == null)
		{
			result = 1;
		}
		else if (first.DBLink == null && second.DBLink == null)
		{
			result = 0;
		}
		else
		{
			result = CompareChains(first.DBLink, second.DBLink);
		}
		if (result != 0)
		{
			return result;
		}
		if (first.Count < second.Count)
		{
			return -1;
		}
		if (first.Count > second.Count)
		{
			return 1;
		}
		if (first.Count == 0 && second.Count == 0)
		{
			return 0;
		}
		for (int index = first.Count - 1; index >= 0; index--)
		{
			result = CompareNames(first[index], second[index]);
			if (result != 0)
			{
				return result;
			}
		}
		return result;
	}
	/// <summary>
	/// Ranks node kinds for sorting: ProcedureNode 0, FunctionNode 1, ParameterOwner 2, RecordSet
	/// 3, and any other type int.MaxValue. The tests use is, so a subclass gets its base class's
	/// rank.
	/// </summary>
	private static int GetTypeRank(ReportItem item)
	{
		if (item is ProcedureNode)
		{
			return 0;
		}
		if (item is FunctionNode)
		{
			return 1;
		}
		if (item is ParameterOwner)
		{
			return 2;
		}
		if (item is RecordSet)
		{
			return 3;
		}
		return int.MaxValue;
	}
	/// <summary>
	/// Items of the same runtime type compare equal; otherwise the item with the lower rank sorts
	/// first. Items of different types with the same rank yield 1.
	/// </summary>
	internal static int CompareByType(ReportItem first, ReportItem second)
	{
		if (first.GetType() == second.GetType())
		{
			return 0;
		}
		if (GetTypeRank(first) < GetTypeRank(second))
		{
			return -1;
		}
		return 1;
	}
	/// <summary>
	/// Compares through Convert.ToString, so 5 and "5" count as equal; a byte array value is first
	/// decoded as ASCII text. When candidates is an Array, value must match one of its elements;
	/// otherwise it must match candidates itself.
	/// </summary>
	internal static bool ContainsValue(object value, object candidates)
	{
		var bytes = value as byte[];
		if (bytes != null)
		{
			value = Encoding.ASCII.GetString((byte[])value);
		}
		if (candidates is Array)
		{
			foreach (object obj in ((Array)candidates))
			{
				if (Convert.ToString(value) == Convert.ToString(obj))
				{
					return true;
				}
			}
			return false;
		}
		return Convert.ToString(value) == Convert.ToString(candidates);
	}
	/// <summary>
	/// Priority.Numb and Priority.Alph map to two decoded strings; Char and any other value give an
	/// empty string.
	/// </summary>
	internal static string ToKeyword(Priority priority)
	{
		if (priority == Priority.Char)
		{
			return "";
		}
		if (priority == Priority.Numb)
		{
			return StringDecoder.Decode("", 58735);
		}
		if (priority != Priority.Alph)
		{
			return "";
		}
		return StringDecoder.Decode("", 57777);
	}
	/// <summary>
	/// Reverse of ToKeyword: the trimmed text is compared with the results of the same two Decode
	/// calls ToKeyword makes, and any other text yields Priority.Char.
	/// </summary>
	internal static Priority ParseKeyword(string keyword)
	{
		string text = keyword.Trim();
		if (text == StringDecoder.Decode("", 58735))
		{
			return Priority.Numb;
		}
		if (!(text == StringDecoder.Decode("", 57777)))
		{
			return Priority.Char;
		}
		return Priority.Alph;
	}
	/// <summary>
	/// Wraps text in single quotes and doubles each embedded one, as SQL string literals require:
	/// it's becomes 'it''s'.
	/// </summary>
	internal static string QuoteSqlString(string text)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append('\'');
		for (int i = 0; i < text.Length; i++)
		{
			stringBuilder.Append(text[i]);
			if (text[i] == '\'')
			{
				stringBuilder.Append('\'');
			}
		}
		stringBuilder.Append('\'');
		return stringBuilder.ToString();
	}
	/// <summary>
	/// True for a null query, or for one holding exactly one FragmentMatch whose select list exists
	/// and is either empty or a single KeywordNode, whose FROM list is empty or missing, and which
	/// has no WITH entries. Any other shape is false.
	/// </summary>
	internal static bool IsSimpleSelect(DerivedNode query)
	{
		if (query == null)
		{
			return true;
		}
		if (query.Count != 1)
		{
			return false;
		}
		FragmentMatch first = query[0] as FragmentMatch;
		if (first == null)
		{
			return false;
		}
		// A null select list fails, and a non-empty list passes only when it is exactly one
		// KeywordNode.
		if (first.SelectItems == null || first.SelectItems.Count != 0 && (first.SelectItems.Count != 1 || !(first.SelectItems[0] is KeywordNode)))
		{
			return false;
		}
		if (first.From != null && first.From.Count != 0)
		{
			return false;
		}
		if (query.WithClause != null && query.WithClause.Count != 0)
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Only text of at least two characters that starts and ends with a single quote is changed:
	/// the outer quotes are removed and a decoded fragment is replaced in the rest. Anything else,
	/// such as a lone quote, comes back as it was.
	/// </summary>
	internal static string UnquoteString(string text)
	{
		if (text.Length > 1 && text[0] == '\'' && text[text.Length - 1] == '\'')
		{
			string inner = text.Substring(1, text.Length - 2);
			return inner.Replace(StringDecoder.Decode("''", 60352), StringDecoder.Decode("", 61746));
		}
		return text;
	}
	/// <summary>
	/// Returns a clone of the first item, made in the chain's context, or null when the whole
	/// DBLink chain is empty or the first item reports IsEmpty.
	/// </summary>
	internal static TextNode2 GetLeadingLabel(ClauseList2 chain)
	{
		if (IsEmptyChain(chain))
		{
			return null;
		}
		if (!chain[0].IsEmpty())
		{
			return chain[0].CloneNode(chain.Context);
		}
		return null;
	}
	/// <summary>
	/// Returns a clone of the second item, but only when the session's connection AllowsWrite and
	/// that item exists and is not empty. A missing connection throws ProcessingException before
	/// any other check.
	/// </summary>
	internal static TextNode2 GetSecondAlias(ClauseList2 chain)
	{
		if (chain.Context.Connection == null)
		{
			throw new ProcessingException(Localization.Translate(StringDecoder.Decode("This api call is not supported. DBMS is not supported for fast load.", 60987), FileDsnKey));
		}
		if (IsEmptyChain(chain))
		{
			return null;
		}
		if (!chain.Context.Connection.AllowsWrite())
		{
			return null;
		}
		if (chain.Count > 1 && !chain[1].IsEmpty())
		{
			return chain[1].CloneNode(chain.Context);
		}
		return null;
	}
	/// <summary>
	/// Copies the chain with CastClause and takes the leading item off the copy, plus a second item
	/// when the connection AllowsWrite. These are the same items GetLeadingLabel and GetSecondAlias
	/// read, and the items taken off have their text cleared. A copy left empty is released and
	/// null is returned.
	/// </summary>
	internal static ClauseList2 ExtractRoot(ClauseList2 chain)
	{
		if (IsEmptyChain(chain))
		{
			return null;
		}
		ClauseList2 root = chain.CastClause(chain.Context);
		if (root.Count >= 1)
		{
			root.TakeFirstItem().ClearText();
		}
		// The connection is used without a null check; BuildSubquery has already ensured it
		// exists, because GetSecondAlias throws first when it is missing.
		if (root.Context.Connection.AllowsWrite() && root.Count >= 1)
		{
			root.TakeFirstItem().ClearText();
		}
		if (IsEmptyChain(root))
		{
			root.ReleaseItems();
			root = null;
		}
		return root;
	}
	/// <summary>
	/// Builds a collection whose first clause is a copy of the chain. Each further clause puts the
	/// leading label, and possibly a second name, in front of a copy of the rest. On a writable
	/// connection with a second item A, chain [L, A, r] gives the copy plus [L, A, r]. Without a
	/// second item, there is one clause [L, K, rest] per configured keyword K. On other connections
	/// the extra clause is [L, rest]. When there is no rest, the configured Attributes take its
	/// place.
	/// </summary>
	internal static ClauseCollection2 BuildSubquery(ClauseList2 chain)
	{
		DataSession session = chain.Context;
		ClauseCollection2 result = new ClauseCollection2(session);
		// The label is dereferenced below and in the outer finally without a null check, so the
		// chain must have a non-empty first item.
		TextNode2 label = GetLeadingLabel(chain);
		try
		{
			ClauseList2 clause;
			TextNode2 alias = GetSecondAlias(chain);
			try
			{
				ClauseList2 root = ExtractRoot(chain);
				try
				{
					if (root == null)
					{
						root = session.Configuration.Attributes.CastClause(session);
					}
					result.AddClause(chain.CastClause(session));
					if (session.Connection.AllowsWrite())
					{
						if (alias == null)
						{
							for (int index = 0; index < session.Configuration.Keywords.Count; index++)
							{
								clause = root.CastClause(session);
								// The keyword is prepended before the label so that the label ends
								// up first: each clause reads label, keyword, then the rest.
								clause.PrependItem(session.Configuration.Keywords[index].CloneNode(session));
								clause.PrependItem(label.CloneNode(session));
								result.AddClause(clause);
							}
						}
						else
						{
							clause = root.CastClause(session);
							clause.PrependItem(alias.CloneNode(session));
							clause.PrependItem(label.CloneNode(session));
							result.AddClause(clause);
						}
					}
					else
					{
						clause = root.CastClause(session);
						clause.PrependItem(label.CloneNode(session));
						result.AddClause(clause);
					}
				}
				finally
				{
					// The nested finally blocks undo work in reverse order of acquisition: the
					// root copy is released, then the alias and the label have their text cleared,
					// also when an exception leaves early.
					if (root != null)
					{
						root.ReleaseItems();
					}
				}
			}
			finally
			{
				if (alias != null)
				{
					alias.ClearText();
				}
			}
		}
		finally
		{
			label.ClearText();
		}
		return result;
	}
	/// <summary>
	/// Tries three readings in turn: a DbType member name through Enum.Parse, a type name through
	/// Type.GetType mapped with ToDbType, and an index into DbTypeByIndex. Null or empty text gives
	/// Object. "Int32" parses directly, while "System.Int32" fails as a member name and resolves as
	/// a type to Int32. Text that fits none of the three lets the FormatException from int.Parse
	/// escape.
	/// </summary>
	internal static DbType ParseDbType(string text)
	{
		DbType result = DbType.Object;
		if (!string.IsNullOrEmpty(text))
		{
			try
			{
				result = (DbType)Enum.Parse(typeof(DbType), text);
			}
			catch (ArgumentException)
			{
				// With throwOnError set to false, a name that cannot be resolved gives null
				// instead of an exception; names that are not assembly-qualified are looked up in
				// the calling assembly and the core library.
				Type type = Type.GetType(text, false, false);
				if (type != null)
				{
					result = ToDbType(type);
				}
				else
				{
					int index = int.Parse(text);
					// DbTypeByIndex has 38 entries, so only indices 1 to 37 select one. Entry 0 is
					// Object, the same as the fallback, and several indices share a DbType.
					if (index > 0 && index < DbTypeByIndex.Length)
					{
						result = DbTypeByIndex[index];
					}
					else
					{
						result = DbType.Object;
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Disposes the referenced object, if any, and sets the caller's variable to null, so calling
	/// it twice on the same variable disposes only once.
	/// </summary>
	internal static void DisposeAndClear<T>(ref T item) where T : class, IDisposable
	{
		if (item != null)
		{
			item.Dispose();
		}
		item = default(T);
	}
	/// <summary>
	/// Returns the InfixOperatorNode under any NegatedExpression wrappers, or null when the
	/// unwrapped node is of another kind. The wrappers stay attached.
	/// </summary>
	internal static InfixOperatorNode FindCcFromLeft(SqlExpression expression)
	{
		SqlExpression inner = UnwrapLeft(expression);
		if (inner != null && inner is InfixOperatorNode)
		{
			return (InfixOperatorNode)inner;
		}
		return null;
	}
	/// <summary>
	/// Tests membership in a single decoded set of characters.
	/// </summary>
	internal static bool IsOperatorChar(char c)
	{
		return StringDecoder.Decode("!@#$^&*()_+-=`~{}[]|:;<>,.?/ \\\r\n", 63041).IndexOf(c) != -1;
	}
	/// <summary>
	/// Advances position over characters that are not ASCII digits and stops on the first digit or
	/// at the end. With "ab12" and position 0 it leaves position at 2, ready for ReadDigits.
	/// </summary>
	internal static void SkipDigits(string text, ref int position)
	{
		while (position < text.Length)
		{
			if (text[position] >= '0' && text[position] <= '9')
			{
				return;
			}
			position++;
		}
	}
	/// <summary>
	/// Collects the run of ASCII digits starting at position and leaves position just after it.
	/// With "ab12c" and position 2 it returns "12" and position 4; when position is not on a digit
	/// it returns the empty literal.
	/// </summary>
	internal static string ReadDigits(string text, ref int position)
	{
		string digits = "";
		while (position < text.Length)
		{
			if (!(text[position] >= '0') || !(text[position] <= '9'))
			{
				break;
			}
			digits += text[position];
			position++;
		}
		return digits;
	}
	/// <summary>
	/// Shows a modal OK and Cancel prompt prefilled with value, and writes the text box content
	/// back into value whichever way the dialog closes, so callers should check the returned
	/// DialogResult before using it. Enter and Escape trigger OK and Cancel through AcceptButton
	/// and CancelButton.
	/// </summary>
	internal static DialogResult ShowInputDialog(string title, string prompt, ref string value)
	{
		Form form = new Form();
		var label = new Label();
		TextBox textBox = new TextBox();
		Button button = new Button();
		Button cancelButton = new Button();
		form.Text = title;
		label.Text = prompt;
		textBox.Text = value;
		button.Text = StringDecoder.Decode("OK", 60447);
		cancelButton.Text = StringDecoder.Decode("Cancel", 57423);
		button.DialogResult = DialogResult.OK;
		cancelButton.DialogResult = DialogResult.Cancel;
		label.SetBounds(9, 20, 372, 13);
		textBox.SetBounds(12, 36, 372, 20);
		button.SetBounds(228, 72, 75, 23);
		cancelButton.SetBounds(309, 72, 75, 23);
		label.AutoSize = true;
		textBox.Anchor |= AnchorStyles.Right;
		button.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		// The client size is set once before the controls are added and again afterwards, once the
		// auto-sized label has its width. A long prompt therefore widens the form, with 300 as the
		// minimum width.
		form.ClientSize = new Size(396, 107);
		form.Controls.AddRange(new Control[]{label, textBox, button, cancelButton});
		form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
		form.FormBorderStyle = FormBorderStyle.FixedDialog;
		form.StartPosition = FormStartPosition.CenterParent;
		form.MinimizeBox = false;
		form.MaximizeBox = false;
		form.AcceptButton = button;
		form.CancelButton = cancelButton;
		DialogResult result = form.ShowDialog();
		value = textBox.Text;
		return result;
	}
	#endregion
	#region nested types
	/// <summary>
	/// Panel that draws a frame over its client area, chosen by FrameStyle, after the normal
	/// painting.
	/// </summary>
	[ToolboxItem(true)]
	internal class BorderedPanel : Panel
	{
		private BorderStyleKind frameStyle;
		[DefaultValue(BorderStyleKind.None)]
		internal BorderStyleKind FrameStyle
		{
			get
			{
				return frameStyle;
			}
			// Invalidate makes the new style appear at once rather than at the next unrelated
			// repaint.
			set
			{
				frameStyle = value;
				base.Invalidate();
			}
		}
		/// <summary>
		/// Dotted and Dashed draw a flat border in ControlDarkDark, and None draws nothing. The
		/// remaining kinds map to a Border3DStyle, with Flat and any unnamed value drawn as
		/// Border3DStyle.Flat.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (FrameStyle == BorderStyleKind.Dotted)
			{
				ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dotted);
				return;
			}
			if (FrameStyle == BorderStyleKind.Dashed)
			{
				ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dashed);
				return;
			}
			if (FrameStyle == BorderStyleKind.None)
			{
				return;
			}
			Border3DStyle border3DStyle;
			switch (FrameStyle)
			{
			case BorderStyleKind.Bump:
				border3DStyle = Border3DStyle.Bump;
				break;
			case BorderStyleKind.Etched:
				border3DStyle = Border3DStyle.Etched;
				break;
			case BorderStyleKind.Raised:
				border3DStyle = Border3DStyle.Raised;
				break;
			case BorderStyleKind.Sunken:
				border3DStyle = Border3DStyle.Sunken;
				break;
			default:
				border3DStyle = Border3DStyle.Flat;
				break;
			}
			ControlPaint.DrawBorder3D(e.Graphics, base.ClientRectangle, border3DStyle);
		}
		/// <summary>
		/// None is the first member and so the default value of the backing field, which matches
		/// the DefaultValue attribute on FrameStyle.
		/// </summary>
		internal enum BorderStyleKind
		{
			None,
			Dashed,
			Dotted,
			Bump,
			Etched,
			Flat,
			Raised,
			Sunken
		}
	}
	/// <summary>
	/// Operations understood by ApplySetOperation. Replace is the default value, and None is an
	/// actual operation there that removes source values from target.
	/// </summary>
	internal enum SetOperation
	{
		Replace,
		Intersect,
		Union,
		SymmetricDifference,
		None,
		Subtract
	}
	#endregion
}
