/*
 * Holds the SQL dialect (syntax provider), the metadata provider and container, and six
 * preconfigured SQLBuilderFast instances, and turns strings into AST nodes for that dialect. Each
 * Parse method gets a scanner and parser from the syntax provider and seeds a pooled WayPointList
 * with a start WayPoint. It runs the matching WayCalc pass, requires end of input, and then
 * unrolls a surviving way and runs the real parse. Changing the syntax provider, or its Changed
 * event, marks the context dirty, frees cached name lists and notifies. DoUpdated then drops the
 * cached scanners and parsers, raises SyntaxProviderChanged and calls OnContextChanged on every
 * registered AST node. Comparison methods fold identifier case by dialect rules and compare
 * qualified names from the last part backwards.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Builds on UpdatablePersistent's BeginUpdate, EndUpdate, NotifyUpdated and DoUpdated cycle.
	/// Setters of shared state call NotifyUpdated, and DoUpdated below reacts to it.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseSQLContext : UpdatablePersistent
	{
		/// <summary>
		/// Occurs after the new SyntaxProvider assigned to the query builder.
		/// </summary>
		public event EventHandler SyntaxProviderChanged;
	
		/// <summary>
		/// Created on first use by _GetIdentifiersScanner and set back to null in DoUpdated when
		/// FDirty is set, so the next access builds it from the current syntax provider.
		/// </summary>
		private BaseScanner scanIdents;
		/// <summary>
		/// One shared instance is used by ParseIdentifier and IsValidIdent. Both lock on it because
		/// its parser reads whatever text was last passed to Init.
		/// </summary>
		protected BaseScanner IdentifiersScanner
		{
			get
			{
				return _GetIdentifiersScanner();
			}
		}
	
		/// <summary>
		/// Built over IdentifiersScanner, so it parses the text currently loaded into that scanner.
		/// It is dropped together with the scanner in DoUpdated.
		/// </summary>
		private BaseParser parseIdents;
		protected BaseParser IdentifiersParser
		{
			get
			{
				return _GetIdentifiersParser();
			}
		}

        /// <summary>
        /// A second scanner, kept apart from the identifier one, so that qualified-name parsing
        /// holds its own lock and input.
        /// </summary>
        private BaseScanner scanPartsOfNames;
		protected BaseScanner QualifiedNamesScanner
		{
			get
			{
				return _GetQualifiedNamesScanner();
			}
		}

        /// <summary>
        /// Paired with scanPartsOfNames in the same way parseIdents is paired with scanIdents.
        /// </summary>
        private BaseParser parsePartsOfNames;
		protected BaseParser QualifiedNamesParser
		{
			get
			{
				return _GetQualifiedNamesParser();
			}
		}


        /// <summary>
        /// Written only by _SetSyntaxProvider after construction, so the Destroy and Changed
        /// subscriptions always match the current value.
        /// </summary>
        private BaseSyntaxProvider syntaxProvider;
		/// <summary>
		/// Gets or sets the SQL dialect.
		/// </summary>
		/// <value>The syntax provider.</value>
		public BaseSyntaxProvider SyntaxProvider
		{
			get
			{
				return syntaxProvider;
			}
			set
			{
				// Routes through _SetSyntaxProvider, which rewires the event handlers and rebuilds
				// the cached lists and parsers.
				_SetSyntaxProvider(value);
			}
		}

        /// <summary>
        /// Its AfterConnect event is handled while it is assigned. Several methods defer to it for
        /// executing SQL.
        /// </summary>
        private BaseMetadataProvider metadataProvider;
		public BaseMetadataProvider MetadataProvider
		{
			get
			{
				return metadataProvider;
			}
			set
			{
				// Goes through _SetMetadataProvider, which moves the AfterConnect subscription to
				// the new value.
				_SetMetadataProvider(value);
			}
		}

		/// <summary>
		/// Supplies the custom aggregate functions and the default database and schema names used
		/// by AggregateNormalize, IsNameOfCustomAggregate and IsObjectNamesEqual.
		/// </summary>
		private MetadataContainer metadataContainer;
		public MetadataContainer MetadataContainer
		{
			get
			{
				return metadataContainer;
			}
			set
			{
				// Notifies only when the reference actually changes. Unlike the syntax provider,
				// it sets no dirty flag and frees no cache.
				_SetMetadataContainer(value);
			}
		}
	
		/// <summary>
		/// The builder made in the constructor with default settings. It stays the same instance
		/// for the context's lifetime.
		/// </summary>
		private SQLBuilder sqlBuilderExpression;
		public SQLBuilder SQLBuilderExpression
		{
			get
			{
				return sqlBuilderExpression;
			}
			set
			{
				// The setter copies the given builder's settings into the existing instance with
				// Assign instead of replacing the field.
				_SetSQLBuilderExpression(value);
			}
		}

        /// <summary>
        /// Same as SQLBuilderExpression but with IdentQuotation.All set in the constructor.
        /// </summary>
        private SQLBuilder sqlBuilderExpressionQuoted;
		public SQLBuilder SQLBuilderExpressionQuoted
		{
			get
			{
				return sqlBuilderExpressionQuoted;
			}
			set
			{
				_SetSQLBuilderExpressionQuoted(value);
			}
		}

        /// <summary>
        /// Same as SQLBuilderExpression but with IdentQuotation.None.
        /// </summary>
        private SQLBuilder sqlBuilderExpressionNonQuoted;
		public SQLBuilder SQLBuilderExpressionNonQuoted
		{
			get
			{
				return sqlBuilderExpressionNonQuoted;
			}
			set
			{
				_SetSQLBuilderExpressionNonQuoted(value);
			}
		}

		/// <summary>
		/// Configured for text sent to the server: alternate names off, and virtual fields and
		/// objects expanded.
		/// </summary>
		private SQLBuilder sqlBuilderExpressionForServer;
		public SQLBuilder SQLBuilderExpressionForServer
		{
			get
			{
				return sqlBuilderExpressionForServer;
			}
			set
			{
				_SetSQLBuilderExpressionForServer(value);
			}
		}

		/// <summary>
		/// The server configuration of the previous builder, plus IdentQuotation.None.
		/// </summary>
		private SQLBuilder sqlBuilderExpressionForServerWithoutQuotes;
		public SQLBuilder SQLBuilderExpressionForServerWithoutQuotes
		{
			get
			{
				return sqlBuilderExpressionForServerWithoutQuotes;
			}
			set
			{
				_SetSQLBuilderExpressionForServerWithoutQuotes(value);
			}
		}

        /// <summary>
        /// A builder with IdentQuotation.None, kept apart from the expression builders.
        /// </summary>
        private SQLBuilder sqlBuilderMetadata;
		public SQLBuilder SQLBuilderMetadata
		{
			get
			{
				return sqlBuilderMetadata;
			}
			set
			{
				_SetSQLBuilderMetadata(value);
			}
		}

		/// <summary>
		/// Lazily loaded name lists from the syntax provider. A null value means the list has not
		/// been loaded since the last free. The built-in function list is filled and freed
		/// separately from the four aggregate lists.
		/// </summary>
		private SQLQualifiedNameList FNamesBuiltinFunction;
		private SQLQualifiedNameList FNamesPrefixedAggregate;
		private SQLQualifiedNameList FNamesAggregate;
		private SQLQualifiedNameList FNamesStarAggregate;
		private SQLQualifiedNameList FNamesMultiparamAggregate;
		/// <summary>
		/// Set by _Recreate and consumed and reset in DoUpdated, where it decides whether the
		/// cached scanners and parsers are dropped.
		/// </summary>
		private bool FDirty;

		/// <summary>
		/// Used as a set: keys are registered AstNodes and the value 0 is never read. DoUpdated
		/// walks the keys to call OnContextChanged.
		/// </summary>
		private System.Collections.Hashtable nodes = new System.Collections.Hashtable();		

		/// <summary>
		/// Starts with no providers, so every Parse method except ParseIdentifier,
		/// ParseQualifiedName and ParseObjectName throws until SyntaxProvider is set.
		/// </summary>
		public BaseSQLContext(UpdatablePersistent parent) : base(parent)
		{
			FDirty = false;
		
			syntaxProvider = null;
			metadataProvider = null;
			metadataContainer = null;

			// Each builder receives this context and is owned by it; all six are disposed in
			// Dispose.
			sqlBuilderExpression = new SQLBuilderFast(this);

			sqlBuilderExpressionQuoted = new SQLBuilderFast(this);
			sqlBuilderExpressionQuoted.QuoteIdentifiers = IdentQuotation.All;

			sqlBuilderExpressionNonQuoted = new SQLBuilderFast(this);
			sqlBuilderExpressionNonQuoted.QuoteIdentifiers = IdentQuotation.None;

			sqlBuilderExpressionForServer = new SQLBuilderFast(this);
			// UseAltNames off and both expand flags on give the two server builders the same base
			// settings. They differ only in quoting.
			sqlBuilderExpressionForServer.UseAltNames = false;
			sqlBuilderExpressionForServer.ExpandVirtualFields = true;
			sqlBuilderExpressionForServer.ExpandVirtualObjects = true;
			sqlBuilderExpressionForServerWithoutQuotes = new SQLBuilderFast(this);
			sqlBuilderExpressionForServerWithoutQuotes.UseAltNames = false;
			sqlBuilderExpressionForServerWithoutQuotes.ExpandVirtualFields = true;
			sqlBuilderExpressionForServerWithoutQuotes.ExpandVirtualObjects = true;
			sqlBuilderExpressionForServerWithoutQuotes.QuoteIdentifiers = IdentQuotation.None;
			sqlBuilderMetadata = new SQLBuilderFast(this);
			sqlBuilderMetadata.QuoteIdentifiers = IdentQuotation.None;
		}

		/// <summary>
		/// Unsubscribes from the providers first, so their events no longer reach this object once
		/// it is disposed. Then it disposes the owned builders and frees both sets of cached name
		/// lists.
		/// </summary>
		public override void Dispose()
		{
			if (syntaxProvider != null)
			{
                syntaxProvider.Destroy -= new EventHandler(Eh_syntaxProvider_Destroy);
                syntaxProvider.Changed -= new EventHandler(Eh_syntaxProvider_Changed);
			}
			
			if (metadataProvider != null)
			{
                metadataProvider.AfterConnect -= new EventHandler(Eh_metadataProvider_AfterConnect);
			}
			
			sqlBuilderMetadata.Dispose();
			sqlBuilderExpressionForServerWithoutQuotes.Dispose();
			sqlBuilderExpressionForServer.Dispose();
			sqlBuilderExpressionNonQuoted.Dispose();
			sqlBuilderExpressionQuoted.Dispose();
			sqlBuilderExpression.Dispose();
			FreeCaches();
			FreeCachedLists();
			
			base.Dispose();
		}

        ~BaseSQLContext()
        {
        }

		/// <summary>
		/// Indexer assignment, so registering the same node twice keeps a single entry.
		/// </summary>
		internal void RegisterNode(AstNode node)
		{
			nodes[node] = 0;
		}

		/// <summary>
		/// Hashtable.Remove does nothing for a key that is not present, so unregistering twice is
		/// harmless.
		/// </summary>
		internal void UnregisterNode(AstNode node)
		{
			nodes.Remove(node);
		}

        /// <summary>
        /// Needs SyntaxProvider to be set. The public callers check it before the first access.
        /// </summary>
        private BaseScanner _GetIdentifiersScanner()
		{
			if (scanIdents == null)
				scanIdents = SyntaxProvider.CreateScanner();
			return scanIdents;
		}

        /// <summary>
        /// Reading IdentifiersScanner here may create the scanner first, so the parser always wraps
        /// the cached scanner instance.
        /// </summary>
        private BaseParser _GetIdentifiersParser()
		{
			if (parseIdents == null)
				parseIdents = SyntaxProvider.CreateParser(IdentifiersScanner, this);
			return parseIdents;
		}

        private BaseScanner _GetQualifiedNamesScanner()
		{
			if (scanPartsOfNames == null)
				scanPartsOfNames = SyntaxProvider.CreateScanner();
			return scanPartsOfNames;
		}

        /// <summary>
        /// Same lazy pattern as _GetIdentifiersParser, using the qualified-names scanner.
        /// </summary>
        private BaseParser _GetQualifiedNamesParser()
		{
			if (parsePartsOfNames == null)
				parsePartsOfNames = SyntaxProvider.CreateParser(QualifiedNamesScanner, this);
			return parsePartsOfNames;
		}


		/// <summary>
		/// Does nothing for the same reference. Otherwise it swaps the provider inside BeginUpdate
		/// and EndUpdate, and the finally makes sure EndUpdate runs even if _Recreate throws.
		/// </summary>
		private void _SetSyntaxProvider(BaseSyntaxProvider value)
		{
			if (syntaxProvider != value)
			{
                BeginUpdate();
			    try
			    {
                    // Detaches from the old provider before the field changes, so its later
                    // Destroy or Changed events no longer affect this context.
                    if (syntaxProvider != null)
                    {
                        syntaxProvider.Destroy -= new EventHandler(Eh_syntaxProvider_Destroy);
                        syntaxProvider.Changed -= new EventHandler(Eh_syntaxProvider_Changed);
                    }
    				
                    syntaxProvider = value;
    				
                    if (syntaxProvider != null)
                    {
                        // The Destroy handler clears SyntaxProvider. The Changed handler reruns
                        // _Recreate.
                        syntaxProvider.Destroy += new EventHandler(Eh_syntaxProvider_Destroy);
                        syntaxProvider.Changed += new EventHandler(Eh_syntaxProvider_Changed);
                    }

				    // Frees every cached name list built from the old dialect and sets FDirty, so
				    // the parsers are rebuilt as well.
				    _Recreate();
			    }
			    finally
			    {
				    EndUpdate();
			    }
			}
		}

		/// <summary>
		/// Moves the AfterConnect subscription from the old provider to the new one and notifies.
		/// Parsers and name lists are left untouched because they depend only on the syntax
		/// provider.
		/// </summary>
		private void _SetMetadataProvider(BaseMetadataProvider value)
		{
			if (metadataProvider != value)
			{
                if (metadataProvider != null)
                    metadataProvider.AfterConnect -= new EventHandler(Eh_metadataProvider_AfterConnect);

                metadataProvider = value;

                if (metadataProvider != null)
                    metadataProvider.AfterConnect += new EventHandler(Eh_metadataProvider_AfterConnect);
				
				NotifyUpdated();
			}
		}

        /// <summary>
        /// On each new connection it clears the default database name cached by the syntax
        /// provider, so that name is computed again.
        /// </summary>
        private void Eh_metadataProvider_AfterConnect(object sender, EventArgs e)
        {
            if (syntaxProvider != null)
                syntaxProvider.ResetCachedDefaultDatabaseName();
        }

		private void _SetMetadataContainer(MetadataContainer value)
		{
			if (metadataContainer != value)
			{
				metadataContainer = value;
				NotifyUpdated();
			}
		}

        /// <summary>
        /// Goes through the property setter, so the handlers are detached and the caches rebuilt,
        /// exactly as for an explicit assignment of null.
        /// </summary>
        private void Eh_syntaxProvider_Destroy(object sender, EventArgs e)
		{
			SyntaxProvider = null;
		}

        private void Eh_metadataProvider_Destroy(Object sender)
		{
			MetadataProvider = null;
		}

		/// <summary>
		/// The six builder setters share one pattern: they skip when given the owned instance
		/// itself, otherwise copy the settings with Assign and notify.
		/// </summary>
		private void _SetSQLBuilderExpression(SQLBuilder value)
		{
			if (sqlBuilderExpression != value)
			{
				sqlBuilderExpression.Assign(value);
				NotifyUpdated();
			}
		}

		private void _SetSQLBuilderExpressionQuoted(SQLBuilder value)
		{
			if (sqlBuilderExpressionQuoted != value)
			{
				sqlBuilderExpressionQuoted.Assign(value);
				NotifyUpdated();
			}
		}

		private void _SetSQLBuilderExpressionNonQuoted(SQLBuilder value)
		{
			if (sqlBuilderExpressionNonQuoted != value)
			{
				sqlBuilderExpressionNonQuoted.Assign(value);
				NotifyUpdated();
			}
		}

		private void _SetSQLBuilderExpressionForServer(SQLBuilder value)
		{
			if (sqlBuilderExpressionForServer != value)
			{
				sqlBuilderExpressionForServer.Assign(value);
				NotifyUpdated();
			}
		}
		
		private void _SetSQLBuilderExpressionForServerWithoutQuotes(SQLBuilder value)
		{
			if (sqlBuilderExpressionForServerWithoutQuotes != value)
			{
				sqlBuilderExpressionForServerWithoutQuotes.Assign(value);
				NotifyUpdated();
			}
		}

		private void _SetSQLBuilderMetadata(SQLBuilder value)
		{
			if (sqlBuilderMetadata != value)
			{
				sqlBuilderMetadata.Assign(value);
				NotifyUpdated();
			}
		}

		/// <summary>
		/// Each call creates its own scanner and parser, so no lock is needed. It throws
		/// AstException with no provider and SQLError when the text is not a single SELECT.
		/// </summary>
		public SQLSelectStatement ParseSelect(string sql)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(sql);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
				// A start point with no node at position 0 seeds the way search.
				WayPoint wpStart = new WayPoint(null, 0);
				// The list is borrowed from a shared cache and must be returned. The finally
				// returns it on success and on throw.
				WayPointList pl = Helpers.WayPointListCache.Get();
				try
				{
					pl.Add(wpStart);
					p.ParseSelectWayCalc(pl);
					// Requires end of input after the statement. If no way survives, the list is
					// empty and the error branch runs.
					p.Expect(pl, Helpers.eofSym);

					if (pl.Count != 0)
					{
						// Unlike the other Parse methods, which take pl[0], this one asks the
						// parser to choose among all surviving ways.
						WayPoint wp = p.SelectBestWay(pl);
						p.UnrollWay(wp);
						p.GetWayNode();
						return p.ParseSelect();
					}
					else
					{
						// BadToken of -1 means no failing position is known, so the error carries
						// a null token.
						Token t = p.BadToken != -1 ? sc.GetToken(p.BadToken) : null;
						throw new SQLError(Helpers.Localizer.GetString("StrBadSelectStatement", Helpers.strBadSelectStatement), t);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// Same flow as ParseSelect but takes the first surviving way. The result is assigned
		/// inside try, so the finally runs before the value is returned.
		/// </summary>
		public SQLSubSelectStatement ParseSubQuery(string sql)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(sql);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
				WayPoint wpStart = new WayPoint(null, 0);
				WayPointList pl = Helpers.WayPointListCache.Get();
				SQLSubSelectStatement result;
				try
				{
					pl.Add(wpStart);
                    p.ParseSubQueryWayCalc(pl);
					p.Expect(pl, Helpers.eofSym);
					if (pl.Count != 0)
					{
						p.UnrollWay(pl[0]);
						p.GetWayNode();
						result = p.ParseSubQuery();
					}
					else
					{
						result = null;
						
						Token t;
						if (p.BadToken != -1)
							t = sc.GetToken(p.BadToken);
						else
							t = null;
						throw new SQLError(Helpers.Localizer.GetString("StrBadSelectStatement", Helpers.strBadSelectStatement), t);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
				return result;
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// Three outcomes. With no provider it wraps the raw string, even if null or empty, as an
		/// AstTokenIdentifier with the flag false and does no check. With a provider, empty input
		/// and text that does not parse as one identifier both return null rather than throwing.
		/// </summary>
		public AstTokenIdentifier ParseIdentifier(string identifier)
		{
			if (SyntaxProvider != null)
			{
                if (!string.IsNullOrEmpty(identifier))
				lock (IdentifiersScanner)
				{
					// Init loads the text into the shared scanner that IdentifiersParser reads.
					// The lock keeps another thread from reloading it mid-parse.
					IdentifiersScanner.Init(identifier);
					BaseParser p = IdentifiersParser;
					WayPoint wpStart = new WayPoint(null, 0);
					WayPointList pl = Helpers.WayPointListCache.Get();
					try
					{
						pl.Add(wpStart);
                        p.ParseIdentifierWayCalc(pl);
						p.Expect(pl, Helpers.eofSym);

						if (pl.Count != 0)
						{
							p.UnrollWay(pl[0]);
							p.GetWayNode();
							return p.ParseIdentifier();
						}
						else
							return null;
					}
					finally
					{
						Helpers.WayPointListCache.Put(pl);
					}
				}
				else
					return null;
			}
			else
				return new AstTokenIdentifier(this, identifier, false);
		}

		/// <summary>
		/// Tries the raw text first, then the text between the dialect's QuoteBegin and QuoteEnd,
		/// then a form built by Helpers.CreateQuotedIdentifier. For example, a name containing a
		/// space fails the first try and is retried quoted. Without a provider the first call never
		/// returns null, so SyntaxProvider is never dereferenced here in that case.
		/// </summary>
		public AstTokenIdentifier ParseIdentifierQuoteIfNeed(string identifier)
		{
			AstTokenIdentifier ti = ParseIdentifier(identifier);
			if (ti != null)
				return ti;
			else
			{
                ti = ParseIdentifier(SyntaxProvider.QuoteBegin + identifier + SyntaxProvider.QuoteEnd);
                if (ti != null)
                    return ti;
                else
    				return ParseIdentifier(Helpers.CreateQuotedIdentifier(identifier, SyntaxProvider.QuoteBegin, SyntaxProvider.QuoteEnd));
			}
		}

		/// <summary>
		/// Mirrors ParseIdentifier but uses the object-name grammar and the separate
		/// qualified-names scanner and parser with their own lock. Without a provider the whole
		/// string goes to AddName as given, so this code does not split it at separators.
		/// </summary>
		public SQLQualifiedName ParseQualifiedName(string qualifiedName)
		{
            if (SyntaxProvider != null)
            {
                if (!string.IsNullOrEmpty(qualifiedName))
                    lock (QualifiedNamesScanner)
                    {
                        QualifiedNamesScanner.Init(qualifiedName);
                        BaseParser p = QualifiedNamesParser;
                        WayPoint wpStart = new WayPoint(null, 0);
                        WayPointList pl = Helpers.WayPointListCache.Get();
                        try
                        {
                            pl.Add(wpStart);
                            p.ParseObjectNameWayCalc(pl);
                            p.Expect(pl, Helpers.eofSym);

                            if (pl.Count != 0)
                            {
                                p.UnrollWay(pl[0]);
                                p.GetWayNode();
                                return p.ParseObjectName();
                            }
                            else
                                return null;
                        }
                        finally
                        {
                            Helpers.WayPointListCache.Put(pl);
                        }
                    }
                else
                    return null;
            }
            else
            {
                SQLQualifiedName q = new SQLQualifiedName(this);
                q.AddName(qualifiedName, false);
                return q;
            }
		}

		/// <summary>
		/// Null or empty input returns null before any parse. The quoted retry is reached only when
		/// the first call returned null, which for non-empty input happens only with a provider
		/// set.
		/// </summary>
		public SQLQualifiedName ParseQualifiedNameQuoteIfNeed(string qualifiedName)
		{
            if (!string.IsNullOrEmpty(qualifiedName))
            {
                SQLQualifiedName q = ParseQualifiedName(qualifiedName);
                if (q != null)
                    return q;
                else
                    return ParseQualifiedName(SyntaxProvider.QuoteBegin + qualifiedName + SyntaxProvider.QuoteEnd);
            }
            else
                return null;
		}

		/// <summary>
		/// Same grammar as ParseQualifiedName but returns SQLDatabaseObject and builds a fresh
		/// scanner and parser per call instead of sharing the cached pair, so it takes no lock.
		/// Parse failure returns null.
		/// </summary>
		public SQLDatabaseObject ParseObjectName(string objectName)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(objectName);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
				WayPoint wpStart = new WayPoint(null, 0);
				WayPointList pl = Helpers.WayPointListCache.Get();
				try
				{
					pl.Add(wpStart);
                    p.ParseObjectNameWayCalc(pl);
					p.Expect(pl, Helpers.eofSym);

					if (pl.Count != 0)
					{
						p.UnrollWay(pl[0]);
						p.GetWayNode();
						return p.ParseObjectName();
					}
					else
						return null;
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
			}
			else
			{
				SQLDatabaseObject result = new SQLDatabaseObject(this);
                result.AddName(objectName, false);
				return result;
			}
		}

		/// <summary>
		/// Tries the plain name, then one retry wrapped in the dialect's quote characters. Empty
		/// input gives null.
		/// </summary>
		public SQLDatabaseObject ParseObjectNameQuoteIfNeed(string objectName)
		{
            if (!string.IsNullOrEmpty(objectName))
            {
                SQLDatabaseObject result = ParseObjectName(objectName);
                if (result == null)
                    result = ParseObjectName(SyntaxProvider.QuoteBegin + objectName + SyntaxProvider.QuoteEnd);
                return result;
            }
            else
                return null;
		}

		/// <summary>
		/// Throws SQLError when the text is not exactly one expression, and AstException with no
		/// provider.
		/// </summary>
		public SQLExpressionItem ParseExpression(string sql)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(sql);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
				WayPoint wpStart = new WayPoint(null, 0);
				WayPointList pl = Helpers.WayPointListCache.Get();
				try
				{
					pl.Add(wpStart);
					p.ParseExpressionWayCalc(pl);
					p.Expect(pl, Helpers.eofSym);

					if (pl.Count != 0)
					{
						p.UnrollWay(pl[0]);
						p.GetWayNode();
						return p.ParseExpression();
					}
					else
					{
						Token t;
						if (p.BadToken != -1)
							t = sc.GetToken(p.BadToken);
						else
							t = null;
						throw new SQLError("StrBadExpression", t);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// Unlike ParseExpression, a text that does not parse as a single select item yields null
		/// rather than an exception.
		/// </summary>
		public SQLSelectItem ParseSelectItem(string sql)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(sql);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
				WayPoint wpStart = new WayPoint(null, 0);
				WayPointList pl = Helpers.WayPointListCache.Get();
				try
				{
					pl.Add(wpStart);
                    p.ParseSelectItemWayCalc(pl);
					p.Expect(pl, Helpers.eofSym);

					if (pl.Count != 0)
					{
						p.UnrollWay(pl[0]);
						p.GetWayNode();
						return p.ParseSelectItem();
					}
					else
						return null;
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// Defaults: strict logical expressions on, boolean constants off.
		/// </summary>
		public SQLExpressionItem ParseLogicalExpression(string sql)
		{
            return ParseLogicalExpression(sql, true, false);
		}

		public SQLExpressionItem ParseLogicalExpression(string sql, bool strict)
		{
            return ParseLogicalExpression(sql, strict, false);
		}

		/// <summary>
		/// Both flags are set on the fresh parser before the WayCalc pass, so the way search and
		/// the final parse use the same rules.
		/// </summary>
		public SQLExpressionItem ParseLogicalExpression(string sql, bool strict, bool allowBooleanConstants)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(sql);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
                p.StrictLogicalExpressions = strict;
                p.AllowBooleanConstants = allowBooleanConstants;
				WayPoint wpStart = new WayPoint(null, 0);
				WayPointList pl = Helpers.WayPointListCache.Get();
				try
				{
					pl.Add(wpStart);
                    p.ParseLogicalExpressionWayCalc(pl);
					p.Expect(pl, Helpers.eofSym);

					if (pl.Count != 0)
					{
						p.UnrollWay(pl[0]);
						p.GetWayNode();
						return p.ParseLogicalExpression();
					}
					else
						return null;
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// Throws SQLError with the bad-FROM-object message when no way fits, and AstException when
		/// no provider is set.
		/// </summary>
		public SQLFromSource ParseDatasource(string datasourceExpression)
		{
			if (SyntaxProvider != null)
			{
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(datasourceExpression);
				BaseParser p = SyntaxProvider.CreateParser(sc, this);
				WayPoint wpStart = new WayPoint(null, 0);
				WayPointList pl = Helpers.WayPointListCache.Get();
				SQLFromSource result;
				try
				{
					pl.Add(wpStart);
                    p.ParseFromSourceWayCalc(pl);
					p.Expect(pl, Helpers.eofSym);

					if (pl.Count != 0)
					{
						p.UnrollWay(pl[0]);
						p.GetWayNode();
						result = p.ParseFromSource();
					}
					else
					{
						result = null;
						
						Token t;
						if (p.BadToken != -1)
							t = sc.GetToken(p.BadToken);
						else
							t = null;
						throw new SQLError(Helpers.Localizer.GetString("StrBadFromObjectExpression", Helpers.strBadFromObjectExpression), t);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(pl);
				}
				return result;
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// Resolves the name with the quoting fallback and throws AstException when that yields
		/// null, including for null or empty names. The alias is added only when non-empty and is
		/// parsed with the identifier quoting fallback.
		/// </summary>
		public SQLFromObject CreateSQLFromObject(string objectName, string alias)
		{
			SQLDatabaseObject objName = ParseObjectNameQuoteIfNeed(objectName);
			if (objName != null)
			{
				SQLFromObject result = new SQLFromObject(this);
				result.FromObj = objName;
				// Links the object back to its FROM source, so the two point at each other.
				result.FromObj.Datasource = result;
				if (!string.IsNullOrEmpty(alias))
				{
					result.Alias = new SQLAliasObjectAlias(this);
					result.Alias.Alias = ParseIdentifierQuoteIfNeed(alias);
				}
				return result;
			}
			else
				throw new AstException(Helpers.Localizer.GetString("StrBadObjectName", Helpers.strBadObjectName));
		}

		/// <summary>
		/// Always makes a new SQLDatabaseObject and copies objectName into it with Assign, so the
		/// caller's name object is not attached. A null objectName leaves the object empty. The
		/// alias is cloned into this context.
		/// </summary>
		public SQLFromObject CreateSQLFromObject(SQLQualifiedName objectName, AstTokenIdentifier alias)
		{
			SQLFromObject result = new SQLFromObject(this);
			
            result.FromObj = new SQLDatabaseObject(this);
            if (objectName != null)
                result.FromObj.Assign(objectName);
			result.FromObj.Datasource = result;

			if (alias != null)
			{
				result.Alias = new SQLAliasObjectAlias(this);
				result.Alias.Alias = (AstTokenIdentifier)alias.Clone(this);
			}

			return result;
		}

		/// <summary>
		/// metadataObject must be non-null because its FullName is read. The FROM object keeps a
		/// link to it through MetadataObject.
		/// </summary>
		public SQLFromObject CreateSQLFromObject(MetadataObject metadataObject, AstTokenIdentifier alias)
		{
			SQLFromObject result = new SQLFromObject(this);

            result.FromObj = new SQLDatabaseObject(this);
            result.FromObj.Assign(metadataObject.FullName);
			result.FromObj.Datasource = result;
			result.MetadataObject = metadataObject;

			if (alias != null)
			{
				result.Alias = new SQLAliasObjectAlias(this);
				result.Alias.Alias = (AstTokenIdentifier)alias.Clone(this);
			}

			return result;
		}

		/// <summary>
		/// This and the Load methods below pass this context to the syntax provider and throw
		/// AstException when none is set.
		/// </summary>
		public void GetDatabasesList(SQLQualifiedNameList databaseList)
		{
			if (syntaxProvider != null)
				syntaxProvider.GetDatabaseList(this, databaseList);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadMetadataObjects(MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataObjects(this, metadataContainer, metadataFilter, database);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadMetadataRelations(MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataRelations(this, metadataContainer, metadataFilter, database);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadMetadataCustomAggregateNames(MetadataContainer metadataContainer, SQLQualifiedName database)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataCustomAggregateNames(this, metadataContainer, database);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadMetadataForTable(MetadataTable metadataTable)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataForTable(this, metadataTable);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadMetadataForView(MetadataView metadataView)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataForView(this, metadataView);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadMetadataForProcedure(MetadataProcedure metadataProcedure)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataForProcedure(this, metadataProcedure);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}
		
		public void LoadMetadataForSynonym(MetadataSynonym metadataSynonym)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadMetadataForSynonym(this, metadataSynonym);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		public void LoadFieldsForQuery(string query, MetadataFieldList fieldList)
		{
			if (syntaxProvider != null)
				syntaxProvider.LoadFieldsForQuery(this, query, fieldList);
			else
				throw new AstException(Helpers.Localizer.GetString("StrNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		/// <summary>
		/// The first query on any aggregate list fills all four aggregate lists at once. FindByName
		/// returns -1 when nothing matches.
		/// </summary>
		public bool IsNameOfPrefixedAggregate(SQLQualifiedName name)
		{
			if (FNamesPrefixedAggregate == null)
				_FillCachedLists();
			return FNamesPrefixedAggregate.FindByName(name) != -1;
		}

		public bool IsNameOfAggregate(SQLQualifiedName name)
		{
			if (FNamesAggregate == null)
				_FillCachedLists();
			return FNamesAggregate.FindByName(name) != -1;
		}

		public bool IsNameOfStarAggregate(SQLQualifiedName name)
		{
			if (FNamesStarAggregate == null)
				_FillCachedLists();
			return FNamesStarAggregate.FindByName(name) != -1;
		}

		/// <summary>
		/// Checks each candidate full name that Helpers.GeneratePossibleFullNamesList builds for
		/// the name against the container's custom aggregates. It needs MetadataContainer to be
		/// set, and the candidate list is disposed by the using block.
		/// </summary>
		public bool IsNameOfCustomAggregate(SQLQualifiedName name)
		{
			using (SQLQualifiedNameList possibleNamesList = Helpers.GeneratePossibleFullNamesList(name))
			{
				for(int i = 0; i < possibleNamesList.Count; i++)
					if (MetadataContainer.CustomAggregateFunctions.FindByName(possibleNamesList[i]) != -1)
						return true;
			}
	
			return false;
		}

		/// <summary>
		/// Does not use the cached FNamesMultiparamAggregate. It asks the syntax provider for a
		/// fresh list on every call and disposes it afterwards.
		/// </summary>
		public bool IsNameOfMultiparamAggregate(SQLQualifiedName name)
		{
			using (SQLQualifiedNameList multiparamAggregateNames = new SQLQualifiedNameList(this))
			{
				syntaxProvider.GetMultiParamAggregateNames(multiparamAggregateNames);
				return multiparamAggregateNames.FindByName(name) != -1;
			}
		}

		/// <summary>
		/// Looks the name up in a fixed order: prefixed, one-parameter, star and multi-parameter
		/// aggregates, then custom aggregates. The first list that matches overwrites the name with
		/// its stored entry. With no match the name is left unchanged.
		/// </summary>
		public void AggregateNormalize(SQLQualifiedName name)
		{
            // _FillCachedLists assigns all four aggregate lists in one call, so checking one of
            // them decides whether all four are loaded.
            if (FNamesStarAggregate == null)
                _FillCachedLists();
			
			int index = FNamesPrefixedAggregate.FindByName(name);
			
			if (index != -1)
				name.Assign(FNamesPrefixedAggregate[index]);
			else
			{
				index = FNamesAggregate.FindByName(name);

				if (index != -1)
					name.Assign(FNamesAggregate[index]);
				else
				{
					index = FNamesStarAggregate.FindByName(name);

					if (index != -1)
						name.Assign(FNamesStarAggregate[index]);
					else
					{
						index = FNamesMultiparamAggregate.FindByName(name);

						if (index != -1)
						{
							name.Assign(FNamesMultiparamAggregate[index]);
							return;
						}

						// Custom aggregates are searched only when the container has any. This
						// branch needs metadataContainer to be set.
						if (metadataContainer.CustomAggregateFunctions.Count > 0)
						{
							using (SQLQualifiedNameList possibleNamesList = Helpers.GeneratePossibleFullNamesList(name))
							{
								// The loop does not stop at a hit, so when several candidates
								// match, the name ends up assigned from the last one.
								for(int i=0;i < possibleNamesList.Count; i++)
								{
									int customAggregateIndex = metadataContainer.CustomAggregateFunctions.FindByName(possibleNamesList[i]);
									if (customAggregateIndex != -1)
										name.Assign(metadataContainer.CustomAggregateFunctions[customAggregateIndex]);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Built-in function names are cached separately from the aggregate lists and freed by
		/// FreeCaches.
		/// </summary>
		public bool IsNameOfBuiltinFunction(SQLQualifiedName name)
		{
			if (FNamesBuiltinFunction == null)
				_FillBuiltinFunctionNames();
			return FNamesBuiltinFunction.FindByName(name) != -1;
		}

		/// <summary>
		/// Replaces the name with the stored spelling of the matching built-in function. An unknown
		/// name is left unchanged.
		/// </summary>
		public void BuiltinFunctionNormalize(SQLQualifiedName name)
		{
            if (FNamesBuiltinFunction == null)
                _FillBuiltinFunctionNames();
            
            int index = FNamesBuiltinFunction.FindByName(name);
			
			if (index != -1)
				name.Assign(FNamesBuiltinFunction[index]);
		}

		/// <summary>
		/// Null, empty and any text starting with QuoteBegin are rejected before parsing, so a
		/// quoted name never counts as a plain identifier. Only the WayCalc pass runs, so no AST
		/// node is built. It needs SyntaxProvider to be set.
		/// </summary>
		public bool IsValidIdent(string identifier)
		{
            if (string.IsNullOrEmpty(identifier))
                return false;
            else if (identifier.StartsWith(SyntaxProvider.QuoteBegin))
                return false;
			else
			{
				lock (IdentifiersScanner)
				{
					// Spaces and comments are switched off on the shared scanner before Init, so
					// text like an identifier followed by a comment does not pass. The flags stay
					// off on this scanner for later calls until DoUpdated drops it.
					IdentifiersScanner.AllowSpaces = false;
					IdentifiersScanner.AllowComments = false;
					IdentifiersScanner.Init(identifier);
					BaseParser p = IdentifiersParser;
					WayPoint wpStart = new WayPoint(null, 0);
					WayPointList pl = Helpers.WayPointListCache.Get();
					try
					{
						pl.Add(wpStart);
						p.ParseIdentifierWayCalc(pl);
                        p.Expect(pl, Helpers.eofSym);
						return pl.Count != 0;
					}
					finally
					{
						Helpers.WayPointListCache.Put(pl);
					}
				}
			}
		}

		/// <summary>
		/// Checks whether specified table exist on server or not.
		/// </summary>
		public bool IsTableExists(string tableName)
		{
			// Returns true only when the name parses as an object name and the count query runs
			// without throwing. Any exception gives false, and the finally closes an open reader.
			IDataReader reader = null;
			if (SyntaxProvider != null && MetadataProvider.CanExecSQL)
				try
				{
					if (ParseObjectName(tableName) == null)
						return false;
					reader = MetadataProvider.ExecSQL("select count(*) from " + tableName, false);
					return true;
				}
				catch
				{
					return false;
				}
				finally
				{
					if (reader != null && !reader.IsClosed)
						reader.Close();
				}
			return false;
		}

		/// <summary>
		/// Folds a token for comparison. Case-sensitive dialect: a token marked CaseSensitive is
		/// kept, others go to upper or lower case per the dialect. Case-insensitive dialect: always
		/// upper. No provider: CaseSensitive tokens are kept, others go to upper. For example, in a
		/// case-sensitive dialect that uppercases unquoted names, Name becomes NAME unless marked
		/// case-sensitive.
		/// </summary>
		private string _GetCheckStr(AstTokenIdentifier s)
		{
			string t;
			
			if (syntaxProvider != null)
				if (syntaxProvider.IsIdentifiersCaseSensitive())
				{
					if (s.CaseSensitive)
						t = s.Token;
					else
					{
						if (syntaxProvider.IsNonQuotedIdentifiersToUpperCase())
							t = s.Token.ToUpper();
						else
							t = s.Token.ToLower();
					}
				}
				else
					t = s.Token.ToUpper();
			else
				if (s.CaseSensitive)
					t = s.Token;
				else
					t = s.Token.ToUpper();
			
			return t;
		}

		/// <summary>
		/// Compares two database identifiers accroding to the query builder settings.
		/// </summary>
		/// <param name="id1">First identifier.</param>
		/// <param name="id2">Second identifier.</param>
		/// <returns> Returns 0 if id1 and id2 are equal, -1 if id1 less than id2, 1 if id1 greater than id2.</returns>
		public int CompareIdentifiers(AstTokenIdentifier id1, AstTokenIdentifier id2)
		{
			// Both sides are folded first, so the culture-based string.Compare that follows sees
			// only the case differences the dialect treats as significant.
			string s1 = _GetCheckStr(id1), s2 = _GetCheckStr(id2);
			return string.Compare(s1,s2);
		}

		/// <summary>
		/// Compares two SQLBuilder tokens according to the query builder settings.
		/// </summary>
		/// <param name="t1">First token.</param>
		/// <param name="t2">Second token.</param>
		/// <returns>Returns 0 if t1 and t2 are equal, -1 if t1 less than t2, 1 if t1 greater than t2.</returns>
		public int CompareTokens(AstToken t1, AstToken t2)
		{
			// Only a pair of two identifiers uses the dialect's case rules. Any other pair,
			// including mixed kinds, compares the token text ignoring case.
			if (t1 is AstTokenIdentifier && t2 is AstTokenIdentifier)
				return CompareIdentifiers((AstTokenIdentifier)t1, (AstTokenIdentifier)t2);
			else
				return string.Compare(t1.Token, t2.Token, true);
		}

		/// <summary>
		/// A name with fewer comparable tokens always sorts before one with more, whatever their
		/// text. Equal-length names are compared from the last token backwards, and the first
		/// difference decides. For example, a.b against c.b compares b with b, then a with c,
		/// giving a negative result.
		/// </summary>
		public int CompareQualifiedNames(SQLQualifiedName n1, SQLQualifiedName n2)
		{
			int result = 0;			
			AstToken t1;
			AstToken t2;
			
			ArrayList tl1 = new ArrayList();
			ArrayList tl2 = new ArrayList();
			
			n1.GetTokensToCompare(tl1);
			n2.GetTokensToCompare(tl2);
			
			int l1 = tl1.Count;
			int l2 = tl2.Count;
			
			if (l1 < l2)
			{
				result = -1;
				return result;
			}
			else 
				if (tl1.Count > tl2.Count)
				{
					result = 1;
					return result;
				}
				else
					if (tl1.Count == 0 && tl2.Count == 0)
					{
						result = 0;
						return result;
					}

			result = 0;
			// The post-decrement in the second index steps both lists back in step.
			int	i = tl1.Count - 1;
			while (i >= 0)
			{
				t1 = (AstToken)tl1[i];
				t2 = (AstToken)tl2[i--];
				result = CompareTokens(t1, t2);
				if (result != 0)
					return result;
			}
			
			return result;
		}

		/// <summary>
		/// Same ordering as CompareQualifiedNames but over GetAllTokensToCompare. It is virtual, so
		/// subclasses can replace it.
		/// </summary>
		public virtual int CompareQualifiedNamesFull(SQLQualifiedName n1, SQLQualifiedName n2)
		{
			int result;
			AstToken t1;
			AstToken t2;

			ArrayList tl1 = new ArrayList();
			ArrayList tl2 = new ArrayList();

			n1.GetAllTokensToCompare(tl1);
			n2.GetAllTokensToCompare(tl2);

			int l1 = tl1.Count;
			int l2 = tl2.Count;

			if (l1 < l2)
			{
				result = -1;
				return result;
			}
			else 
				if (tl1.Count > tl2.Count)
				{
					result = 1;
					return result;
				}
				else
					if (tl1.Count == 0 && tl2.Count == 0)
					{
						result = 0;
						return result;
					}

			result = 0;
			int i = tl1.Count - 1;
			while (i >= 0)
			{
				t1 = (AstToken)tl1[i];
				t2 = (AstToken)tl2[i--];
				result = CompareTokens(t1, t2);
				if (result != 0)
					return result;
			}

			return result;
		}

		/// <summary>
		/// A null name equals another null or an empty name without a DBLink. Names with different
		/// part counts are unequal. When either side has a DBLink, the result comes straight from
		/// CompareQualifiedNames.
		/// </summary>
		public bool IsQualifiedNamesEqual(SQLQualifiedName name1, SQLQualifiedName name2)
		{
			if (name1 == null && name2 == null)
				return true;
			else if (name1 == null && name2.Count == 0 && name2.DBLink == null || 
                name2 == null && name1.Count == 0 && name1.DBLink == null)
                return true;
			else if (name1 == null || name2 == null)
				return false;
            else if (name1.Count == 0 && name2.Count == 0 && name1.DBLink == null && name2.DBLink == null)
                return true;
            else if (name1.Count != name2.Count)
                return false;
			else if (name1.DBLink != null || name2.DBLink != null)
				return CompareQualifiedNames(name1, name2) == 0;
			else
            {
                // A case-insensitive check of the first part rejects most mismatches cheaply. For
                // example, dbo.T and DBO.t pass it, and CompareQualifiedNames then applies the
                // dialect's case rules.
                if (string.Compare(name1[0].Token, name2[0].Token, true) == 0)
				    return CompareQualifiedNames(name1, name2) == 0;
                else
				    return false;
            }
		}

		/// <summary>
		/// Here null equals only null, unlike IsQualifiedNamesEqual, which also accepts an empty
		/// name.
		/// </summary>
		public bool IsQualifiedNamesFullEqual(SQLQualifiedName name1, SQLQualifiedName name2)
		{
			if (name1 == null && name2 == null)
				return true;
			else if (name1 == null || name2 == null)
				return false;
			else
				return CompareQualifiedNamesFull(name1, name2) == 0;
		}

		/// <summary>
		/// The reference check settles identical instances, including two nulls, before any case
		/// folding.
		/// </summary>
		public bool IsIdentifiersEqual(AstTokenIdentifier id1, AstTokenIdentifier id2)
		{
			return (id1 == id2) || CompareIdentifiers(id1, id2) == 0;
		}

		/// <summary>
		/// Names with the same part count must match directly. When the counts differ, the name
		/// with fewer parts is cloned and prefixed in three ways: with the default database, with
		/// each default schema, and with each schema followed by the database. Each clone is
		/// compared with the longer name. For example, Orders matches dbo.Orders when dbo is a
		/// default schema.
		/// </summary>
		public bool IsObjectNamesEqual(SQLQualifiedName name1, SQLQualifiedName name2)
		{
			if (name1 == null && name2 == null)
				return true;
            else if (name1 == null && name2 != null)
                return false;
            else if (name1 != null && name2 == null)
                return false;
			else if (IsQualifiedNamesEqual(name1, name2))
				return true;
			else
            {
                if (name1.Count != name2.Count)
                {
                    SQLQualifiedName shortestName = name1.Count > name2.Count ? name1 : name2;
                    SQLQualifiedName longestName = name1.Count <= name2.Count ? name1 : name2;

                    // Clones are disposed after each attempt, so the caller's names are never
                    // modified. This branch needs MetadataContainer to be set.
                    using (SQLQualifiedName longestNameClone = longestName.Clone(this))
                    {
                        longestNameClone.AddPrefix(MetadataContainer.DefaultDatabaseName);
                        if (IsQualifiedNamesEqual(shortestName, longestNameClone))
                            return true;
                    }

				    foreach (AstTokenIdentifier sch in MetadataContainer.DefaultSchemaNames.Items)
                    {
                        using (SQLQualifiedName clone = longestName.Clone(this))
                        {
                            clone.AddPrefix((AstToken)sch.Clone(this));
                            if (IsQualifiedNamesEqual(shortestName, clone))
                                return true;
                        }
                    }

				    foreach (AstTokenIdentifier sch in MetadataContainer.DefaultSchemaNames.Items)
                    {
                        using (SQLQualifiedName clone = longestName.Clone(this))
                        {
                            clone.AddPrefix((AstToken)sch.Clone(this));
                            clone.AddPrefix(MetadataContainer.DefaultDatabaseName);
                            if (IsQualifiedNamesEqual(shortestName, clone))
                                return true;
                        }
                    }
                }
                return false;
            }
		}

		/// <summary>
		/// When FDirty is set, it drops the cached scanners and parsers so the next use builds them
		/// from the current provider, and raises SyntaxProviderChanged.
		/// </summary>
		protected override void DoUpdated()
		{
			if (FDirty)
			{
				parseIdents = null;
				scanIdents = null;
				parsePartsOfNames = null;
				scanPartsOfNames = null;

                if (SyntaxProviderChanged != null)
                    SyntaxProviderChanged(this, EventArgs.Empty);
			}

			FDirty = false;

            // The keys are copied first because OnContextChanged may register or unregister nodes,
            // and changing a Hashtable while enumerating it throws. The ContainsKey check skips
            // nodes removed by an earlier callback. Nodes added during the loop are not notified
            // in this pass.
            object[] keys = new object[nodes.Keys.Count];
            nodes.Keys.CopyTo(keys, 0);
            foreach(object node in keys)
                if (nodes.ContainsKey(node))
                    ((AstNode)node).OnContextChanged(this);

			base.DoUpdated();
		}

		/// <summary>
		/// A provider that reports a change gets the same rebuild as assigning a new provider,
		/// inside an update block.
		/// </summary>
		private void Eh_syntaxProvider_Changed(object sender, EventArgs e)
		{
			BeginUpdate();
			try
			{
				_Recreate();
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// FDirty is set before NotifyUpdated, so DoUpdated sees it and drops the cached parsers
		/// together with the freed name lists.
		/// </summary>
		private void _Recreate()
		{
			FDirty = true;
			FreeCachedLists();
			FreeCaches();
			NotifyUpdated();
		}

		/// <summary>
		/// Shares the provider references rather than copying them. The builder setters copy
		/// settings into this context's own builders. MetadataContainer is not copied. Any other
		/// source type goes to the base Assign.
		/// </summary>
		public override void Assign(object source)
		{
			BaseSQLContext ssc = source as BaseSQLContext;
			if (ssc != null)
			{
				BeginUpdate();
				try
				{
					SyntaxProvider = ((BaseSQLContext)source).SyntaxProvider;
					MetadataProvider = ((BaseSQLContext)source).MetadataProvider;
					SQLBuilderExpression = ((BaseSQLContext)source).SQLBuilderExpression;
					SQLBuilderExpressionQuoted = ((BaseSQLContext)source).SQLBuilderExpressionQuoted;
					SQLBuilderExpressionNonQuoted = ((BaseSQLContext)source).SQLBuilderExpressionNonQuoted;
					SQLBuilderExpressionForServer = ((BaseSQLContext)source).SQLBuilderExpressionForServer;
					SQLBuilderExpressionForServerWithoutQuotes = ((BaseSQLContext)source).SQLBuilderExpressionForServerWithoutQuotes;
					SQLBuilderMetadata = ((BaseSQLContext)source).SQLBuilderMetadata;
				}
				finally
				{
					EndUpdate();
				}
			}
			else
				base.Assign(source);
		}

		/// <summary>
		/// Frees only the four aggregate lists. The next aggregate query refills them through
		/// _FillCachedLists.
		/// </summary>
		private void FreeCachedLists()
		{
			Helpers.Free(ref FNamesPrefixedAggregate);
			Helpers.Free(ref FNamesAggregate);
			Helpers.Free(ref FNamesStarAggregate);
			Helpers.Free(ref FNamesMultiparamAggregate);
		}

		/// <summary>
		/// Needs syntaxProvider to be set. It creates all four lists together, which the single
		/// null check in AggregateNormalize relies on.
		/// </summary>
		private void _FillCachedLists()
		{
			FNamesPrefixedAggregate = new SQLQualifiedNameList(this);
			syntaxProvider.GetPrefixed1ParamAggregateNames(FNamesPrefixedAggregate);
				
			FNamesAggregate = new SQLQualifiedNameList(this);
			syntaxProvider.Get1ParamAggregateNames(FNamesAggregate);
				
			FNamesStarAggregate = new SQLQualifiedNameList(this);
			syntaxProvider.GetStarAggregateNames(FNamesStarAggregate);

			FNamesMultiparamAggregate = new SQLQualifiedNameList(this);
			syntaxProvider.GetMultiParamAggregateNames(FNamesMultiparamAggregate);
		}

		private void FreeCaches()
		{
			Helpers.Free(ref FNamesBuiltinFunction);
		}

		/// <summary>
		/// Needs syntaxProvider to be set. FreeCaches clears this list again on every _Recreate and
		/// on Dispose.
		/// </summary>
		private void _FillBuiltinFunctionNames()
		{
			FNamesBuiltinFunction = new SQLQualifiedNameList(this);
			syntaxProvider.GetBuiltinFunctionNames(FNamesBuiltinFunction);
		}
	}
}
