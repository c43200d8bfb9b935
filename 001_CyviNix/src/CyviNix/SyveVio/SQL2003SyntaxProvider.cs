using System;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{
	/// <summary>
	/// The SQL 2003 Syntax Provider supports common SQL 2003 syntax.
	/// </summary>
	[ToolboxBitmap(typeof(SQL2003SyntaxProvider), "Syntax.SQL2003SyntaxProvider.bmp")]
	[ToolboxItem(true)]
	public class SQL2003SyntaxProvider : BaseSyntaxProvider
	{
		private IdentCaseSensitivity _identCaseSens;
		private bool _useInformationSchema;
		private SQLQualifiedName _defaultDatabaseName;

		/// <summary>
		/// Specifies the ident case sensitivity of the server.
		/// </summary>
		[DefaultValue(IdentCaseSensitivity.Insensitive)]
		public IdentCaseSensitivity IdentCaseSens
		{
			get { return GetIdentCaseSens(); }
			set { SetIdentCaseSens(value); }
		}

		/// <summary>
		/// Specifies whether to use the information schema appropriate to your database version.
		/// </summary>
		[DefaultValue(false)]
		public bool UseInformationSchema
		{
			get { return _useInformationSchema; }
			set { _useInformationSchema = value; }
		}

		/// <summary>
		/// Initializes a new instance of the SQL2003SyntaxProvider class.
		/// </summary>
		public SQL2003SyntaxProvider()
			: base()
		{
			_identCaseSens = IdentCaseSensitivity.Insensitive;
			_useInformationSchema = false;
		}

		/// <summary>
		/// Initializes a new instance of the SQL2003SyntaxProvider class.
		/// </summary>
		/// <param name="container">The container to which the SQL2003SyntaxProvider instance should be added.</param>
		public SQL2003SyntaxProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		protected override void Dispose(bool disposing)
		{
			while (_defaultDatabaseName != null)
			{
				_defaultDatabaseName.Dispose();
				_defaultDatabaseName = null;
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns a copy of this instance.
		/// </summary>
		/// <returns>A new SyntaxProvider object that is a copy of this instance.</returns>
		public override BaseSyntaxProvider Clone()
		{
			SQL2003SyntaxProvider result = (SQL2003SyntaxProvider)base.Clone();
			
			result._identCaseSens = IdentCaseSens;
			result._useInformationSchema = UseInformationSchema;
			
			return result;
		}

		/// <summary>
		/// Gets the scanner class associated with the syntax. 
		/// Inherits from BaseScanner.
		/// </summary>
		protected override Type GetScannerClass()
		{
			return typeof(SqlScanner2);
		}

		/// <summary>
		/// Gets the parser class associated with the syntax.
		/// Inherits from BaseParser.
		/// </summary>
		protected override Type GetParserClass()
		{
			return typeof(WayPointParser4);
		}

		/// <summary>
		/// Gets the description of the current SyntaxProvider. The description might content information about DB, 
		/// OS, native client, etc.
		/// </summary>
		/// <returns>Returns the description of the current SyntaxProvider.</returns>
		public override string GetSyntaxProviderDescription()
		{
			return ResourceStrings.Decode("SQL2003 {0}", 63578);
		}

		/// <summary>
		/// Returns the case sensitivity of the server syntax for identifiers. 
		/// </summary>
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return _identCaseSens;
		}

		/// <summary>
		/// Sets the ident case sensitivity.for the syntax provider.
		/// </summary>
		/// <param name="value">
		/// The new ident case sensitivity to set.
		/// </param>
		protected override void SetIdentCaseSens(IdentCaseSensitivity value)
		{
			if (IdentCaseSens != value)
			{
				_identCaseSens = value;
				SendNotifications();
			}
		}

		/// <summary>
		/// Fills names with list of built-in formatting functions names supported by this syntax.
		/// </summary>
		/// <param name="names">List of names to fill</param>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);
			
			names.AddBuiltin(ResourceStrings.Decode("AVG", 61652));
			names.AddBuiltin(ResourceStrings.Decode("CAST", 60326));
			names.AddBuiltin(ResourceStrings.Decode("CONVERT", 59914));
			names.AddBuiltin(ResourceStrings.Decode("GROUPING", 59974));
			names.AddBuiltin(ResourceStrings.Decode("INTERVAL", 62848));
			names.AddBuiltin(ResourceStrings.Decode("MAX", 61505));
			names.AddBuiltin(ResourceStrings.Decode("MIN", 60745));
			names.AddBuiltin(ResourceStrings.Decode("NULLIF", 59036));
			names.AddBuiltin(ResourceStrings.Decode("OCTET_LENGTH", 59245));
			names.AddBuiltin(ResourceStrings.Decode("POSITION", 59279));
			names.AddBuiltin(ResourceStrings.Decode("SOME", 62700));
			names.AddBuiltin(ResourceStrings.Decode("SUM", 62604));
			names.AddBuiltin(ResourceStrings.Decode("TRANSLATE", 60012));
			names.AddBuiltin(ResourceStrings.Decode("UNKNOWN", 60407));
			names.AddBuiltin(ResourceStrings.Decode("USER", 59388));
			names.AddBuiltin(ResourceStrings.Decode("", 63522));
			names.AddBuiltin(ResourceStrings.Decode("", 62661));
			names.AddBuiltin(ResourceStrings.Decode("", 59847));
			names.AddBuiltin(ResourceStrings.Decode("", 60592));
			names.AddBuiltin(ResourceStrings.Decode("", 62375));
			names.AddBuiltin(ResourceStrings.Decode("", 59616));
			names.AddBuiltin(ResourceStrings.Decode("", 62910));
			names.AddBuiltin(ResourceStrings.Decode("", 59591));
			names.AddBuiltin(ResourceStrings.Decode("", 62204));
			names.AddBuiltin(ResourceStrings.Decode("", 61951));
			names.AddBuiltin(ResourceStrings.Decode("", 62414));
			names.AddBuiltin(ResourceStrings.Decode("", 61389));
			names.AddBuiltin(ResourceStrings.Decode("", 61521));
			names.AddBuiltin(ResourceStrings.Decode("", 58524));
			names.AddBuiltin(ResourceStrings.Decode("", 63516));
			names.AddBuiltin(ResourceStrings.Decode("", 61626));
		}
		
		/// <summary>
		/// Returns True, if a database schema is supported in SQL syntax, e.g., database.schema.tablename
		/// </summary>
		public override bool IsSupportSchemas()
		{
			return true;
		}

		/// <summary>
		/// Fills list with all supported union operators.
		/// </summary>
		/// <param name="sl">List to fill.</param>
		public override void GetUnionOperatorList(IList sl)
		{
			base.GetUnionOperatorList(sl);
			
			sl.Add(ResourceStrings.Decode("EXCEPT ALL", 63016));
			sl.Add(ResourceStrings.Decode("INTERSECT", 59318));
		}

		/// <summary>
		/// Returns True, if an SQL syntax supports NULLS FIRST and NULLS LAST sorting options.
		/// </summary>
		public override bool IsSupportNullOrdering()
		{
			return true;
		}

		/// <summary>
		/// Returns Type for Style Edit Form for supplied SQLFieldStyle Object.
		/// </summary>
		/// <param name="forObj">Object to get type for.</param>
		/// <returns>Type instance of Style Edit Form for SQLFieldStyle.</returns>
		public override Type GetEditPropsFormClass(object forObj)
		{
			if ((forObj as Link) != null)
				return CyviNix.SyveVio.ControlFactory.GetLinkPropertiesFormType();

			if (forObj is DataSource)
				return CyviNix.SyveVio.ControlFactory.GetDataSourcePropertiesFormType();

			return base.GetEditPropsFormClass(forObj);
		}

		/// <summary>
		/// Fills metadataContainer with list of MetadataObjects from database.
		/// </summary>
		public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			bool useInformationSchema = UseInformationSchema;

			if (!useInformationSchema)
				base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
			else
				if (!LoadMetadataHelpers.LoadMetadataObjectsSQL92(sqlContext, metadataContainer, metadataFilter, database))
					base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
		}

		/// <summary>
		/// Fills metadataContainer with list of MetadataRelations from database.
		/// </summary>
		public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			bool useInformationSchema = UseInformationSchema;

			if (!useInformationSchema)
				base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
			else
				if (!LoadMetadataHelpers.LoadMetadataRelationsSQL92(sqlContext, metadataContainer, metadataFilter, database))
					base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
		}

		public override void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
		{
			string objectName = metadataObject.Name.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);
			string schemaName = metadataObject.Schema.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);
			string databaseName = metadataObject.Database.SimpleSQL(sqlContext.SQLBuilderExpressionForServer);
			
			MetadataFieldsFetcherFromQuery fetcher;
			string dbPrefix;
			
			if (!string.IsNullOrEmpty(databaseName))
				dbPrefix = databaseName + ResourceStrings.Decode(".", 61880);
			else
				dbPrefix = "";
			
			if ((string.IsNullOrEmpty(databaseName) || !sqlContext.IsTableExists(dbPrefix + ResourceStrings.Decode("INFORMATION_SCHEMA.COLUMNS", 63143)) || !sqlContext.IsTableExists(dbPrefix + ResourceStrings.Decode("INFORMATION_SCHEMA.SCHEMATA", 58274)) || !sqlContext.IsTableExists(dbPrefix + ResourceStrings.Decode("INFORMATION_SCHEMA.TABLE_CONSTRAINTS", 59684))) && !(sqlContext.IsTableExists(ResourceStrings.Decode("INFORMATION_SCHEMA.COLUMNS", 63143)) && sqlContext.IsTableExists(ResourceStrings.Decode("INFORMATION_SCHEMA.SCHEMATA", 58274)) && sqlContext.IsTableExists(ResourceStrings.Decode("INFORMATION_SCHEMA.TABLE_CONSTRAINTS", 59684))))
				return;
			else
			{
				fetcher = new MetadataFieldsFetcherFromQuery(sqlContext);
				
				if (!string.IsNullOrEmpty(databaseName))
					fetcher.Query = ResourceStrings.Decode("SELECT COLUMN_NAME AS '", 62194) + dbPrefix + ResourceStrings.Decode("INFORMATION_SCHEMA.COLUMNS L, ", 62119) + dbPrefix + ResourceStrings.Decode("INFORMATION_SCHEMA.TABLE_CONSTRAINTS TC INNER JOIN ", 58881) + dbPrefix + ResourceStrings.Decode("INFORMATION_SCHEMA.KEY_COLUMN_USAGE K ON TC.CONSTRAINT_NAME=K.CONSTRAINT_NAME WHERE L.TABLE_NAME='", 58790) + EscapeSqlLiteral(databaseName) + ResourceStrings.Decode("", 58716) + EscapeSqlLiteral(schemaName) + ResourceStrings.Decode("' and L.TABLE_SCHEMA='", 61923) + EscapeSqlLiteral(objectName) + ResourceStrings.Decode("'", 58751);
				else
					fetcher.Query = ResourceStrings.Decode("SELECT COLUMN_NAME AS '", 59267) + EscapeSqlLiteral(schemaName) + ResourceStrings.Decode("' and L.TABLE_SCHEMA='", 61923) + EscapeSqlLiteral(objectName) + ResourceStrings.Decode("'", 58751);

				fetcher.NonNullableValue = null;
				fetcher.NameFieldName = ResourceStrings.Decode("column_name", 61822);
				fetcher.ServerTypeFieldName = ResourceStrings.Decode("data_type", 61902);
				fetcher.SizeFieldName = ResourceStrings.Decode("character_maximum_length", 57503);
				fetcher.PrecisionFieldName = ResourceStrings.Decode("numeric_precision", 60915);
				fetcher.NonPrimaryValue = null;
				fetcher.PrimaryFieldName = ResourceStrings.Decode("constraint_type", 59043);
				fetcher.DefaultValueFieldName = ResourceStrings.Decode("column_default", 62133);
				fetcher.NullableFieldName = ResourceStrings.Decode("is_nullable", 61872);
				fetcher.LoadFields(metadataObject.Fields);
			}
		}

		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		internal override void ResetCachedDefaultDatabaseName()
		{
			while (_defaultDatabaseName != null)
			{
				_defaultDatabaseName.Dispose();
				_defaultDatabaseName = null;
			}
		}

		public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			if (_defaultDatabaseName == null)
			{
				bool useInformationSchema = UseInformationSchema;

				if (!useInformationSchema)
					_defaultDatabaseName = base.GetDefaultDatabaseName(sqlContext);
				else
				{
					_defaultDatabaseName = LoadMetadataHelpers.GetDefaultDatabaseNameSQL92(sqlContext);
					if (_defaultDatabaseName == null)
						_defaultDatabaseName = base.GetDefaultDatabaseName(sqlContext);
				}
			}
			return _defaultDatabaseName;
		}

		public override bool IsFixedSizeType(string type)
		{
			return !(string.Compare(type, ResourceStrings.Decode("bit", 61210), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("character", 58291), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("date", 62414), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("decimal", 59061), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("double precision", 63274), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("float", 60001), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("integer", 62003), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("interval", 59561), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("interval day", 59783), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("interval year", 62534), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("real", 63622), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("smallint", 57678), StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(type, ResourceStrings.Decode("time", 62670), StringComparison.OrdinalIgnoreCase) == 0);
		}
	}
}
