using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;

using CyviNix.SyveVio;
using CyviNix.SyveVio.Localization;

namespace CyviNix.SyveVio
{
	#region InformixSyntaxProvider
	/// <summary>
	/// This class is SyntaxProvider for Informix DBMS.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(InformixSyntaxProvider), "Syntax.InformixSyntaxProvider.bmp")]
	public class InformixSyntaxProvider : BaseSyntaxProvider
	{
		#region Constrution/destruction
			/// <summary>
			/// The parameterless constructor of the <see cref="InformixSyntaxProvider"/> class.
			/// </summary>
		public InformixSyntaxProvider()
		{
			_serverVersion = InformixVersion.DS10;

			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(InformixSQLSubQuerySelectExpressionExtender));
			RegisterExtender(typeof(SQLSelectStatement), typeof(InformixSQLSelectStatementExtender));
		}

		/// <summary>
		/// The overloaded constructor of the <see cref="InformixSyntaxProvider"/> class.
		/// <remarks>
		/// The constructor of the <see cref="InformixSyntaxProvider"/> class. If container is not null, the class is added to the specified <see cref="IContainer"/>.
		/// </remarks>
		/// </summary>
		/// <param name="container">The <see cref="IContainer"/> to add the <see cref="InformixSyntaxProvider"/> instance to.</param>
		public InformixSyntaxProvider(IContainer container) : this()
		{
			container.Add(this);
		}
			#endregion
		
		#region ServerVersion property
		/// <summary>
		/// Determines current version of Informix server.
		/// </summary>
		public InformixVersion ServerVersion
		{
			get {return _serverVersion;}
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
			/// Internal serverVersion field.
			/// </summary>
		private InformixVersion _serverVersion = InformixVersion.DS11;
		#endregion

		#region IdentCaseSens property
		/// <summary>
		/// Identifiers case sensitivity mode of the Informix syntax.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(IdentCaseSensitivity.SensitiveLowerCase)]
		[Browsable(false)]
		public override IdentCaseSensitivity IdentCaseSens
		{
			get { return GetIdentCaseSens(); }
		}
		#endregion

		#region Clone(...)
		/// <summary>
		/// Creates new copy of the <see cref="InformixSyntaxProvider"/> object.
		/// </summary>
		/// <returns>Copy of the <see cref="InformixSyntaxProvider"/> object.</returns>
		public override BaseSyntaxProvider Clone()
		{
			var cloned = (InformixSyntaxProvider)base.Clone();
			cloned._serverVersion = ServerVersion;
			return cloned;
		}

		#endregion

		#region Methods and properties overrides
			#region GetScannerClass() method
		/// <summary>
		/// Returns Informix scanner class - <see cref="TokenScanner"/>.
		/// </summary>
		/// <returns><see cref="TokenScanner"/> class type.</returns>
		protected override Type GetScannerClass()
		{
			return typeof(TokenScanner);
		}
			#endregion

			#region GetParserClass() method
		/// <summary>
		/// Returns Informix parser class - <see cref="SqlExpressionParser"/>.
		/// </summary>
		/// <returns><see cref="SqlExpressionParser"/> class type.</returns>
		protected override Type GetParserClass()
		{
			return typeof(SqlExpressionParser);
		}
			#endregion

			#region GetSyntaxProviderDescription() method
		/// <summary>
		/// Returns short description of the syntax provider.
		/// </summary>
		/// <returns>The description of the syntax provider supporting SQL dialects.</returns>
		public override string GetSyntaxProviderDescription()
		{
			return "";
		}
			#endregion

			#region GetIdentCaseSens() method
		/// <summary>
		/// <code>IDENT_CASE_SENSETIVE</code> mode.
		/// </summary>
		/// <returns><code>IDENT_CASE_SENSETIVE_LOWER_CASE</code> mode.</returns>
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return IdentCaseSensitivity.SensitiveLowerCase;
		}
			#endregion

			#region SetParserParams() method
		/// <summary>
		/// Makes necessary settings for specified parser.
		/// </summary>
		/// <param name="parser">Parser object for which is called SetParserParams.</param>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);
		}
			#endregion

			#region Functions
				#region GetStarAggregateNames(...) method
		/// <summary>
		/// Adds to specified names list Informix functions with star parameters.
		/// </summary>
		/// <param name="names">Specified names list.</param>
		public override void  GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}
				#endregion

				#region Get1ParamAggregateNames(...) method
		/// <summary>
		/// Adds to specified names list Informix functions with 1 parameter.
		/// </summary>
		/// <param name="names">Specified names list.</param>
		public override void  Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}
				#endregion

				#region GetPrefixed1ParamAggregateNames(...) method
		/// <summary>
		/// Adds to specified names list Informix functions with names which begin with DISTINCT or ALL.
		/// </summary>
		/// <param name="names">Specified names list.</param>
		public override void  GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();

			names.AddIdentifier("AVG", false);
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("MAX", false);
			names.AddIdentifier("MIN", false);
			names.AddIdentifier("SUM", false);
			names.AddIdentifier("STDEV", false);
			names.AddIdentifier("", false);
			names.AddIdentifier("", false);
		}
				#endregion

				#region GetBuiltinFunctionNames(...) method
		/// <summary>
		/// Adds to specified names list Informix built-in functions.
		/// </summary>
		/// <param name="names">Specified names list.</param>
		public override void  GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			// generic builtin names
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin("a");
			names.AddBuiltin("add");
			names.AddBuiltin("addauditrow_sp");
			names.AddBuiltin("addbasictrec");
			names.AddBuiltin("addmultitrec");
			names.AddBuiltin("age");
			names.AddBuiltin("alterindex");
			names.AddBuiltin("alterprocedure");
			names.AddBuiltin("altertable");
			names.AddBuiltin("alterview");
			names.AddBuiltin("alterw");
			names.AddBuiltin("ascii");
			names.AddBuiltin("between");
			names.AddBuiltin("bin");
			names.AddBuiltin("bitand");
			names.AddBuiltin("bitandnot");
			names.AddBuiltin("bitnot");
			names.AddBuiltin("bitor");
			names.AddBuiltin("bitxor");
			names.AddBuiltin("bitzoom1");
			names.AddBuiltin("bitzoom2");
			names.AddBuiltin("bson_array_to_coll");
			names.AddBuiltin("bson_bin_to_obj");
			names.AddBuiltin("bson_extract");
			names.AddBuiltin("bson_new");
			names.AddBuiltin("bson_obj_to_bin");
			names.AddBuiltin("bson_value_array");
			names.AddBuiltin("bson_value_bool");
			names.AddBuiltin("bson_value_date");
			names.AddBuiltin("bson_value_document");
			names.AddBuiltin("bson_value_double");
			names.AddBuiltin("bson_value_int");
			names.AddBuiltin("bson_value_lvarchar");
			names.AddBuiltin("bson_value_null");
			names.AddBuiltin("bson_value_object");
			names.AddBuiltin("bson_value_string");
			names.AddBuiltin("bson_value_timestamp");
			names.AddBuiltin("bson_value_type");
			names.AddBuiltin("bson_value_varchar");
			names.AddBuiltin("bson_value_varcharptr");
			names.AddBuiltin("c");
			names.AddBuiltin("char_length");
			names.AddBuiltin("check");
			names.AddBuiltin("class_origin");
			names.AddBuiltin("collscan");
			names.AddBuiltin("compact");
			names.AddBuiltin("connect");
			names.AddBuiltin("copy");
			names.AddBuiltin("count");
			names.AddBuiltin("createblankintab");
			names.AddBuiltin("database");
			names.AddBuiltin("day");
			names.AddBuiltin("dayofmonth");
			names.AddBuiltin("dayofweek");
			names.AddBuiltin("dayofyear");
			names.AddBuiltin("dbinfo");
			names.AddBuiltin("dec_plus");
			names.AddBuiltin("dec_sub");
			names.AddBuiltin("dec_to_decimal");
			names.AddBuiltin("dec_to_decimal64");
			names.AddBuiltin("dec_to_decimal64_rounddown");
			names.AddBuiltin("dec_to_decimal64_roundhalfup");
			names.AddBuiltin("dec_to_decimal64_roundup");
			names.AddBuiltin("dec_to_float");
			names.AddBuiltin("dec_to_int");
			names.AddBuiltin("dec_to_int8");
			names.AddBuiltin("decode");
		}
				#endregion
			#endregion

			#region IsSupportSchemas()
		/// <summary>
		/// Informix syntax support a schemas.
		/// </summary>
		/// <returns>Informix syntax support a schemas.</returns>
		public override bool  IsSupportSchemas()
		{
			return true;
		}
			#endregion

			#region MetadataLoadingOptions methods and properties

				#region IsSupportDerivedTables(...)
		/// <summary>
		/// Informix does not support derived tables.
		/// </summary>
		/// <returns>Informix does not support derived tables.</returns>
		public override bool IsSupportDerivedTables()
		{
			return false;
		}
				#endregion

				#region IsSupportSubQueryDerivedTables(...)
		/// <summary>
		/// Informix does not support subquery derived tables.
		/// </summary>
		/// <returns>Informix does not support subquery derived tables.</returns>
		public override bool IsSupportSubQueryDerivedTables()
		{
			return false;
		}
				#endregion

				#region IsSupportLimitCount()
		/// <summary>
		/// Informix supports selecting not all rows.
		/// </summary>
		/// <returns>Informix supports selecting not all rows.</returns>
		public override bool IsSupportLimitCount()
		{
			return true;
		}
				#endregion

				#region IsSupportLimitOffset()
		/// <summary>
		/// Informix supports selecting rows skip
		/// </summary>
		/// <returns>Informix supports selecting rows skip.</returns>
		public override bool IsSupportLimitOffset()
		{
			return true;
		}
				#endregion
			#endregion

			#region GetEditPropsFormClass(...)
		/// <summary>
		/// Returns forms class for editing properties.
		/// </summary>
		/// <param name="forObj">Link, BaseDataSource or null object.</param>
		/// <returns>Type of the form.</returns>
		public override Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link) 
				{
					return ControlFactory.GetLinkPropertiesFormType();
				}
			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();
			
			return base.GetEditPropsFormClass(forObj);
		}
			#endregion

			#region IsSupportConectedServer(...)
		/// <summary>
		/// Checks if specified metadata provider is connected to an informix server.
		/// </summary>
		/// <param name="metadataProvider">Specified metadata provider.</param>
		/// <returns>True if specified metadata provider is connected to an informix server.</returns>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			var res = LoadMetadataHelpers.IsConnectedServerIsInformix(metadataProvider);
			if (res != SyntaxSupportsConectedServer.Unknown) 
				return res;
			
			return base.IsSupportConectedServer(metadataProvider);
		}
			#endregion
			
			#region LoadMetadataObjects(...)
		/// <summary>
		/// Loads data for syntax provider from the Informix server.
		/// </summary>
		/// <param name="sqlContext">SQLContext instance.</param>
		/// <param name="metadataContainer">MetadataContainer object.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database name.</param>
		public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (DetectServerVersion)  DoDetectServerVersion(sqlContext.MetadataProvider);
			
			if (LoadMetadataHelpers.LoadMetadataObjectsInformix(sqlContext, metadataContainer, metadataFilter, database))
				return;
			
			base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
		}
			#endregion

			#region LoadMetadataRelations(...)
		/// <summary>
		/// Loads relations of the syntax provider from the informix server.
		/// </summary>
		/// <param name="sqlContext">SQLContext instance.</param>
		/// <param name="metadataContainer">MetadataContainer object.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database name.</param>
		public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, 
		                                           MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (DetectServerVersion) DoDetectServerVersion(sqlContext.MetadataProvider);
			
			if (LoadMetadataHelpers.LoadMetadataRelationsInformix(sqlContext, metadataContainer, metadataFilter, database))
				return;
			
			base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
		}
			#endregion

			#region LoadFieldsForObjectFromServer(...)
		/// <summary>
		/// Loads information about structure of the specified metadata object.
		/// </summary>
		/// <param name="sqlContext">SQLContext instance.</param>
		/// <param name="metadataObject">MetadataObject.</param>
		public override void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
		{
			if (DetectServerVersion) DoDetectServerVersion(sqlContext.MetadataProvider);

			if (sqlContext.IsTableExists("Informix.sysshadowcolumns") && sqlContext.IsTableExists("SYSMASTER:sysshadowcolumns"))
			{
				var objectName = metadataObject.Name.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);
				var schemaName = metadataObject.Schema.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);

				var dataReader = new ServerColumnMetadataFetcher(sqlContext);
				dataReader.Query =
					"SELECT trim(c.colname) AS FIELD_NAME, ("+
					"CASE WHEN sc.version > 0 THEN 'YES'" +
					"ELSE NULL END"+
					") AS COLUMN_DEFAULT "+
					"FROM systables t "+
					"INNER JOIN syscolumns c ON c.tabid = t.tabid "+
					"INNER JOIN sysdbspaces d ON d.dbsnum = t.partnum/1048576 "+
					"LEFT OUTER JOIN sysshadowcolumns sc ON sc.tabid = -abs(t.tabid) AND sc.colno = c.colno "+
					"WHERE sc.class IN ('oldclass', 'saveclass') "+
					"AND t.tabtype = 'T' " +
					"AND d.name = '" + (schemaName ?? "").Replace("'", "''") + "' " +
					"AND t.tabname = '" + (objectName ?? "").Replace("'", "''") + "' ";
				dataReader.NameFieldName = "FIELD_NAME";
				dataReader.ServerTypeFieldName = "COLUMN_DEFAULT";
				dataReader.NullableFieldName = "COLUMN_DEFAULT";
				dataReader.NonNullableValue = true;
				dataReader.LoadFields(metadataObject.Fields);
			}
		}
			#endregion

			#region IsFixedSizeType(...)
		/// <summary>
		/// Checks if specified server type is FIXED SIZE.
		/// </summary>
		/// <param name="type">Specified server type.</param>
		/// <returns>True if type is FIXED SIZE.</returns>
		public override bool IsFixedSizeType(string type)
		{
			return !(string.Compare(type, "CHAR", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "CHARACTER", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "DATETIME", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "DATE", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "DEC", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "DECIMAL", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "NCHAR", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "NVARCHAR", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "", StringComparison.OrdinalIgnoreCase) == 0);
		}
			#endregion

			#region GetQueryLimits(...)
		/// <summary>
		/// Gets specified query's select limit information.
		/// </summary>
		/// <param name="query">Specified query.</param>
		/// <param name="limitOffset">Output limit offset.</param>
		/// <param name="limitCount">Output limit count.</param>
		/// <returns>True if can get query's select limit information.</returns>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = "";
			limitCount = "";
			if (query != null &&
				query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
			{
				var subQuerySelectExpression = (SQLSubQuerySelectExpression)query[0];
				var extender = (InformixSQLSubQuerySelectExpressionExtender)subQuerySelectExpression.Extender;
				if (extender.SkipCount != null || extender.SelectCount != null)
				{
					limitOffset = extender.SkipCount ?? "";
					if (extender.SelectRowsType != null && extender.SelectRowsType is AstTokenKeyword &&
						(string.Equals(((AstTokenKeyword)extender.SelectRowsType).Token, "FIRST", StringComparison.OrdinalIgnoreCase) ||
						string.Equals(((AstTokenKeyword)extender.SelectRowsType).Token, "LIMIT", StringComparison.OrdinalIgnoreCase)))
						limitCount = extender.SelectCount;
					return true;
				}
			}
			return false;
		}
			#endregion
			
			#region TransformQueryLimits(...)
		/// <summary>
		/// Returns transformed specified query with limit offset and limit count.
		/// </summary>
		/// <param name="query">Specified query.</param>
		/// <param name="limitOffset">Limit offset for transformation.</param>
		/// <param name="limitCount">Limit count for transformation.</param>
		/// <returns>Transformed query.</returns>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement cloned = null;
			if (query != null)
			{
				cloned = (SQLSubSelectStatement)query.Clone(query.SQLContext);
				cloned.RestoreColumnPrefixRecursive(true);
				var sqlContext = cloned.SQLContext;
				if (cloned.Count > 1 || !(cloned[0] is SQLSubQuerySelectExpression))
					cloned = sqlContext.SyntaxProvider.WrapQuery(cloned);
				if (cloned.Count == 1 && cloned[0] is SQLSubQuerySelectExpression)
				{
					var subQuerySelectExpression = (SQLSubQuerySelectExpression)cloned[0];
					var extender = (InformixSQLSubQuerySelectExpressionExtender)subQuerySelectExpression.Extender;
					extender.SkipCount = "";
					Helpers.Free(ref extender.SelectRowsType);
					extender.SelectCount = "";
					if (!string.IsNullOrEmpty(limitOffset))
						extender.SkipCount = limitOffset;
					if (!string.IsNullOrEmpty(limitCount))
					{
						extender.SelectRowsType = new AstTokenKeyword(sqlContext, "FIRST");
						extender.SelectCount = limitCount;
					}
				}
				var foundedAstObjects = new ArrayList();
				var foundedTableReferences = new ArrayList();
				try
				{
					cloned.PrepareAndFixupRecursive(foundedTableReferences, foundedAstObjects);
				}
				finally
				{
					foundedAstObjects.Clear();
					foundedTableReferences.Clear();
				}
			}
			return cloned;
		}
			#endregion

			#region GetSchemaList(...) method
		/// <summary>
		/// Fills specified list with database schemas.
		/// </summary>
		/// <param name="sqlContext">SQLContext instance.</param>
		/// <param name="schemaList">Specified list for schemas.</param>
		/// <param name="fromDatabase">Qualified database name.</param>
		public override void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, SQLQualifiedName fromDatabase)
		{
			if (DetectServerVersion) DoDetectServerVersion(sqlContext.MetadataProvider);
			
			if (LoadMetadataHelpers.GetSchemaListInformix(sqlContext, schemaList, fromDatabase))
				return;

			base.GetSchemaList(sqlContext, schemaList, fromDatabase);
		}
			#endregion
			#region DoDetectServerVersion(...) method
		/// <summary>
		/// Detects the server version and sets <see cref="ServerVersion"/> to the corresponding <see cref="InformixVersion"/> value.
		/// </summary>
		/// <param name="metadataProvider">MetadataProvider object.</param>
		public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			base.DoDetectServerVersion(metadataProvider);

			var versionInt = LoadMetadataHelpers.CalcServerVersionInformix(metadataProvider);
			switch (versionInt)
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
					// Max supported version
					ServerVersion = InformixVersion.DS11;
					break;
			}
		}
#endregion

		#endregion
	}
	#endregion

	#region InformixMetadataObjectFetcherFromQuery
	/// <summary>
	/// MetadataObjectFetcherFromQuery for Informix.
	/// </summary>
	public class InformixMetadataObjectFetcherFromQuery : MetadataObjectFetcherFromQuery
	{
		/// <summary>
		/// The constructor of the <see cref="InformixMetadataObjectFetcherFromQuery"/> class.
		/// </summary>
		/// <param name="sqlContext">SQLContext instance.</param>
		public InformixMetadataObjectFetcherFromQuery(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Calculates <see cref="MetadataObject">MetadataObject</see> object type.
		/// </summary>
		/// <returns><see cref="MetadataObject">MetadataObject</see> type.</returns>
		protected override Type CalcMetadataObjectClass()
		{
			var type = Convert.ToString(DataReader[TypeField]);
			switch (type)
			{
				case "T":			// table
					return typeof(MetadataTable);
				case "V":			// view
				case "I":
					return typeof(MetadataView);
			}
			return base.CalcMetadataObjectClass();
		}

	}
	#endregion
}
