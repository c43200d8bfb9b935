/*
 * Describes one SQL dialect to the rest of the library: its quoting, identifier case rules,
 * feature flags, aggregate and operator lists, and how to build its scanner and parser and load
 * metadata. Subclasses override the virtual members. The base class provides general defaults and
 * routes metadata requests to the context's metadata provider. A registry maps AST node types to
 * extender types, and lookups that walk the inheritance chain are cached per node type.
 * ValidateQuery and GetKeywords depend on CreateScanner and CreateParser, which need a subclass
 * that returns real scanner and parser types.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public abstract class BaseSyntaxProvider: Component
	{
		/// <summary>
		/// Shared by every provider instance and filled by each constructor, so the last
		/// constructed provider sets the values all instances see; GetImageByName hands these out.
		/// </summary>
		internal static Image KeywordImage;
		internal static Image TableImage;
		internal static Image ViewImage;
		internal static Image ProcedureImage;
		internal static Image SynonymImage;
		internal static Image FunctionImage;

		#region Init

		/// <summary>
		/// Every construction reassigns all six static images from the resources, overwriting
		/// whatever an earlier instance stored.
		/// </summary>
		protected BaseSyntaxProvider() : base()
		{
			KeywordImage = Resources.rkk;
			TableImage = Resources.rkl;
			ViewImage = Resources.riq;
			ProcedureImage = Resources.rir;
			SynonymImage = Resources.rjb;
			FunctionImage = Resources.rjc;
		}

		#endregion

		#region Events
		public event EventHandler Changed;

		/// <summary>
		/// Destroy is raised only on an explicit Dispose (disposing is true), not from
		/// finalization, and it is raised before the base component is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_OnDestroy != null)
					m_OnDestroy(this, EventArgs.Empty);
			}
			base.Dispose(disposing);
		}

		~BaseSyntaxProvider()
		{

		}

		private EventHandler m_OnDestroy;
		/// <summary>
		/// Subscribers are stored in m_OnDestroy through a lock-free compare-and-swap loop: a new
		/// combined delegate is built from a snapshot and retried if another thread changed the
		/// field in the meantime.
		/// </summary>
		public event EventHandler Destroy
		{
			add
			{
				EventHandler oldHandler;
				EventHandler newHandler;
				do
				{
					oldHandler = m_OnDestroy;
					newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
				} while (Interlocked.CompareExchange(ref m_OnDestroy, newHandler, oldHandler) != oldHandler);
			}

			remove
			{
				EventHandler oldHandler;
				EventHandler newHandler;
				do
				{
					oldHandler = m_OnDestroy;
					newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
				} while (Interlocked.CompareExchange(ref m_OnDestroy, newHandler, oldHandler) != oldHandler);
			}
		}

		#endregion

		#region Copying

		/// <summary>
		/// Activator.CreateInstance(GetType()) needs a public parameterless constructor on the
		/// concrete subclass. Only IdentCaseSens and DenyIntoClause are copied here, while Assign
		/// also copies DetectServerVersion and CreateWhereJoinsByDefault.
		/// </summary>
		public virtual BaseSyntaxProvider Clone()
		{
			BaseSyntaxProvider result = (BaseSyntaxProvider)Activator.CreateInstance(GetType());
			result.IdentCaseSens = IdentCaseSens;
			result.DenyIntoClause = DenyIntoClause;
			return result;
		}

		/// <summary>
		/// Sources that are not a BaseSyntaxProvider, including null, are ignored and leave this
		/// instance unchanged.
		/// </summary>
		public void Assign(Component source)
		{
			BaseSyntaxProvider provider = source as BaseSyntaxProvider;
			if (provider != null)
			{
				IdentCaseSens = provider.IdentCaseSens;
				DenyIntoClause = provider.DenyIntoClause;
				DetectServerVersion = provider.DetectServerVersion;
				CreateWhereJoinsByDefault = provider.CreateWhereJoinsByDefault;
			}
		}

		#endregion

		#region Properties


		/// <summary>
		/// Opening identifier quote
		/// </summary>
		[Browsable(false)]
		public string QuoteBegin
		{
			get
			{
				return GetQuoteBegin();
			}
		}

		[Browsable(false)]
		public string QuoteEnd
		{
			get
			{
				return GetQuoteEnd();
			}
		}

		/// <summary>
		/// SyntaxProvider description
		/// </summary>
		[Browsable(false)]
		public string Description
		{
			get
			{
				return GetSyntaxProviderDescription();
			}
		}

		/// <summary>
		/// Case sensitivity of non-quoted identifiers
		/// </summary>
		[DefaultValue(IdentCaseSensitivity.SensitiveUpperCase)]
		public virtual IdentCaseSensitivity IdentCaseSens
		{
			get
			{
				return GetIdentCaseSens();
			}
			set
			{
				SetIdentCaseSens(value);
			}
		}

		/// <summary>
		/// The base getter always returns false and the setter discards its value; only overriding
		/// dialects give this property meaning.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
		public virtual bool DenyIntoClause
		{
			get
			{
				return false;
			}
			set
			{

			}
		}

		[DefaultValue(true)]
		public virtual bool DetectServerVersion
		{
			get
			{
				return m_DetectServerVersion;
			}
			// The write goes through the virtual SetDetectServerVersion, so subclasses can react
			// to the change.
			set
			{
				SetDetectServerVersion(value);
			}
		}

		/// <summary>
		/// Determines whether to generate WHERE clause joins or predicate-level (AND-ed) joins for comma-delimited lists of tables in the FROM clause.
		/// </summary>
		[DefaultValue(false)]
		public bool CreateWhereJoinsByDefault { get; set; }

		#endregion

		#region AST extenders

		/// <summary>
		/// One entry per node class. RegisterExtender rejects duplicates, and FindExtenderClass
		/// scans the list in registration order.
		/// </summary>
		private readonly List<AstClassToExtenderEntry> m_AstClassToExtenderList = new List<AstClassToExtenderEntry>();

		/// <summary>
		/// The duplicate check calls FindExtenderClass with fromParent false, so only an exact
		/// node-class match counts as a duplicate; registering a subclass of an already registered
		/// node class is allowed.
		/// </summary>
		protected void RegisterExtender(Type nodeClass, Type extenderClass)
		{
			if (FindExtenderClass(nodeClass, false) == null)
			{
				AstClassToExtenderEntry NewEntry = new AstClassToExtenderEntry()
				{
					NodeClass = nodeClass,
					ExtenderClass = extenderClass
				};
				m_AstClassToExtenderList.Add(NewEntry);
			}
			else
				throw new AstException("Trying to load extender twice, NodeClass = " + nodeClass.ToString());
		}

		/// <summary>
		/// Registers the classes in array order; if one throws as a duplicate, the ones before it
		/// stay registered.
		/// </summary>
		protected void RegisterExtender(Type[] nodeClasses, Type extenderClass)
		{
			for (int i = 0; i < nodeClasses.Length; i++)
			{
				RegisterExtender(nodeClasses[i], extenderClass);
			}
		}

		/// <summary>
		/// Removes only the first entry whose node class matches exactly; an unregistered class is
		/// silently ignored.
		/// </summary>
		protected void UnregisterExtender(Type nodeClass)
		{
			for (int i = 0; i < m_AstClassToExtenderList.Count; i++)
			{
				AstClassToExtenderEntry NewEntry = m_AstClassToExtenderList[i];
				if (NewEntry.NodeClass == nodeClass)
				{
					m_AstClassToExtenderList.RemoveAt(i);
					return;
				}
			}
		}

		#endregion

		#region Overridable's

		/// <summary>
		/// The base returns null, and CreateScanner passes this type to Activator.CreateInstance,
		/// which throws on null, so any dialect used for scanning must override this.
		/// </summary>
		protected virtual Type GetScannerClass()
		{
			return null;
		}

		internal Type GetScannerType()
		{
			return GetScannerClass();
		}

		protected virtual Type GetParserClass()
		{
			return null;
		}

		internal Type GetParserType()
		{
			return GetParserClass();
		}

		protected virtual void SetScannerParams(BaseScanner scanner)
		{
		}

		/// <summary>
		/// CreateScanner calls this after construction so the dialect can configure the new scanner
		/// before use.
		/// </summary>
		internal void ApplyScannerParams(BaseScanner scanner)
		{
			SetScannerParams(scanner);
		}

		protected virtual void SetParserParams(BaseParser parser)
		{
		}

		internal void ApplyParserParams(BaseParser parser)
		{
			SetParserParams(parser);
		}


		/// <summary>
		/// Raises Changed synchronously on the calling thread; nothing is raised when there are no
		/// subscribers.
		/// </summary>
		protected void SendNotifications()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		protected virtual IdentCaseSensitivity GetIdentCaseSens()
		{
			return IdentCaseSensitivity.SensitiveUpperCase;
		}

		protected virtual void SetIdentCaseSens(IdentCaseSensitivity Value)
		{
		}

		public virtual string GetQuoteBegin()
		{
			return "\"";
		}

		public virtual string GetQuoteEnd()
		{
			return "\"";
		}

		private Dictionary<Type, Type> m_CacheForSearchExtenderClass = new Dictionary<Type, Type>();

		/// <summary>
		/// With fromParent false, only an exact node-class match is returned. With fromParent true,
		/// the cache is checked first (a cached null also counts as a hit), and otherwise the
		/// registered ancestor nearest in the inheritance chain is chosen. For example, if C
		/// derives from B and B derives from A, with entries for A (distance 2) and B (distance 1),
		/// B's extender wins. On equal distance the earlier registration is kept.
		/// </summary>
		public virtual Type FindExtenderClass(Type nodeClass, bool fromParent)
		{
			Type result = null;

			if ((fromParent && m_CacheForSearchExtenderClass.TryGetValue(nodeClass, out result)))
			{
				return result;
			}

			int MaxDist = -1;
			for (int i = 0; i < m_AstClassToExtenderList.Count; i++)
			{
				AstClassToExtenderEntry Entry = m_AstClassToExtenderList[i];
				// An exact match returns immediately, before the ancestor result is cached.
				if (Entry.NodeClass == nodeClass)
					return Entry.ExtenderClass;
				else if (fromParent &&
					(
						nodeClass == Entry.NodeClass
						|| nodeClass.IsSubclassOf(Entry.NodeClass)
					))
				{
					int curr_dist = CalcTypeDist(nodeClass, Entry.NodeClass);

					// Despite its name, MaxDist holds the smallest distance found so far; the
					// strict comparison keeps the first entry on ties.
					if (result == null || MaxDist > curr_dist)
					{
						result = Entry.ExtenderClass;
						MaxDist = curr_dist;
					}
				}
			}

			// Cache search results
			if (fromParent)
				m_CacheForSearchExtenderClass[nodeClass] = result;

			return result;
		}

		/// <summary>
		/// Counts BaseType steps from ch up to parent. If parent is not an ancestor, it counts up
		/// to the root; FindExtenderClass only calls it for real subclasses.
		/// </summary>
		int CalcTypeDist(Type ch, Type parent)
		{
			int result = 0;
			while ((ch != null) && (ch != parent))
			{
				result = result + 1;
				ch = ch.BaseType;
			}
			return result;
		}

		/// <summary>
		/// Each list method here clears the caller's list and then fills in the base defaults;
		/// dialects override these to supply their own names.
		/// </summary>
		public virtual void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}

		public virtual void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}

		public virtual void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);

			names.AddIdentifier("DISTINCT", false);
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("UNIQUE", false);

			names.AddIdentifier("VARIANCE", false);
		}

		public virtual void GetMultiParamAggregateNames(SQLQualifiedNameList names)
		{
		}

		public virtual void GetComparisonOperators(IList sl)
		{
			sl.Clear();
			sl.Add("=");
			sl.Add("<>");
			sl.Add("<=");
			sl.Add(">=");
			sl.Add("<");
			sl.Add(">");
		}

		public virtual void GetUnionOperatorList(IList sl)
		{
			sl.Clear();
			sl.Add("UNION");
			sl.Add("UNION ALL");
		}

		/// <summary>
		/// Matches case-insensitively against the dialect's union operator list and returns that
		/// list's spelling, so "union all" becomes "UNION ALL". Input that matches nothing is
		/// returned unchanged.
		/// </summary>
		public string NormalizeUnionOperator(string unionOperator)
		{
			List<string> list = new List<string>();
			string s = unionOperator.ToLower();
			GetUnionOperatorList(list);
			for (int i = 0; i < list.Count; i++)
			{
				if (s == list[i].ToLower())
					return list[i];
			}
			return unionOperator;
		}

		/// <summary>
		/// The token type name is upper-cased before matching, so the comparison ignores case. Any
		/// name not in the switch gets null.
		/// </summary>
		internal Image GetImageByName(string TokenType)
		{
			switch (TokenType.ToUpper())
			{
				case "QNAME":
					return KeywordImage;
				case "FUNCTION":
					return TableImage;
				case "VARIABLE":
					return ViewImage;
				case "FIELD":
					return ProcedureImage;
				case "DATATYPE":
					return SynonymImage;
				case "CONST":
					return FunctionImage;
				default:
					return null;
			}
		}

		/// <summary>
		/// The first pass returns the first field whose qualified name equals the column reference
		/// in the context. Only if none matches and the reference has a single part does a second
		/// pass compare that part with each non-empty AltName. Returns -1 when neither pass
		/// matches.
		/// </summary>
		public virtual int FindFieldInFieldList(SQLObjectColumn field, MetadataFieldList fieldList)
		{

			BaseSQLContext SQLContext = field.SQLContext;

			for (int I = 0; I < fieldList.Count; I++)
			{
				if (SQLContext.IsQualifiedNamesEqual(fieldList[I].Name, field))
					return I;
			}

			// If field is not qualified
			// And fieldlist has AltName
			// try to compare non-qualified part of field with AltName
			if ((field.Count == 1))
			{
				for (int I = 0; I < fieldList.Count; I++)
				{
					string AltName = fieldList[I].AltName;
					if (!string.IsNullOrEmpty(AltName))
					{
						// A temporary identifier token is built so the context's normal token
						// comparison can be used. Its case sensitivity follows the context's own
						// syntax provider, and the finally block disposes it even when the
						// comparison throws.
						AstTokenIdentifier idToken = new AstTokenIdentifier(SQLContext, AltName, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
						try
						{
							if (SQLContext.CompareTokens(field[0], idToken) == 0)
								return I;
						}
						finally
						{
							idToken.Dispose();
						}
					}
				}
			}
			return -1;
		}


		/// <summary>
		/// True only when parts is strictly longer than dbFullName and each token of dbFullName
		/// equals the corresponding leading token of parts. For example, [db, dbo, T, col] starts
		/// with [db, dbo, T], but [dbo, T] does not qualify against [dbo, T] because no column
		/// token would remain.
		/// </summary>
		private bool SQLPartsBegin(SQLObjectColumn column, ArrayList parts, ArrayList dbFullName)
		{
			bool result;
			if (!(parts.Count > dbFullName.Count))
			{
				result = false;
				return result;
			}
			result = true;
			for (int j = 0; j < dbFullName.Count; j++)
			{
				result = result && column.SQLContext.CompareTokens((AstToken)parts[j], (AstToken)dbFullName[j]) == 0;
				if (!result)
					break;
			}
			return result;
		}

		/// <summary>
		/// Returns how many leading tokens of the column reference name dbObject, or -1 if none do.
		/// It tries three forms in turn: the name as written, the name prefixed with the default
		/// database, and the name prefixed with the default database plus each default schema.
		/// Trace: column T.col, object [db, dbo, T], default database [db], default schema dbo. The
		/// first try fails on length, [db, T, col] fails at T versus dbo, and [db, dbo, T, col]
		/// matches, giving 3 - 1 - 1 = 1.
		/// </summary>
		public virtual int IsColumnOfDBObject(SQLObjectColumn column, SQLDatabaseObject dbObject)
		{
			// A single-part reference has no qualifier, so it can never be tied to an object.
			if (column.Count <= 1)
				return -1;

			ArrayList parts = new ArrayList();
			ArrayList dbFullName = new ArrayList();
			ArrayList defaultDatabaseName = new ArrayList();
			ArrayList qualifiedParts = new ArrayList();
			dbObject.GetAllTokensToCompare(dbFullName);
			column.GetAllTokensToCompare(parts);


			if (this.SQLPartsBegin(column, parts, dbFullName))
			{
				int result = dbFullName.Count;
				return result;
			}
			column.SQLContext.MetadataContainer.DefaultDatabaseName.GetAllTokensToCompare(defaultDatabaseName);
			qualifiedParts.AddRange(defaultDatabaseName);
			qualifiedParts.AddRange(parts);

			if (this.SQLPartsBegin(column, qualifiedParts, dbFullName))
			{
				// Subtracting the default database tokens counts only the tokens that came from
				// the column text itself.
				int result = dbFullName.Count - defaultDatabaseName.Count;
				return result;
			}
			for (int j = 0; j < column.SQLContext.MetadataContainer.DefaultSchemaNames.Count; j++)
			{
				// The list is rebuilt for each schema so that prefixes from earlier tries do not
				// pile up.
				qualifiedParts.Clear();
				qualifiedParts.AddRange(defaultDatabaseName);
				qualifiedParts.Add(column.SQLContext.MetadataContainer.DefaultSchemaNames[j]);
				qualifiedParts.AddRange(parts);

				if (this.SQLPartsBegin(column, qualifiedParts, dbFullName))
				{
					int result = dbFullName.Count - defaultDatabaseName.Count - 1;
					return result;
				}
			}
			return -1;
		}

		public virtual void ConnectionChanged(BaseMetadataProvider metadataProvider)
		{
		}


		#endregion

		#region Identifiers
		/// <summary>
		/// Only the two Sensitive modes count as case-sensitive; every other IdentCaseSensitivity
		/// value yields false.
		/// </summary>
		public bool IsIdentifiersCaseSensitive()
		{
			return (IdentCaseSens == IdentCaseSensitivity.SensitiveUpperCase) || (IdentCaseSens == IdentCaseSensitivity.SensitiveLowerCase);
		}

		public virtual bool IsNonQuotedIdentifiersToUpperCase()
		{
			return IdentCaseSens == IdentCaseSensitivity.SensitiveUpperCase;
		}
		#endregion

		#region Features

		/// <summary>
		/// The feature flags from here on are the base dialect's defaults, and SQL generation and
		/// parsing consult them. Dialect subclasses override the individual answers that differ.
		/// </summary>
		public virtual bool IsSupportANSIJoins()
		{
			return true;
		}

		public virtual bool IsForceBinaryANSIJoins()
		{
			return false;
		}

		public virtual bool IsSupportOracleJoins()
		{
			return false;
		}

		public virtual bool IsSupportCrossJoin()
		{
			return true;
		}

		public virtual bool IsSupportFullANSIJoin()
		{
			return true;
		}

		public virtual bool IsUniversalExpressions()
		{
			return false;
		}

		public virtual bool IsSupportAllTableFieldsSelection()
		{
			return true;
		}

		public virtual bool IsSupportOrderByAlias()
		{
			return true;
		}

		public virtual bool IsSupportViews()
		{
			return true;
		}

		public virtual bool IsSupportProcedures()
		{
			return false;
		}

		public virtual bool IsSupportSynonyms()
		{
			return false;
		}

		public virtual bool IsSupportUnions()
		{
			return true;
		}

		public virtual bool IsSupportBracketsInUnions()
		{
			return true;
		}

		public virtual bool IsSupportDerivedTables()
		{
			return true;
		}

		public virtual bool IsSupportCTE()
		{
			return false;
		}

		public virtual bool IsCteColumnNamesMandatory()
		{
			return false;
		}

		public virtual bool IsSupportRecursiveCTE()
		{
			return true;
		}

		public virtual bool IsSupportNullOrdering()
		{
			return false;
		}

		public virtual bool IsSupportSubQueryUnions()
		{
			return true;
		}

		public virtual bool IsSupportSubQueryBracketsInUnions()
		{
			return true;
		}

		public virtual bool IsSupportSubQueryDerivedTables()
		{
			return true;
		}

		public virtual bool IsSupportSubQueryCTE()
		{
			return false;
		}

		public virtual bool IsSupportDatabases()
		{
			return true;
		}

		public virtual bool IsSupportSchemas()
		{
			return true;
		}

		public virtual bool IsSupportEmptyBracketsInStoredProcs()
		{
			return true;
		}

		public virtual bool IsSupportTransactSQLJoins()
		{
			return false;
		}

		public virtual bool IsSupportGroupByStar()
		{
			return false;
		}

		public virtual bool IsSupportLimitCount()
		{
			return false;
		}

		public virtual bool IsSupportLimitOffset()
		{
			return false;
		}

		#endregion

		#region Components stuff

		public virtual Type GetEditPropsFormClass(object forObj)
		{
			return null;
		}


		#endregion

		#region Synchronization

		/// <summary>
		/// Also used by ToString and the Description property, so by default the concrete class
		/// name shows wherever the provider is displayed.
		/// </summary>
		public virtual string GetSyntaxProviderDescription()
		{
			return GetType().Name;
		}

		public override string ToString()
		{
			return GetSyntaxProviderDescription();
		}

		#endregion

		#region Metadata

		/// <summary>
		/// The base metadata methods below forward to the context's MetadataProvider without a null
		/// check, so they expect a provider to be set.
		/// </summary>
		public virtual void GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
		{
			sqlContext.MetadataProvider.GetDatabaseList(sqlContext, databaseList);
		}

		public virtual void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			sqlContext.MetadataProvider.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
		}

		public virtual void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			sqlContext.MetadataProvider.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
		}

		public virtual void LoadMetadataCustomAggregateNames(BaseSQLContext sqlContext, MetadataContainer metadataContainer, SQLQualifiedName database)
		{
		}

		/// <summary>
		/// Dialect support is checked before the provider, so an unsupported dialect throws even
		/// with no provider set. A supported dialect without a provider returns null.
		/// </summary>
		public virtual SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			if (!IsSupportDatabases())
			{
				throw new AstException(Helpers.Localizer.GetString("strDialectDontSupportDatabases", Helpers.strDialectDontSupportDatabases));
			}
			if (sqlContext.MetadataProvider == null)
				return null;
			else
				return sqlContext.MetadataProvider.GetDefaultDatabaseName(sqlContext);
		}

		/// <summary>
		/// Like GetDefaultDatabaseName, it throws for dialects without schemas. Without a provider
		/// it leaves defaultSchemaNames untouched.
		/// </summary>
		public virtual void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			if (!IsSupportSchemas())
			{
				throw new AstException(Helpers.Localizer.GetString("strDialectDontSupportSchemas", Helpers.strDialectDontSupportSchemas));
			}
			if (sqlContext.MetadataProvider == null)
				return;
			else
				sqlContext.MetadataProvider.GetDefaultSchemaNames(sqlContext, defaultSchemaNames);
		}

		public virtual string CreateWrapperForStoredProc(string storedProcCallExpression)
		{
			return storedProcCallExpression;
		}

		/// <summary>
		/// A null or empty fieldName selects all columns, so (null, "dbo.T") produces "SELECT *
		/// FROM dbo.T Q". The object is always given the alias Q.
		/// </summary>
		public virtual string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			string result = !string.IsNullOrEmpty(fieldName) ? fieldName : "*";
			return "SELECT " + result + " FROM " + objectExpression + " Q";
		}

		/// <summary>
		/// Brackets are appended when the dialect accepts empty brackets or parameters are present.
		/// For example, ("x", "p", "1, 2") wraps "p(1, 2)", while empty parameters on a dialect
		/// without empty brackets wrap just "p".
		/// </summary>
		public virtual string GetQueryToLoadFieldsForProcedure(string fieldName, string procedureExpression, string parameters)
		{
			if (IsSupportEmptyBracketsInStoredProcs() || !string.IsNullOrEmpty(parameters))
				return GetQueryToLoadFieldsForObject(fieldName, CreateWrapperForStoredProc(procedureExpression + "(" + parameters + ")"));
			else
				return GetQueryToLoadFieldsForObject(fieldName, CreateWrapperForStoredProc(procedureExpression));
		}

		public virtual string GetQueryToLoadFieldsForSynonym(string fieldName, string synonymName)
		{
			return GetQueryToLoadFieldsForObject(fieldName, synonymName);
		}

		public virtual string GetQueryToLoadFieldsForTable(string fieldName, string tableName)
		{
			return GetQueryToLoadFieldsForObject(fieldName, tableName);
		}

		public virtual string GetQueryToLoadFieldsForView(string fieldName, string viewName)
		{
			return GetQueryToLoadFieldsForObject(fieldName, viewName);
		}

		#endregion

		#region SQL processing

		/// <summary>
		/// Parses sql as a single SELECT followed by end of input, using this dialect's scanner and
		/// parser with a fresh context that has no owner. An empty waypoint list after parsing
		/// means failure. errorInfo is only written when the caller passed a non-null string; it
		/// then includes the bad token's text, line and column if the parser recorded one.
		/// </summary>
		public bool ValidateQuery(string sql, ref string errorInfo)
		{
			bool result;
			BaseScanner scan = CreateScanner();
			scan.Init(sql);

			BaseSQLContext sqlContext = new BaseSQLContext(null);
			sqlContext.SyntaxProvider = this;
			BaseParser prs = CreateParser(scan, sqlContext);
			WayPoint w = new WayPoint(null, 0);
			// The waypoint list is borrowed from a shared cache and returned in the finally block.
			// The scanner and parser are created before the try, so an exception during their
			// creation happens before the list would need returning.
			WayPointList wl = Helpers.WayPointListCache.Get();
			try
			{
				wl.Add(w);
				prs.ParseSelectWayCalc(wl);
				prs.Expect(wl, Helpers.eofSym);
				if (wl.Count != 0)
					result = true;
				else
				{
					result = false;
					Token Token;
					// -1 means the parser recorded no offending token, so only the generic message
					// is produced.
					if (prs.BadToken != -1)
						Token = scan.GetToken(prs.BadToken);
					else
						Token = null;
					if (errorInfo != null)
						errorInfo = Token != null
							? string.Format(Helpers.Localizer.GetString("strBadSelectStatement", Helpers.strBadSelectStatement) + ": " + Helpers.Localizer.GetString("strUnexpectedTokenAt", Helpers.strUnexpectedTokenAt), Token.val, Token.pos.line, Token.pos.col)
							: Helpers.Localizer.GetString("strBadSelectStatement", Helpers.strBadSelectStatement);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wl);
			}
			return result;
		}

		/// <summary>
		/// Returns an empty schema name, if the SQL dialect supports it
		/// </summary>
		public virtual AstTokenIdentifier GetEmptySchemaName(BaseSQLContext sqlContext)
		{
			return null;
		}

		public virtual SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			return SyntaxSupportsConectedServer.Maybe;
		}

		public virtual bool IsOuterKeywordInLinksMandatory()
		{
			return false;
		}

		public virtual bool IsInnerKeywordInLinksMandatory()
		{
			return true;
		}

		/// <summary>
		/// Can be used for specifying custom builtin built-in function names
		/// </summary>
		public virtual void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}

		#endregion

		/// <summary>
		/// The parser type must have a constructor taking (scanner, context). Dialect parameters
		/// are applied after construction and before the parser is returned.
		/// </summary>
		public BaseParser CreateParser(BaseScanner scanner, BaseSQLContext sqlContext)
		{
			BaseParser parser = (BaseParser)Activator.CreateInstance(GetParserClass(), new object[] { scanner, sqlContext });
			ApplyParserParams(parser);
			return parser;
		}

		public BaseScanner CreateScanner()
		{
			BaseScanner scanner = (BaseScanner)Activator.CreateInstance(GetScannerClass());
			ApplyScannerParams(scanner);
			return scanner;
		}

		#region Default implementation of properties load

		/// <summary>
		/// Throws when the context has no metadata provider. If the provider can run SQL and the
		/// fields are not yet loaded, it clears them and tries the dialect's server query and then
		/// the driver. Each step's exceptions are swallowed, so a failure in one source does not
		/// stop the other. Otherwise the whole load is delegated to the provider.
		/// </summary>
		public virtual void LoadMetadataForTable(BaseSQLContext sqlContext, MetadataTable metadataTable)
		{
			BaseMetadataProvider MProvider = sqlContext.MetadataProvider;
			if (MProvider == null)
				throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));

			if (sqlContext.MetadataProvider.CanExecSQL)
			{
				// The outer and inner BeginUpdate/EndUpdate pairs are closed in finally blocks, so
				// update counts stay balanced even when loading throws.
				metadataTable.BeginUpdate();
				try
				{
					if (!metadataTable.Fields.Loaded)
					{
						metadataTable.Fields.BeginUpdate();
						try
						{
							metadataTable.Fields.Clear();
							metadataTable.Fields.Loaded = false;

							try
							{
								LoadFieldsForTableFromServer(sqlContext, metadataTable);
							}
							catch
							{

							}

							try
							{
								sqlContext.MetadataProvider.LoadFieldsForTableFromDriver(sqlContext, metadataTable);
							}
							catch
							{
							}
						}
						finally
						{
							metadataTable.Fields.EndUpdate();
						}
					}
				}
				finally
				{
					metadataTable.EndUpdate();
				}
			}
			else
				sqlContext.MetadataProvider.LoadMetadataForTable(sqlContext, metadataTable);
		}

		/// <summary>
		/// Same flow as LoadMetadataForTable, applied to a view's fields.
		/// </summary>
		public virtual void LoadMetadataForView(BaseSQLContext sqlContext, MetadataView metadataView)
		{
			BaseMetadataProvider MProvider = sqlContext.MetadataProvider;
			if (MProvider == null)
				throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));

			if (sqlContext.MetadataProvider.CanExecSQL)
			{
				metadataView.BeginUpdate();
				try
				{
					if (!metadataView.Fields.Loaded)
					{
						metadataView.Fields.BeginUpdate();
						try
						{
							metadataView.Fields.Clear();
							metadataView.Fields.Loaded = false;

							try
							{
								LoadFieldsForViewFromServer(sqlContext, metadataView);
							}
							catch
							{

							}

							try
							{
								sqlContext.MetadataProvider.LoadFieldsForViewFromDriver(sqlContext, metadataView);
							}
							catch
							{
							}
						}
						finally
						{
							metadataView.Fields.EndUpdate();
						}
					}
				}
				finally
				{
					metadataView.EndUpdate();
				}
			}
			else
				sqlContext.MetadataProvider.LoadMetadataForView(sqlContext, metadataView);
		}

		/// <summary>
		/// Parameters are loaded from server and driver only when not yet loaded, inside a Fields
		/// update bracket that also clears Fields. The result fields are then cleared and reloaded
		/// from server and driver on every call, whether or not they were loaded before.
		/// </summary>
		public virtual void LoadMetadataForProcedure(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			BaseMetadataProvider MProvider = sqlContext.MetadataProvider;
			if (MProvider == null)
				throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));

			if (sqlContext.MetadataProvider.CanExecSQL)
			{
				metadataProcedure.BeginUpdate();
				try
				{
					if (!metadataProcedure.Parameters.Loaded)
					{
						metadataProcedure.Fields.BeginUpdate();
						try
						{
							metadataProcedure.Fields.Clear();
							metadataProcedure.Fields.Loaded = false;

							try
							{
								LoadParamsForProcedureFromServer(sqlContext, metadataProcedure);
							}
							catch
							{

							}

							try
							{
								sqlContext.MetadataProvider.LoadParamsForProcedureFromDriver(sqlContext, metadataProcedure);
							}
							catch
							{
							}
						}
						finally
						{
							metadataProcedure.Fields.EndUpdate();
						}
					}
					metadataProcedure.Fields.BeginUpdate();
					try
					{
						metadataProcedure.Fields.Clear();
						metadataProcedure.Fields.Loaded = false;

						try
						{
							LoadFieldsForProcedureFromServer(sqlContext, metadataProcedure);
						}
						catch
						{

						}

						try
						{
							sqlContext.MetadataProvider.LoadFieldsForProcedureFromDriver(sqlContext, metadataProcedure);
						}
						catch
						{
						}
					}
					finally
					{
						metadataProcedure.Fields.EndUpdate();
					}
				}
				finally
				{
					metadataProcedure.EndUpdate();
				}
			}
			else
				sqlContext.MetadataProvider.LoadMetadataForProcedure(sqlContext, metadataProcedure);
		}

		public virtual void LoadParamsForProcedureFromServer(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
		}

		/// <summary>
		/// The per-kind server loaders below all route to LoadFieldsForObjectFromServer, so a
		/// dialect can override that one method to cover tables, views, synonyms and procedure
		/// results together.
		/// </summary>
		public virtual void LoadFieldsForProcedureFromServer(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			LoadFieldsForObjectFromServer(sqlContext, metadataProcedure);
		}

		public virtual void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
		{
		}

		/// <summary>
		/// Same flow as LoadMetadataForTable, applied to a synonym's fields.
		/// </summary>
		public virtual void LoadMetadataForSynonym(BaseSQLContext sqlContext, MetadataSynonym metadataSynonym)
		{
			BaseMetadataProvider MProvider = sqlContext.MetadataProvider;
			if (MProvider == null)
				throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));

			if (sqlContext.MetadataProvider.CanExecSQL)
			{
				metadataSynonym.BeginUpdate();
				try
				{
					if (!metadataSynonym.Fields.Loaded)
					{
						metadataSynonym.Fields.BeginUpdate();
						try
						{
							metadataSynonym.Fields.Clear();
							metadataSynonym.Fields.Loaded = false;

							try
							{
								LoadFieldsForSynonymFromServer(sqlContext, metadataSynonym);
							}
							catch
							{

							}

							try
							{
								sqlContext.MetadataProvider.LoadFieldsForSynonymFromDriver(sqlContext, metadataSynonym);
							}
							catch
							{
							}
						}
						finally
						{
							metadataSynonym.Fields.EndUpdate();
						}
					}
				}
				finally
				{
					metadataSynonym.EndUpdate();
				}
			}
			else
				sqlContext.MetadataProvider.LoadMetadataForSynonym(sqlContext, metadataSynonym);
		}

		public virtual void LoadFieldsForTableFromServer(BaseSQLContext sqlContext, MetadataTable metadataTable)
		{
			LoadFieldsForObjectFromServer(sqlContext, metadataTable);
		}

		public virtual void LoadFieldsForViewFromServer(BaseSQLContext sqlContext, MetadataView metadataView)
		{
			LoadFieldsForObjectFromServer(sqlContext, metadataView);
		}

		public virtual void LoadFieldsForSynonymFromServer(BaseSQLContext sqlContext, MetadataSynonym metadataSynonym)
		{
			LoadFieldsForObjectFromServer(sqlContext, metadataSynonym);
		}

		#endregion

		#region Cache

		/// <summary>
		/// Reset cache for default database name
		/// </summary>
		internal virtual void ResetCachedDefaultDatabaseName()
		{
		}

		#endregion



		#region Fields meta-information

		public virtual bool IsFixedSizeType(string type)
		{
			return false;
		}

		/// <summary>
		/// Matches only "numeric" and "decimal", ignoring case with ordinal comparison.
		/// </summary>
		public virtual bool IsVariablePrecisionType(string typeName)
		{
			return string.Compare(typeName, "numeric", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(typeName, "decimal", StringComparison.OrdinalIgnoreCase) == 0;
		}

		/// <summary>
		/// Unlike the table and view loaders, this throws only after checking for the provider and
		/// does no server loading of its own.
		/// </summary>
		public virtual void LoadFieldsForQuery(BaseSQLContext sqlContext, string query, MetadataFieldList fieldList)
		{
			if (sqlContext.MetadataProvider != null)
				sqlContext.MetadataProvider.LoadFieldsForQuery(sqlContext, query, fieldList);
			else
				throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));
		}

		/// <summary>
		/// Builds a new scanner on every call, so it needs a dialect that supplies a scanner type.
		/// </summary>
		public string[] GetKeywords()
		{
			return CreateScanner().GetKeywords();
		}

		#endregion

		public virtual bool IsAsKeywordInExpressionAliasMandatory()
		{
			return false;
		}

		public virtual bool IsAsKeywordInObjectAliasMandatory()
		{
			return false;
		}

		public virtual string GetUpperCaseFunctionName()
		{
			return "UPPER";
		}

		#region Metadata loader

		/// <summary>
		/// The database name string is parsed into a qualified name, with quoting where needed, and
		/// then passed to the overload that takes a qualified name.
		/// </summary>
		public virtual void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, string fromDatabase)
		{
			SQLQualifiedName FromDatabaseName = sqlContext.ParseQualifiedNameQuoteIfNeed(fromDatabase);
			GetSchemaList(sqlContext, schemaList, FromDatabaseName);
		}


		public virtual void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, SQLQualifiedName fromDatabase)
		{
			sqlContext.MetadataProvider.GetSchemaList(sqlContext, schemaList, fromDatabase);
		}

		#endregion

		#region Server information

		/// <summary>
		/// Starts as true; DoDetectServerVersion and the DetectServerVersion property both change
		/// it through SetDetectServerVersion.
		/// </summary>
		private bool m_DetectServerVersion = true;

		protected virtual void SetDetectServerVersion(bool detectServerVersion)
		{
			m_DetectServerVersion = detectServerVersion;
		}

		/// <summary>
		/// True once version detection has been switched off, meaning the provider uses a stored
		/// version rather than asking the server.
		/// </summary>
		protected bool IsServerVersionStored()
		{
			return !DetectServerVersion;
		}


		/// <summary>
		/// The base does no detection. It only turns DetectServerVersion off through the virtual
		/// setter, after which IsServerVersionStored reports true.
		/// </summary>
		public virtual void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			DetectServerVersion = false;
		}

		#endregion

		public virtual bool IsFromClauseMandatory()
		{
			return false;
		}

		/// <summary>
		/// Returns an empty FROM subquery for SQL statements' "wrapping"
		/// </summary>
		public virtual string GetSimpleEmptyFromSubquery()
		{
			return "( )";
		}

		public virtual string GetObjectNameSeparator()
		{
			return ", ";
		}

		public virtual void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{

		}

		public virtual void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{

		}

		/// <summary>
		/// The base reports that the query has no offset or count limits, returning false with both
		/// outputs set to null.
		/// </summary>
		public virtual bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = null;
			limitCount = null;
			return false;
		}

		/// <summary>
		/// The base always throws; only dialects that support query limits override this.
		/// </summary>
		public virtual SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			throw new QueryBuilderException("This SQL dialect doesn't have default or support for TransformQueryLimits");
		}

		/// <summary>
		/// Builds SELECT * FROM (query) SQ around the given statement, all sharing the query's SQL
		/// context.
		/// </summary>
		public virtual SQLSubSelectStatement WrapQuery(SQLSubSelectStatement query)
		{
			BaseSQLContext SQLContext = query.SQLContext;
			SQLSubSelectStatement q = new SQLSubSelectStatement(SQLContext);
			SQLSubQuerySelectExpression sst = new SQLSubQuerySelectExpression(SQLContext);
			q.Add(sst);
			sst.SelectItems = new SQLSelectItems(SQLContext);
			sst.SelectItems.Add(new SQLSelectItemAllColumns(SQLContext));
			SQLFromClause fc = new SQLFromClause(SQLContext);
			sst.From = fc;
			SQLFromQuery fq = new SQLFromQuery(SQLContext);
			fc.Add(fq);
			fq.SubQuery = query;
			fq.Alias = new SQLAliasObjectAlias(SQLContext);
			fq.Alias.Alias = new AstTokenIdentifier(SQLContext, "SQ");

			// ORDER BY moves from the inner query to the outer one, so the wrapper applies the
			// ordering and the subquery carries none. The caller's query object is changed as a
			// result.
			q.OrderBy = query.OrderBy;
			query.OrderBy = null;

			return q;
		}
	}
}
