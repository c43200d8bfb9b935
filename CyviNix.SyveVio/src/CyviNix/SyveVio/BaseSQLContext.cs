using System;
using System.Collections.Generic;

// ReSharper disable EmptyConstructor
namespace CyviNix.SyveVio{
	using System.ComponentModel;
	using System.Data;
	using System.Collections;

	/// <summary>
	/// Represent SQL context.
	/// Also provides the services for parsing, sorting and comparing SQL/MetaData expressions and identifiers.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseSQLContext : UpdatablePersistent{
		/// <summary>
		/// Occurs when Syntax provider is changed.
		/// </summary>
		public event EventHandler SyntaxProviderChanged;

		#region Private variables

		private Hashtable _astNodesOwnerTable = new Hashtable();

		private BaseScanner _identifiersScanner;
		private BaseParser _identifiersParser;
		private BaseScanner _qualifiedNamesScanner;
		private BaseParser _qualifiedNamesParser;

		private IList<string> _comparisonOperators;

		private BaseSyntaxProvider _syntaxProvider;
		private BaseMetadataProvider _metadataProvider;
		private MetadataContainer _metadataContainer;
		private SQLBuilder _sqlBuilderExpression;
		private SQLBuilder _sqlBuilderExpressionQuoted;
		private SQLBuilder _sqlBuilderExpressionNonQuoted;
		private SQLBuilder _sqlBuilderExpressionForServer;
		private SQLBuilder _sqlBuilderExpressionForServerWithoutQuotes;
		private SQLBuilder _sqlBuilderMetadata;

		private bool _needRefresh;

		private SQLQualifiedNameList _builtinAggregate1ParamNameList;
		private SQLQualifiedNameList _aggregate1ParamNameList;
		private SQLQualifiedNameList _aggregateStarParamNameList;
		private SQLQualifiedNameList _aggregateMultiParamNameList;

		private SQLQualifiedNameList _builtinFunctionNames;
		#endregion

		#region IdentifiersScanner
		/// <summary>
		/// Gets the scanner used to parse identifiers.
		/// </summary>
		/// <value>
		/// The <see cref="BaseScanner"/> instance.
		/// </value>
		protected BaseScanner IdentifiersScanner {get {return _identifiersScanner ?? (_identifiersScanner = SyntaxProvider.CreateScanner());}}
		#endregion

		#region IdentifiersParser
		/// <summary>
		/// Gets the parser used to parse identifiers.
		/// </summary>
		/// <value>
		/// The <see cref="BaseParser"/> instance.
		/// </value>
		protected BaseParser IdentifiersParser {get {return _identifiersParser ?? (_identifiersParser = SyntaxProvider.CreateParser(IdentifiersScanner, this));}}
		#endregion

		#region QualifiedNamesScanner
		/// <summary>
		/// Gets the scanner used to parse qualified names.
		/// </summary>
		/// <value>
		/// The <see cref="BaseScanner"/> instance.
		/// </value>
		protected BaseScanner QualifiedNamesScanner {get {return _qualifiedNamesScanner ?? (_qualifiedNamesScanner = SyntaxProvider.CreateScanner());}}
		#endregion

		#region QualifiedNamesParser
		/// <summary>
		/// Gets the parser used to parse qualified names.
		/// </summary>
		/// <value>
		/// The <see cref="BaseParser"/> instance.
		/// </value>
		protected BaseParser QualifiedNamesParser {get {return _qualifiedNamesParser ?? (_qualifiedNamesParser = SyntaxProvider.CreateParser(QualifiedNamesScanner, this));}}
		#endregion

		#region ComparisonOperators
		/// <summary>
		/// Gets the list of the comparison operatos defined for the current syntax provider.
		/// </summary>
		/// <value>
		/// The list of comparison operators.
		/// </value>
		public IList<string> ComparisonOperators{
			get{
				if (_comparisonOperators == null){
					_comparisonOperators = new List<string>();
					SyntaxProvider.GetComparisonOperators(_comparisonOperators);
				}
				return _comparisonOperators;
			}
		}
		#endregion

		#region SyntaxProvider
		/// <summary>
		/// The functions used to perform actions with SQL expressions.
		/// </summary>
		/// <value>An instance of BaseSyntaxProvider-based class.</value>
		/// <remarks>A syntax provider provides the knowledge about SQL expressions syntax that is used to parse, quote, sort, and 
		/// compare them.</remarks>
		public BaseSyntaxProvider SyntaxProvider{
			get {return _syntaxProvider;}
			set{
				if (!ReferenceEquals(_syntaxProvider, value)){
					using (new UpdateRegion(this)){
						if (_syntaxProvider != null){
							_syntaxProvider.Destroy -= _internal_syntaxProvider_Destroy;
							_syntaxProvider.Changed -= _internal_syntaxProvider_Changed;
						}
						_syntaxProvider = value;
						if (_syntaxProvider != null){
							_syntaxProvider.Destroy += _internal_syntaxProvider_Destroy;
							_syntaxProvider.Changed += _internal_syntaxProvider_Changed;
						}
						_internal_requestRefresh();
					}
				}
			}
		}

        /// <summary>
        /// The object for obtaining metadata from the database.
        /// </summary>
        /// <value>An instance of BaseMetadataProvider-based class.</value>
        /// <remarks>A Metadata Provider provides access to the database metadata.</remarks>
        public BaseMetadataProvider MetadataProvider{
			get {return _metadataProvider;}
			set{
				if (ReferenceEquals(_metadataProvider, value)){ return;}
				if (_metadataProvider != null){_metadataProvider.Disposed -= _internal_MetadataProvider_Disposed;}
				_metadataProvider = value;
				if (_metadataProvider != null){_metadataProvider.Disposed += _internal_MetadataProvider_Disposed;}
				NotifyUpdated();
			}
		}

		private void _internal_MetadataProvider_Disposed(object sender, EventArgs e){
			MetadataProvider = null;
		}

        /// <summary>
        /// The metadata container.
        /// </summary>
        /// <value>An instance of <see cref="MetadataContainer"></see> class.</value>
        /// <remarks>Metadata container represents a hierarchical database objects container.</remarks>
        public MetadataContainer MetadataContainer{
			get {return _metadataContainer;}
			set{
				if (ReferenceEquals(_metadataContainer, value)){ return;}
				_metadataContainer = value;
				NotifyUpdated();
			}
		}

		private void _internal_syntaxProvider_Destroy(object sender, EventArgs e){
			SyntaxProvider = null;
		}

		/// <summary>
		/// The SQL builder to use for SQL expressions.
		/// </summary>
		/// <value>An instance of <see cref="SQLBuilder"></see> class.</value>
		/// <remarks>This is the SQL builder object that is used when SQL expression is analysed or printed.</remarks>
		public SQLBuilder SQLBuilderExpression{
			get {return _sqlBuilderExpression;}
			set{
				if (ReferenceEquals(_sqlBuilderExpression, value)){ return;}
				_sqlBuilderExpression.Assign(value);
				NotifyUpdated();
			}
		}

        /// <summary>
        /// The SQL builder to use for quoted SQL expressions.
        /// </summary>
        /// <value>An instance of <see cref="SQLBuilder"></see> class.</value>
        /// <remarks>This is the SQL builder object that is used when SQL expression is analysed or printed which will quote names. </remarks>
        public SQLBuilder SQLBuilderExpressionQuoted
        {
			get {return _sqlBuilderExpressionQuoted;}
			set{
				if (ReferenceEquals(_sqlBuilderExpressionQuoted, value)){ return;}
				_sqlBuilderExpressionQuoted.Assign(value);
				NotifyUpdated();
			}
		}

        /// <summary>
        /// The SQL builder to use for unquoted SQL expressions.
        /// </summary>
        /// <value>An instance of <see cref="SQLBuilder"></see> class.</value>
        /// <remarks>This is the SQL builder object that is used when SQL expression is analysed or printed, which will not quote names.</remarks>
        public SQLBuilder SQLBuilderExpressionNonQuoted
        {
			get {return _sqlBuilderExpressionNonQuoted;}
			set{
				if (ReferenceEquals(_sqlBuilderExpressionNonQuoted, value)){ return;}
				_sqlBuilderExpressionNonQuoted.Assign(value);
				NotifyUpdated();
			}
		}

        /// <summary>
        /// The SQL builder to use for SQL expression, sent to the DB server.
        /// </summary>
        /// <value>An instance of <see cref="SQLBuilder"></see> class.</value>
        /// <remarks>This is the SQL builder object that is used when SQL expression is printed to be sent to the database server.</remarks>
        public SQLBuilder SQLBuilderExpressionForServer{
			get {return _sqlBuilderExpressionForServer;}
			set{
				if (ReferenceEquals(_sqlBuilderExpressionForServer, value)){ return;}
				_sqlBuilderExpressionForServer.Assign(value);
				NotifyUpdated();
			}
		}

        /// <summary>
        /// The SQL builder to use for SQL expression, sent to the DB server without extra quote symbols.
        /// </summary>
        /// <value>An instance of <see cref="SQLBuilder"></see> class.</value>
        /// <remarks>This is the SQL builder object that is used when SQL expression is printed to be sent to the database server,
        /// without quoting identifiers.</remarks>
        public SQLBuilder SQLBuilderExpressionForServerWithoutQuotes{
			get {return _sqlBuilderExpressionForServerWithoutQuotes;}
			set{
				if (ReferenceEquals(_sqlBuilderExpressionForServerWithoutQuotes, value)){ return;}
				_sqlBuilderExpressionForServerWithoutQuotes.Assign(value);
				NotifyUpdated();
			}
		}

        /// <summary>
        /// The SQL builder to use for SQL expression, sent to the service query. 
        /// </summary>
        /// <value>An instance of <see cref="SQLBuilder"></see> class.</value>
        /// <remarks>This is the SQL builder object that is used when SQL expression is printed to be sent as a service query to the database server.</remarks>
        public SQLBuilder SQLBuilderMetadata{
			get {return _sqlBuilderMetadata;}
			set{
				if (ReferenceEquals(_sqlBuilderMetadata, value)){ return;}
				_sqlBuilderMetadata.Assign(value);
				NotifyUpdated();
			}
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseSQLContext"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public BaseSQLContext(UpdatablePersistent parent) : base(parent){
			_needRefresh = false;
			_syntaxProvider = null;
			_metadataProvider = null;
			_metadataContainer = null;
			_sqlBuilderExpression = new SQLBuilderFast(this);
			_sqlBuilderExpressionQuoted = new SQLBuilderFast(this){QuoteIdentifiers = IdentQuotation.All};
			_sqlBuilderExpressionNonQuoted = new SQLBuilderFast(this){QuoteIdentifiers = IdentQuotation.None};
			_sqlBuilderExpressionForServer = new SQLBuilderFast(this){UseAltNames = false, ExpandVirtualObjects = true, ExpandVirtualFields = true};
			_sqlBuilderExpressionForServerWithoutQuotes = new SQLBuilderFast(this){UseAltNames = false, ExpandVirtualObjects = true, ExpandVirtualFields = true, QuoteIdentifiers = IdentQuotation.None};
			_sqlBuilderMetadata = new SQLBuilderFast(this){QuoteIdentifiers = IdentQuotation.None, ObjectPrefixSkipping = ObjectPrefixSkipping.SkipNothing};
		}

		#region Dispose
		/// <summary>
		/// Called from IDispose method call.
		/// </summary>
		public override void Dispose(){
			SyntaxProvider = null;
			MetadataProvider = null;
			_sqlBuilderMetadata.Dispose();
			_sqlBuilderExpressionForServerWithoutQuotes.Dispose();
			_sqlBuilderExpressionForServer.Dispose();
			_sqlBuilderExpressionNonQuoted.Dispose();
			_sqlBuilderExpressionQuoted.Dispose();
			_sqlBuilderExpression.Dispose();
			base.Dispose();
		}
		#endregion

		~BaseSQLContext(){
		}

		internal void RegisterNode(AstNode node){
			_astNodesOwnerTable[node] = 0;
		}

		internal void UnregisterNode(AstNode node){
			_astNodesOwnerTable.Remove(node);
		}

		#region Parsing

		#region ParseSelect
		/// <summary>
		/// Parses the select.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		/// <exception cref="SQLParsingException">Occurs when parsing error is found in SQL expression.</exception>
		public SQLSelectStatement ParseSelect(string sql){
			if (SyntaxProvider == null){ throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			SQLSelectStatement result;
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(sql);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseSelectWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){
						throw new SQLParsingException(Helpers.Localizer.GetString("strBadSelectStatement", Constants.strBadSelectStatement), parser.BadToken != -1 ? scanner.GetToken(parser.BadToken) : null);
					}

					wp = parser.SelectBestWay(wayList);
					parser.UnrollWay(wp);
					parser.GetWayNode();
					result = parser.ParseSelect();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
			return result;
		}


		#endregion
		#region ParseSubQuery
		/// <summary>
		/// Parses the sub query.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		/// <exception cref="SQLParsingException">Occurs when parsing error is found in SQL expression.</exception>
		public SQLSubSelectStatement ParseSubQuery(string sql){
			SQLSubSelectStatement result = null;
			if (SyntaxProvider == null){ throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(sql);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseSubQueryWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){
						throw new SQLParsingException(Helpers.Localizer.GetString("strBadSelectStatement", Constants.strBadSelectStatement), parser.BadToken != -1 ? scanner.GetToken(parser.BadToken) : null);
					}
					parser.UnrollWay(wayList[0]);
					parser.GetWayNode();
					result = parser.ParseSubQuery();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
			return result;
		}
		#endregion
		#region ParseIdentifier
		/// <summary>
		/// Parses the identifier.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>AstTokenIdentifier instance.</returns>
		public AstTokenIdentifier ParseIdentifier(string identifier){
			if (SyntaxProvider == null){ return new AstTokenIdentifier(this, identifier, false);}
			if (string.IsNullOrEmpty(identifier)){ return null;}
			lock (IdentifiersScanner){
				IdentifiersScanner.Init(identifier);
				BaseParser parser = IdentifiersParser;
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseIdentifierWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){return null;}
					parser.UnrollWay(wayList[0]);
					parser.GetWayNode();
					return parser.ParseIdentifier();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
		}

		/// <summary>
		/// Parses the identifier quote if need.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>AstTokenIdentifier instance.</returns>
		public AstTokenIdentifier ParseIdentifierQuoteIfNeed(string identifier){
			var result = ParseIdentifier(identifier);
			if (result != null){ return result;}
			result = ParseIdentifier(SyntaxProvider.QuoteBegin + identifier + SyntaxProvider.QuoteEnd);
			if (result != null){ return result;}
			return ParseIdentifier(Helpers.CreateQuotedIdentifier(identifier, SyntaxProvider.QuoteBegin, SyntaxProvider.QuoteEnd));
		}
		#endregion
		#region ParseQualifiedName
		/// <summary>
		/// Parses the name of the qualified.
		/// </summary>
		/// <param name="qualifiedName">Name of the qualified.</param>
		/// <returns>SQLQualifiedName instance.</returns>
		public SQLQualifiedName ParseQualifiedName(string qualifiedName){
			if (SyntaxProvider == null){
				SQLQualifiedName result1 = new SQLQualifiedName(this);
				result1.AddName(qualifiedName, false);
				return result1;
			}
			if (string.IsNullOrEmpty(qualifiedName)){ return null;}
			lock (QualifiedNamesScanner){
				QualifiedNamesScanner.Init(qualifiedName);
				BaseParser parser = QualifiedNamesParser;
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseQualifiedNameWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){return null;}
					parser.UnrollWay(wayList[0]);
					parser.GetWayNode();
					return parser.ParseQualifiedName();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
		}

		/// <summary>
		/// Parses the name of the qualified name quote if need.
		/// </summary>
		/// <param name="qualifiedName">Name of the qualified.</param>
		/// <returns>SQLQualifiedName instance.</returns>
		public SQLQualifiedName ParseQualifiedNameQuoteIfNeed(string qualifiedName){
			if (string.IsNullOrEmpty(qualifiedName)){ return null;}
			return ParseQualifiedName(qualifiedName) ?? ParseQualifiedName(SyntaxProvider.QuoteBegin + qualifiedName + SyntaxProvider.QuoteEnd);
		}
		#endregion
		#region ParseObjectName
		/// <summary>
		/// Parses the name of the object.
		/// </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <returns>SQLObjectName instance.</returns>
		public SQLDatabaseObject ParseObjectName(string objectName){
			if (SyntaxProvider == null){
				SQLDatabaseObject result1 = new SQLDatabaseObject(this);
				result1.AddName(objectName, false);
				return result1;
			}
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(objectName);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseObjectNameWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){return null;}
					parser.UnrollWay(wayList[0]);
					parser.GetWayNode();
					return parser.ParseObjectName();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
		}

		/// <summary>
		/// Parses the name of the object name quote if need.
		/// </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <returns>SQLObjectName instance.</returns>
		public SQLDatabaseObject ParseObjectNameQuoteIfNeed(string objectName){
			if (string.IsNullOrEmpty(objectName)){ return null;}
			return ParseObjectName(objectName) ?? ParseObjectName(SyntaxProvider.QuoteBegin + objectName + SyntaxProvider.QuoteEnd);
		}
		#endregion
		#region ParseExpression
		/// <summary>
		/// Parses the expression.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		/// <exception cref="SQLParsingException">Occurs when parsing error is found in SQL expression.</exception>
		public SQLExpressionItem ParseExpression(string sql){
			if (SyntaxProvider == null){throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			SQLExpressionItem result;
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(sql);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseExpressionWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){
						throw new SQLParsingException("Bad Expression", parser.BadToken != -1 ? scanner.GetToken(parser.BadToken) : null);
					}
					parser.UnrollWay(wayList[0]);
					parser.GetWayNode();
					result = parser.ParseExpression();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
			return result;
		}
		#endregion
		#region ParseSelectItem
		/// <summary>
		/// Parses the select item.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		public SQLSelectItem ParseSelectItem(string sql){
			if (SyntaxProvider == null){throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			SQLSelectItem result = null;
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(sql);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseSelectItemWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count != 0){
						parser.UnrollWay(wayList[0]);
						parser.GetWayNode();
						result = parser.ParseSelectItem();
					}
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
			return result;
		}
		#endregion
		#region ParseLogicalExpression
		/// <summary>
		/// Parses the logical expression.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		public SQLExpressionItem ParseLogicalExpression(string sql){
			return ParseLogicalExpression(sql, true, false);
		}

		/// <summary>
		/// Parses the logical expression.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <param name="strict">if set to <c>true</c> [strict].</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		public SQLExpressionItem ParseLogicalExpression(string sql, bool strict){
			return ParseLogicalExpression(sql, strict, false);
		}

		/// <summary>
		/// Parses the logical expression.
		/// </summary>
		/// <param name="sql">The SQL expression.</param>
		/// <param name="strict">if set to <c>true</c> [strict].</param>
		/// <param name="allowBooleanConstants">if set to <c>true</c> [allow boolean constants].</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		public SQLExpressionItem ParseLogicalExpression(string sql, bool strict, bool allowBooleanConstants){
			if (SyntaxProvider == null){throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			SQLExpressionItem result = null;
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(sql);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				parser.StrictLogicalExpressions = strict;
				parser.AllowBooleanConstants = allowBooleanConstants;
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseLogicalExpressionWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count != 0){
						parser.UnrollWay(wayList[0]);
						parser.GetWayNode();
						result = parser.ParseLogicalExpression();
					}
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
			return result;
		}
		#endregion

		#region ParseDatasource
		/// <summary>
		/// Parses the datasource.
		/// </summary>
		/// <param name="datasourceExpression">The datasource expression.</param>
		/// <returns>
		/// SQL expression result.
		/// </returns>
		/// <exception cref="SQLParsingException">Occurs when parsing error is found in SQL expression.</exception>
		public SQLFromSource ParseDatasource(string datasourceExpression){
			SQLFromSource result = null;
			if (SyntaxProvider == null){ throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			using (BaseScanner scanner = SyntaxProvider.CreateScanner()){
				scanner.Init(datasourceExpression);
				BaseParser parser = SyntaxProvider.CreateParser(scanner, this);
				WayPoint wp = new WayPoint(null, 0);
				WayPointList wayList = Helpers.WayPointListCache.Get();
				try{
					wayList.Add(wp);
					parser.ParseFromSourceWayCalc(wayList);
					parser.Expect(wayList, 0);
					if (wayList.Count == 0){
						throw new SQLParsingException(Helpers.Localizer.GetString("strBadFromObjectExpression", Constants.strBadFromObjectExpression), parser.BadToken != -1 ? scanner.GetToken(parser.BadToken) : null);
					}
					parser.UnrollWay(wayList[0]);
					parser.GetWayNode();
					result = parser.ParseFromSource();
				} finally{
					Helpers.WayPointListCache.Put(wayList);
				}
			}
			return result;
		}
		#endregion

		#endregion

		#region CreateSQLFromObject
		/// <summary>
		/// Creates the SQL from object.
		/// </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <param name="alias">The alias.</param>
		/// <returns>SQLObjectFrom instance.</returns>
		public SQLFromObject CreateSQLFromObject(string objectName, string alias){
			var n = ParseObjectNameQuoteIfNeed(objectName);
			if (n == null){throw new AstException(Helpers.Localizer.GetString("ssrtBadObjectName", Constants.strBadObjectName));}
			var result = new SQLFromObject(this)
			             	{
			             		Name = n
			             	};
			result.Name.Datasource = result;
			if (!string.IsNullOrEmpty(alias)){
				result.Alias = new SQLAliasObjectAlias(this)
				               	{
				               		Alias = ParseIdentifierQuoteIfNeed(alias)
				               	};
			}
			return result;
		}

		/// <summary>
		/// Creates the SQL from object.
		/// </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <param name="alias">The alias.</param>
		/// <returns>
		/// The <see cref="SQLFromObject"/>  instance.
		/// </returns>
		public SQLFromObject CreateSQLFromObject(SQLQualifiedName objectName, AstTokenIdentifier alias){
			var result = new SQLFromObject(this)
			             	{
			             		Name = new SQLDatabaseObject(this)
			             	};
			if (objectName != null){
				result.Name.Assign(objectName);
			}
			result.Name.Datasource = result;
			if (alias != null){
				result.Alias = new SQLAliasObjectAlias(this)
				               	{
				               		Alias = alias.Clone(this)
				               	};
			}
			return result;
		}

		/// <summary>
		/// Creates the SQL from object.
		/// </summary>
		/// <param name="metadataObject">The metadata object.</param>
		/// <param name="alias">The alias.</param>
		/// <returns>
		/// The <see cref="SQLFromObject"/>  instance.
		/// </returns>
		public SQLFromObject CreateSQLFromObject(MetadataObject metadataObject, AstTokenIdentifier alias){
			var result = new SQLFromObject(this)
			             	{
			             		Name = new SQLDatabaseObject(this)
			             	};
			using (var qn = metadataObject.GetSQLQualifiedName(null, true)){
				result.Name.Assign(qn);
			}
			result.Name.Datasource = result;
			result.MetadataObject = metadataObject;
			if (alias != null){
				result.Alias = new SQLAliasObjectAlias(this)
				               	{
				               		Alias = alias.Clone(this)
				               	};
			}
			return result;
		}
		#endregion

		#region Metadata names loading
		/// <summary>
		/// Loads the custom aggregates from the MetadataProvider.
		/// </summary>
		/// <param name="metadataContainer">The MetadataContainer where aggregates are loading to.</param>
		/// <param name="database">The database, aggregates are loading from.</param>
		public void LoadMetadataCustomAggregateNames(MetadataContainer metadataContainer, SQLQualifiedName database){
			if (SyntaxProvider == null){throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			SyntaxProvider.LoadMetadataCustomAggregateNames(this, metadataContainer, database);
		}

		/// <summary>
		/// Loads the fields for the MetadataProvider.
		/// </summary>
		/// <param name="query">The query to use to get fields.</param>
		/// <param name="fieldList">The MetadataList of fields to to load.</param>
		public void LoadFieldsForQuery(string query, MetadataList fieldList){
			if (SyntaxProvider == null){throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));}
			SyntaxProvider.LoadFieldsForQuery(query, fieldList);
		}
		#endregion

		#region IsNameOfXXX methods

		/// <summary>
		/// Determines whether the specified <see cref="SQLQualifiedName"/> is name of the prefixed aggregate function.
		/// </summary>
		/// <param name="name">The SQL qualified name.</param>
		/// <returns>
		/// 	<c>true</c> if <see cref="SQLQualifiedName"/> is name of the prefixed aggregate function; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNameOfPrefixedAggregate(SQLQualifiedName name){
			if (_aggregate1ParamNameList == null){
				_internal_updateAggregateNames();
			}
			return _builtinAggregate1ParamNameList.FindByName(name) != -1;
		}

		/// <summary>
		/// Determines whether the specified <see cref="SQLQualifiedName"/> is name of the aggregate function with default parameters.
		/// </summary>
		/// <param name="name">The SQL qualified name.</param>
		/// <returns>
		/// 	<c>true</c> if <see cref="SQLQualifiedName"/> is name of the aggregate function; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNameOfAggregate(SQLQualifiedName name){
			if (_aggregate1ParamNameList == null){
				_internal_updateAggregateNames();
			}
			return _aggregate1ParamNameList.FindByName(name) != -1;
		}

		/// <summary>
		/// Determines whether the specified <see cref="SQLQualifiedName"/> is name of the star aggregate function.
		/// </summary>
		/// <param name="name">The SQL qualified name.</param>
		/// <returns>
		/// 	<c>true</c> if <see cref="SQLQualifiedName"/> is name of the star aggregate function; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNameOfStarAggregate(SQLQualifiedName name){
			if (_aggregate1ParamNameList == null){
				_internal_updateAggregateNames();
			}
			return _aggregateStarParamNameList.FindByName(name) != -1;
		}

		/// <summary>
		/// Determines whether the specified name is name of the custome aggregate.
		/// </summary>
		/// <param name="name">The SQLQualifiedName.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is name of the custome aggregate; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNameOfCustomAggregate(SQLQualifiedName name){
			var context = name.SQLContext;
			var sp = context.SyntaxProvider;
			var mc = context.MetadataContainer;
			using (var metadataName = sp.GetMetadataQualifiedNameFromSQLQualifiedName(name)){
				return mc != null && mc.FindItem<MetadataAggregate>(metadataName, MetadataType.Aggregate) != null;
			}
		}

		/// <summary>
		/// Determines whether the specified name is name of the multi param aggregate.
		/// </summary>
		/// <param name="name">The SQLQualifiedName.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is name of the multi param aggregate; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNameOfMultiparamAggregate(SQLQualifiedName name){
			if (_aggregate1ParamNameList == null){
				_internal_updateAggregateNames();
			}
			return _aggregateMultiParamNameList.FindByName(name) != -1;
		}
		#endregion

		#region AggregateNormalize
		/// <summary>
		/// Normalizes the aggregate name.
		/// </summary>
		/// <param name="name">The SQLQualifiedName.</param>
		public void AggregateNormalize(SQLQualifiedName name){
			if (_aggregate1ParamNameList == null){
				_internal_updateAggregateNames();
			}
			var i = _builtinAggregate1ParamNameList.FindByName(name);
			if (i != -1){
				name.Assign(_builtinAggregate1ParamNameList[i]);
				return;
			}
			i = _aggregate1ParamNameList.FindByName(name);
			if (i != -1){
				name.Assign(_aggregate1ParamNameList[i]);
				return;
			}
			i = _aggregateStarParamNameList.FindByName(name);
			if (i != -1){
				name.Assign(_aggregateStarParamNameList[i]);
				return;
			}
			i = _aggregateMultiParamNameList.FindByName(name);
			if (i != -1){
				name.Assign(_aggregateMultiParamNameList[i]);
				return;
			}
			MetadataAggregate metadata = MetadataContainer.FindItem<MetadataAggregate>(name);
			if (metadata != null){
				using (var metadataName = metadata.GetSQLQualifiedName()){
					name.Assign(metadataName);
				}
			}
		}
		#endregion

		#region IsNameOfBuiltinFunction
		/// <summary>
		/// Determines whether the specified name is the name of Built-in function or not.
		/// </summary>
		/// <param name="name">The SQL qualified name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is builtin function; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNameOfBuiltinFunction(SQLQualifiedName name){
			if (_builtinFunctionNames == null){
				_internal_updateBuiltinFunctions();
			}
			return _builtinFunctionNames.FindByName(name) != -1;
		}
		#endregion

		#region BuiltinFunctionNormalize
		/// <summary>
		/// Normalizes the built-in function to a standart name.
		/// </summary>
		/// <param name="name">The SQLQualifiedName.</param>
		public void BuiltinFunctionNormalize(SQLQualifiedName name){
			if (_builtinFunctionNames != null){
				var i = _builtinFunctionNames.FindByName(name);
				if (i != -1){ name.Assign(_builtinFunctionNames[i]);}
			} else{
				_internal_updateBuiltinFunctions();
				BuiltinFunctionNormalize(name);
			}
		}
		#endregion

		#region IsValidIdent
		/// <summary>
		/// Determines whether <paramref name="identifier"/> is valid id string or not.
		/// </summary>
		/// <param name="identifier">The id string.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid ident] [the specified id]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsValidIdent(string identifier){
			if (string.IsNullOrEmpty(identifier) || identifier.StartsWith(SyntaxProvider.QuoteBegin)){return false;}
			lock (IdentifiersScanner){
				var scn = IdentifiersScanner;
				scn.AllowComments = false;
				scn.AllowSpaces = false;
				scn.Init(identifier);
				var parser = IdentifiersParser;
				var way = new WayPoint(null, 0);
				var wl = Helpers.WayPointListCache.Get();
				try{
					wl.Add(way);
					parser.ParseIdentifierWayCalc(wl);
					parser.Expect(wl, 0);
					return wl.Count != 0;
				} finally{
					Helpers.WayPointListCache.Put(wl);
				}
			}
		}
		#endregion

		#region IsTableExists
		/// <summary>
		/// Determines whether the specified table name has been based on the current MetadataProvider.
		/// </summary>
		/// <param name="tableName">The name of the table.</param>
		/// <returns>
		/// 	<c>true</c> if the specified table is exists; otherwise, <c>false</c>.
		/// </returns>
		public bool IsTableExists(string tableName){
			if (SyntaxProvider != null && MetadataProvider.CanExecSQL){
				IDataReader reader = null;
				try{
					using (var parsedName = ParseObjectName(tableName)){
						if (parsedName == null){ return false;}
					}
					reader = MetadataProvider.ExecSQL("SELECT * FROM " + tableName + " WHERE 1=0", false);
					return true;
				} catch{
					return false;
				} finally{
					if (reader != null && !reader.IsClosed){ reader.Close();}
				}
			}
			return false;
		}
		#endregion

		#region Compare Methods
		private string getComparableIdentifierToken(AstTokenIdentifier id){
			if (SyntaxProvider != null){
				if (SyntaxProvider.IsIdentifiersCaseSensitive()){
					if (id.CaseSensitive){ return id.Token;}
					if (SyntaxProvider.IsNonQuotedIdentifiersToUpperCase()){
						return id.Token.ToUpper();
					}
					return id.Token.ToLower();
				}
				return id.Token.ToUpper();
			}
			if (id.CaseSensitive){ return id.Token;}
			return id.Token.ToUpper();
		}

		#region CompareNames

		/// <summary>
		/// Compares names.
		/// </summary>
		/// <param name="name1">The name1.</param>
		/// <param name="name2">The name2.</param>
		/// <returns></returns>
		public int CompareNames(string name1, string name2){
			if (string.IsNullOrEmpty(name1) && string.IsNullOrEmpty(name2)){ return 0;}
			if (string.IsNullOrEmpty(name1)){ return -1;}
			if (string.IsNullOrEmpty(name2)){ return 1;}

			switch (SyntaxProvider.IdentCaseSens){
				case IdentCaseSensitivity.Insensitive:
					return string.Compare(name1, name2, true);
				case IdentCaseSensitivity.SensitiveUpperCase:
					return string.Compare(name1.ToUpper(), name2.ToUpper());
				case IdentCaseSensitivity.SensitiveLowerCase:
					return string.Compare(name1.ToLower(), name2.ToLower());
				default:
					return 0;
			}
		}
		#endregion

		#region CompareMetadataNameList
		/// <summary>
		/// Compares the metadata name lists.
		/// </summary>
		/// <param name="list1">The list1.</param>
		/// <param name="list2">The list2.</param>
		/// <returns></returns>
		public int CompareMetadataNameList(MetadataNameList list1, MetadataNameList list2){
			var emp1 = list1 == null || list1.Count == 0;
			var emp2 = list2 == null || list2.Count == 0;
			if (emp1 && emp2){ return 0;}
			if (emp1){ return -1;}
			if (emp2){ return 1;}

			var len1 = list1.Count;
			var len2 = list2.Count;
			var len = Math.Min(len1, len2);
			for (var i = 0; i < len; i++){
				var compVal = CompareNames(list1[i], list2[i]);
				if (compVal != 0){ return compVal;}
			}
			if (len1 == len2){ return 0;}
			return len1 < len2 ? -1 : 1;
		}
		#endregion

		#region CompareMetadataQualifiedNames
		/// <summary>
		/// Compares the metadata qualified names.
		/// </summary>
		/// <param name="name1">The name1.</param>
		/// <param name="name2">The name2.</param>
		/// <returns></returns>
		public int CompareMetadataQualifiedNames(MetadataQualifiedName name1, MetadataQualifiedName name2){
			var emp1 = name1 == null || name1.Count == 0;
			var emp2 = name2 == null || name2.Count == 0;
			if (emp1 && emp2){ return 0;}
			if (emp1){ return -1;}
			if (emp2){ return 1;}

			var len1 = name1.Count;
			var len2 = name2.Count;
			var len = Math.Min(len1, len2);
			for (var i = 0; i < len; i++){
				var compVal = CompareNames(name1[i].Name, name2[i].Name);
				if (compVal != 0){ return compVal;}
				if ((name1[i].Type & name2[i].Type) == 0){
					return name1[i].Type < name2[i].Type ? -1 : 1;
				}
			}
			if (len1 == len2){ return 0;}
			return len1 < len2 ? -1 : 1;
		}
		#endregion

		#region CompareIdentifiers
		/// <summary>
		/// Compares the identifiers.
		/// </summary>
		/// <param name="id1">The id1.</param>
		/// <param name="id2">The id2.</param>
		/// <returns></returns>
		public int CompareIdentifiers(AstTokenIdentifier id1, AstTokenIdentifier id2){
			var str1 = getComparableIdentifierToken(id1);
			var str2 = getComparableIdentifierToken(id2);
			return string.Compare(str1, str2);
		}
		#endregion

		#region CompareTokens
		/// <summary>
		/// Compares the tokens.
		/// </summary>
		/// <param name="t1">The t1.</param>
		/// <param name="t2">The t2.</param>
		/// <returns></returns>
		public int CompareTokens(AstToken t1, AstToken t2){
			if (t1 is AstTokenIdentifier && t2 is AstTokenIdentifier){
				return CompareIdentifiers((AstTokenIdentifier)t1, (AstTokenIdentifier)t2);
			}
			return string.Compare(t1.Token, t2.Token, true);
		}
		#endregion

		#region CompareQualifiedNames
		/// <summary>
		/// Compares the qualified names.
		/// </summary>
		/// <param name="n1">The n1 qualified name.</param>
		/// <param name="n2">The n2 qualified name.</param>
		/// <returns></returns>
		public int CompareQualifiedNames(SQLQualifiedName n1, SQLQualifiedName n2){
			var result = 0;
			var tokens1 = new ArrayList();
			var tokens2 = new ArrayList();
			n1.GetTokensToCompare(tokens1);
			n2.GetTokensToCompare(tokens2);

			var len1 = tokens1.Count;
			var len2 = tokens2.Count;

			if (len1 < len2){ return -1;}
			if (tokens1.Count > tokens2.Count){ return 1;}
			if (tokens1.Count == 0 && tokens2.Count == 0){ return 0;}

			for (var cmpLevel = len2 - 1; cmpLevel >= 0; cmpLevel--){
				var aToken1 = (AstToken)tokens1[cmpLevel];
				var aToken2 = (AstToken)tokens2[cmpLevel];
				result = CompareTokens(aToken1, aToken2);
				if (result != 0){ break;}
			}

			return result;
		}

		/// <summary>
		/// Compares the qualified names full.
		/// </summary>
		/// <param name="n1">The n1.</param>
		/// <param name="n2">The n2.</param>
		/// <returns></returns>
		public virtual int CompareQualifiedNamesFull(SQLQualifiedName n1, SQLQualifiedName n2){
			var result = 0;
			var tokens1 = new ArrayList();
			var tokens2 = new ArrayList();
			n1.GetAllTokensToCompare(tokens1);
			n2.GetAllTokensToCompare(tokens2);

			var len1 = tokens1.Count;
			var len2 = tokens2.Count;

			if (len1 < len2){ return -1;}
			if (tokens1.Count > tokens2.Count){ return 1;}
			if (tokens1.Count == 0 && tokens2.Count == 0){ return 0;}

			for (var cmpLevel = len2 - 1; cmpLevel >= 0; cmpLevel--){
				var aToken1 = (AstToken)tokens1[cmpLevel];
				var aToken2 = (AstToken)tokens2[cmpLevel];
				result = CompareTokens(aToken1, aToken2);
				if (result != 0){ break;}
			}

			return result;
		}
		#endregion

		#region IsQualifiedNamesEqual
		/// <summary>
		/// Determines whether the specified names is equals.
		/// </summary>
		/// <param name="name1">The SQLQualifiedName1.</param>
		/// <param name="name2">The SQLQualifiedName2.</param>
		/// <returns>
		/// 	<c>true</c> if the specified names is equals; otherwise, <c>false</c>.
		/// </returns>
		public bool IsQualifiedNamesEqual(SQLQualifiedName name1, SQLQualifiedName name2){
			if (ReferenceEquals(name1, name2)) return true;
			if (name1 == null && name2.Count == 0 || name2 == null && name1.Count == 0) return true;
			if (name1 == null || name2 == null) return false;
			if (name1.Count == 0 && name2.Count == 0 && name1.DBLink == null && name2.DBLink == null) return true;
			if (name1.Count != name2.Count) return false;
			if (name1.DBLink == null && name2.DBLink == null && string.Compare(name1[0].Token, name2[0].Token, StringComparison.OrdinalIgnoreCase) != 0){ return false;}
			return CompareQualifiedNames(name1, name2) == 0;
		}

		/// <summary>
		/// Determines whether the specified names is full equal.
		/// </summary>
		/// <param name="name1">The SQLQualifiedName1.</param>
		/// <param name="name2">The SQLQualifiedName2.</param>
		/// <returns>
		/// 	<c>true</c> if the specified names is full equal; otherwise, <c>false</c>.
		/// </returns>
		public bool IsQualifiedNamesFullEqual(SQLQualifiedName name1, SQLQualifiedName name2){
			if (ReferenceEquals(name1, name2)) return true;
			if (name1 == null || name2 == null) return false;
			return CompareQualifiedNamesFull(name1, name2) == 0;
		}
		#endregion

		#region IsIdentifiersEqual
		/// <summary>
		/// Determines whether the specified identifiers are equals.
		/// </summary>
		/// <param name="id1">The id1.</param>
		/// <param name="id2">The id2.</param>
		/// <returns>
		/// 	<c>true</c> if the specified identifiers are equals; otherwise, <c>false</c>.
		/// </returns>
		public bool IsIdentifiersEqual(AstTokenIdentifier id1, AstTokenIdentifier id2){
			return ReferenceEquals(id1, id2) || CompareIdentifiers(id1, id2) == 0;
		}
		#endregion

		#region IsObjectNamesEqual
		/// <summary>
		/// Determines whether the specified SQL names are equals.
		/// </summary>
		/// <param name="name1">The SQLQualifiedName1.</param>
		/// <param name="name2">The SQLQualifiedName2.</param>
		/// <returns>
		/// 	<c>true</c> if the specified names are equals; otherwise, <c>false</c>.
		/// </returns>
		public bool IsObjectNamesEqual(SQLQualifiedName name1, SQLQualifiedName name2){
			if (ReferenceEquals(name1, name2)){return true;}
			if (name1 == null || name2 == null){return false;}
			if (IsQualifiedNamesEqual(name1, name2)){return true;}
			var ro1 = MetadataContainer.FindItem<MetadataObject>(name1);
			var ro2 = MetadataContainer.FindItem<MetadataObject>(name2);
			return ro1 != null && ro2 != null && ReferenceEquals(ro1, ro2);
		}
		#endregion

		#endregion

		#region Events routine

		/// <summary>
		/// Performs changes after update notifications.
		/// </summary>
		protected override void DoUpdated(){
			if (_needRefresh){
				var astNodes = new object[_astNodesOwnerTable.Keys.Count];
				_astNodesOwnerTable.Keys.CopyTo(astNodes, 0);
				foreach (var astNode in astNodes){
					if (_astNodesOwnerTable.ContainsKey(astNode)){
						((AstNode)astNode).OnContextChanged(this);
					}
				}
				_identifiersParser = null;
				_identifiersScanner = null;
				_qualifiedNamesParser = null;
				_qualifiedNamesScanner = null;
				_comparisonOperators = null;
				OnSyntaxProviderChanged();
			}
			_needRefresh = false;
			base.DoUpdated();
		}

		private void OnSyntaxProviderChanged(){
			if (SyntaxProviderChanged != null)
				SyntaxProviderChanged(this, EventArgs.Empty);
		}

			/// <summary>
		/// Handles the Changed event of the _syntaxProvider control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _internal_syntaxProvider_Changed(object sender, EventArgs e){
			using (new UpdateRegion(this)){
				_internal_disposeHelpers();
				_internal_requestRefresh();
			}
		}

		private void _internal_requestRefresh(){
			_needRefresh = true;
			NotifyUpdated();
		}

		/// <summary>
		/// Assigns the specified source.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Assign(object source){
			var that = source as BaseSQLContext;
			if (that != null){
				using (new UpdateRegion(this)){
					SyntaxProvider = that.SyntaxProvider;
					MetadataProvider = that.MetadataProvider;
					SQLBuilderExpression = that.SQLBuilderExpression;
					SQLBuilderExpressionQuoted = that.SQLBuilderExpressionQuoted;
					SQLBuilderExpressionNonQuoted = that.SQLBuilderExpressionNonQuoted;
					SQLBuilderExpressionForServer = that.SQLBuilderExpressionForServer;
					SQLBuilderExpressionForServerWithoutQuotes = that.SQLBuilderExpressionForServerWithoutQuotes;
					SQLBuilderMetadata = that.SQLBuilderMetadata;
				}
			} else{
				base.Assign(source);
			}
		}
		#endregion

		#region Helpers internal
		private void _internal_disposeHelpers(){
			Helpers.Free(ref _builtinAggregate1ParamNameList);
			Helpers.Free(ref _aggregateMultiParamNameList);
			Helpers.Free(ref _aggregateStarParamNameList);
			Helpers.Free(ref _aggregate1ParamNameList);
			Helpers.Free(ref _builtinFunctionNames);
		}

		private void _internal_updateAggregateNames(){
			_builtinAggregate1ParamNameList = new SQLQualifiedNameList(this);
			var sp = SyntaxProvider;
			sp.GetPrefixed1ParamAggregateNames(_builtinAggregate1ParamNameList);
			_aggregate1ParamNameList = new SQLQualifiedNameList(this);
			sp.Get1ParamAggregateNames(_aggregate1ParamNameList);
			_aggregateStarParamNameList = new SQLQualifiedNameList(this);
			sp.GetStarAggregateNames(_aggregateStarParamNameList);
			_aggregateMultiParamNameList = new SQLQualifiedNameList(this);
			sp.GetMultiParamAggregateNames(_aggregateMultiParamNameList);
		}

		private void _internal_updateBuiltinFunctions(){
			_builtinFunctionNames = new SQLQualifiedNameList(this);
			SyntaxProvider.GetBuiltinFunctionNames(_builtinFunctionNames);
		}
		#endregion
	}
}
