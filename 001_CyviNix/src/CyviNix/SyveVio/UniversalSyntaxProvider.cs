/*
 * Adapts one query-building syntax to many database servers by keeping a list of server
 * descriptors and answering quoting, join and metadata questions from whichever descriptor is in
 * use. The constructor fills that list and makes the MSSQL descriptor both the default and the
 * used one. When AutoDetectServer is true, InitializeMetadataLoading calls RedetectServer, which
 * runs each descriptor's connection check in turn and stores the first match, or the neutral
 * descriptor if none matches. Metadata Load* calls go to the used descriptor's loader delegates
 * and fall back to the base class; with auto-detection off they first reset the used descriptor to
 * the default. A thin subclass keeps the older type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
    // Generic syntax provider type (1.x name: UniversalSyntaxProvider)
    // There are two operating modes. First mode is when AutoDetectServer is true. In this mode the provider attempts to automatically detect the host
    // Second mode is when AutoDetectServer is false. In this mode the provider is set to a specific host and does not detect it automatically
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(GenericSyntaxProvider), "Syntax.UniversalSyntaxProvider.bmp")]
    public class GenericSyntaxProvider : BaseSyntaxProvider
    {
        /// <summary>
        /// Returned by GetIdentCaseSens; it is changed only through SetIdentCaseSens, which
        /// notifies listeners.
        /// </summary>
        private IdentCaseSensitivity m_IdentCaseSens;
        /// <summary>
        /// The names appended by GetBuiltinFunctionNames after the base class's names; the
        /// constructor fills it with sixteen defaults.
        /// </summary>
        private List<string> m_BuiltinFunctionNames;
        private SQLQualifiedName m_CachedSqlQualifiedName = null;
        private bool fAutoDetectServer = true;
        /// <summary>
        /// Descriptor in force, typed as object and cast to ServerDescriptor wherever it is read;
        /// quoting, join flags, database/schema support and SyntaxType all come from it.
        /// </summary>
        private object m_UsedSyntaxProvider;
        /// <summary>
        /// Holds the neutral ServerDescriptor built in the constructor: it is the detection
        /// fallback and the first candidate in GetSyntaxByType, while the PreferredServer property
        /// reads m_DefaultSyntaxProvider instead.
        /// </summary>
        private object m_PreferredSyntaxProvider;
        /// <summary>
        /// Read and replaced through PreferredServer; detection checks it first, and Load* calls
        /// use it whenever AutoDetectServer is false.
        /// </summary>
        private object m_DefaultSyntaxProvider;
        /// <summary>
        /// Detection candidates in the order they are tried; the default descriptor is included but
        /// skipped in the loop because it is checked before the loop.
        /// </summary>
        private ArrayList m_SyntaxProviders;

        [DefaultValue(IdentCaseSensitivity.Insensitive)]
        public IdentCaseSensitivity IdentCaseSens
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
        /// The getter hands out the live list, so adding to it changes what GetBuiltinFunctionNames
        /// reports; the setter swaps in the new list without sending notifications.
        /// </summary>
        public List<string> BuiltinFunctionNames
        {
            get
            {
                return m_BuiltinFunctionNames;
            }
            set
            {
                SetBuiltinFunctionNames(value);
            }
        }

        [Browsable(false)]
        public GenericSyntaxServerType SyntaxType
        {
            get
            {
                return GetSyntaxType();
            }
        }

        /// <summary>
        /// Setting looks up a descriptor whose serverType equals the value and throws
        /// QueryBuilderException if none has it; the used descriptor does not change until the next
        /// detection or until a Load* call runs with auto-detection off.
        /// </summary>
        [DefaultValue(GenericSyntaxServerType.MSSQL)]
        public GenericSyntaxServerType PreferredServer
        {
            get
            {
                return GetPreferredServer();
            }
            set
            {
                SetPreferredServer(value);
            }
        }

        /// <summary>
        /// A plain flag read by InitializeMetadataLoading and GetServerDescriptor; changing it by
        /// itself neither detects nor resets anything.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoDetectServer
        {
            get
            {
                return fAutoDetectServer;
            }
            set
            {
                fAutoDetectServer = value;
            }
        }

        /// <summary>
        /// Reports the same descriptor type as SyntaxType.
        /// </summary>
        [Browsable(false)]
        public GenericSyntaxServerType UsedServer
        {
            get
            {
                return GetUsedServer();
            }
        }

        /// <summary>
        /// Hidden from the designer and code completion; it only passes values through to the base
        /// class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool DetectServerVersion
        {
            get
            {
                return base.DetectServerVersion;
            }
            set
            {
                // obsolete property
                base.DetectServerVersion = value;
            }
        }

        /// <summary>
        /// The order of Add calls below fixes the detection order, and the used descriptor starts
        /// as the default so quoting and feature queries work before any detection has run.
        /// </summary>
        public GenericSyntaxProvider() : base()
        {
            this.m_IdentCaseSens = IdentCaseSensitivity.Insensitive;
            this.m_BuiltinFunctionNames = new List<string>();
            // These sixteen entries are only defaults; assigning BuiltinFunctionNames replaces the
            // whole list.
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF0D4));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xEBA6));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xEA0A));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xEA46));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xE311));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF580));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF4C5));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xE9C7));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xECB0));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF3A7));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xE8E0));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF5BE));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF1FF));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xEFCD));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xE49C));
            this.m_BuiltinFunctionNames.Add(StringResolver.Decode("", 0xF81C));
            this.m_DefaultSyntaxProvider = new MsSqlServerDescriptor();
            this.m_SyntaxProviders = new ArrayList();
            // The same object is stored as the default and as the first list entry, so the
            // reference comparisons in GetSyntaxByServer can skip it inside the loop.
            this.m_SyntaxProviders.Add(this.m_DefaultSyntaxProvider);
            this.m_SyntaxProviders.Add(new MsSqlAzureServerDescriptor());
            this.m_SyntaxProviders.Add(new MsAccessServerDescriptor());
            this.m_SyntaxProviders.Add(new OracleServerDescriptor());
            this.m_SyntaxProviders.Add(new InformixServerDescriptor());
            this.m_SyntaxProviders.Add(new SybaseAsaServerDescriptor());
            this.m_SyntaxProviders.Add(new VistaDbServerDescriptor());
            this.m_SyntaxProviders.Add(new MySqlServerDescriptor());
            this.m_SyntaxProviders.Add(new PostgreSqlServerDescriptor());
            this.m_SyntaxProviders.Add(new FirebirdServerDescriptor());
            this.m_SyntaxProviders.Add(new Db2ServerDescriptor());
            this.m_SyntaxProviders.Add(new SybaseAseServerDescriptor());
            this.m_SyntaxProviders.Add(new SqliteServerDescriptor());
            this.m_SyntaxProviders.Add(new TeradataServerDescriptor());
            // checked last: its test (INFORMATION_SCHEMA.ROUTINES answers) also passes on MySQL, PostgreSQL and Azure
            this.m_SyntaxProviders.Add(new MsSqlCompactServerDescriptor());
            // the server-neutral descriptor, used when no known server is detected
            this.m_PreferredSyntaxProvider = new ServerDescriptor();
            this.m_UsedSyntaxProvider = this.m_DefaultSyntaxProvider;
            this.fAutoDetectServer = true;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, then registers with the designer container
        /// so the container can dispose it.
        /// </summary>
        public GenericSyntaxProvider(IContainer container) : this()
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Nulling the field after disposing keeps a second Dispose call from disposing the
            // same object again.
            if (this.m_CachedSqlQualifiedName != null)
            {
                this.m_CachedSqlQualifiedName.Dispose();
                this.m_CachedSqlQualifiedName = null;
            }
            base.Dispose(disposing);
        }

        public override BaseSyntaxProvider Clone()
        {
            // Only the case sensitivity is set explicitly here; everything else in the copy comes
            // from base.Clone.
            GenericSyntaxProvider clone = (GenericSyntaxProvider) base.Clone();
            clone.m_IdentCaseSens = this.IdentCaseSens;
            return clone;
        }

        private void SetBuiltinFunctionNames(List<string> value)
        {
            // A reference comparison, so passing the current list back does nothing, while an
            // equal but distinct list is still assigned.
            if (this.m_BuiltinFunctionNames == value)
                return;
            this.m_BuiltinFunctionNames = value;
        }

        // The universal pair (UniversalTokenScanner / UniversalExpressionParser) reads no SELECT: the scanner's token
        // kinds are not the parser's (SELECT comes as 104, the parser expects 35; WHERE and ON are no keywords there).
        // So the T-SQL family pair reads the generic SQL (bracket and double-quote identifiers,
        // joins, unions, subqueries, derived tables), as the default MSSQL server descriptor writes it.
        protected override Type GetScannerClass()
        {
            return typeof (SybaseScanner);
        }

        protected override Type GetParserClass()
        {
            return typeof (SybaseParser);
        }

        protected override IdentCaseSensitivity GetIdentCaseSens()
        {
            return this.m_IdentCaseSens;
        }

        protected override void SetIdentCaseSens(IdentCaseSensitivity value)
        {
            // Listeners are notified only on a real change; assigning the current value sends
            // nothing.
            if (this.IdentCaseSens != value)
            {
                this.m_IdentCaseSens = value;
                this.SendNotifications();
            }
        }

        public override string GetQuoteBegin()
        {
            // If the used descriptor's IdQuotes is SquareBrackets, a name is wrapped as [Name];
            // any other setting gives "Name". GetQuoteEnd makes the same choice, so both always
            // agree.
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).IdQuotes == GenericSyntaxIdentifierQuotes.SquareBrackets ? "[" : "\"";
        }

        public override string GetQuoteEnd()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).IdQuotes == GenericSyntaxIdentifierQuotes.SquareBrackets ? "]" : "\"";
        }

        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            // Base names come first, then each stored name in list order; the list is read at call
            // time, so later edits show up on the next call.
            base.GetBuiltinFunctionNames(names);
            int index = 0;
            while (index < this.m_BuiltinFunctionNames.Count)
            {
                names.AddBuiltin(this.m_BuiltinFunctionNames[index]);
                ++index;
            }
        }

        /// <summary>
        /// The feature answers that follow are either fixed for every server or read from the used
        /// descriptor, so only the descriptor-backed ones change after RedetectServer.
        /// </summary>
        public override bool IsSupportANSIJoins()
        {
            return true;
        }

        public override bool IsForceBinaryANSIJoins()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).ForceBinaryAnsiJoins;
        }

        public override bool IsSupportOracleJoins()
        {
            return false;
        }

        public override bool IsSupportCrossJoin()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).SupportCrossJoin;
        }

        public override bool IsUniversalExpressions()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).UniversalExpressions;
        }

        public override bool IsSupportAllTableFieldsSelection()
        {
            return true;
        }

        public override bool IsSupportViews()
        {
            return true;
        }

        public override bool IsSupportProcedures()
        {
            return true;
        }

        public override bool IsSupportSynonyms()
        {
            return true;
        }

        public override bool IsSupportUnions()
        {
            return true;
        }

        public override bool IsSupportBracketsInUnions()
        {
            return true;
        }

        public override bool IsSupportDerivedTables()
        {
            return true;
        }

        /// <summary>
        /// CTEs are reported unsupported whichever server is detected, both here and for subqueries
        /// below.
        /// </summary>
        public override bool IsSupportCTE()
        {
            return false;
        }

        public override bool IsSupportSubQueryUnions()
        {
            return true;
        }

        public override bool IsSupportSubQueryBracketsInUnions()
        {
            return true;
        }

        public override bool IsSupportSubQueryDerivedTables()
        {
            return true;
        }

        public override bool IsSupportSubQueryCTE()
        {
            return false;
        }

        public override bool IsSupportDatabases()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).SupportDatabases;
        }

        public override bool IsSupportSchemas()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).SupportSchemas;
        }

        public override string GetUpperCaseFunctionName()
        {
            // Fixed for every server; the used descriptor is not consulted.
            return StringResolver.Decode("", 0xF27D);
        }

        /// <summary>
        /// With these mandatory-keyword answers, joins are written with explicit INNER and OUTER
        /// keywords, and expression aliases always get AS while object aliases do not need it.
        /// </summary>
        public override bool IsInnerKeywordInLinksMandatory()
        {
            return true;
        }

        public override bool IsOuterKeywordInLinksMandatory()
        {
            return true;
        }

        public override bool IsAsKeywordInExpressionAliasMandatory()
        {
            return true;
        }

        public override bool IsAsKeywordInObjectAliasMandatory()
        {
            return false;
        }

        public override bool IsSupportTransactSQLJoins()
        {
            return false;
        }

        public override string GetSyntaxProviderDescription()
        {
            return StringResolver.Decode("", 0xE4D3);
        }

        private ServerDescriptor GetServerDescriptor()
        {
            // When auto-detection is off, any earlier detection result is discarded here, but only
            // when a Load* method calls this; quoting and feature methods keep reading
            // m_UsedSyntaxProvider as it stands.
            if (!this.AutoDetectServer)
                this.m_UsedSyntaxProvider = this.m_DefaultSyntaxProvider;
            return (ServerDescriptor) this.m_UsedSyntaxProvider;
        }

        public override void InitializeMetadataLoading(BaseSQLContext sqlContext)
        {
            // The base class is initialised first, and detection runs afterwards against the same
            // context.
            base.InitializeMetadataLoading(sqlContext);
            if (this.AutoDetectServer)
                this.RedetectServer(sqlContext);
        }

        public override bool LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
        {
            ServerDescriptor descriptor = GetServerDescriptor();
            // A descriptor without this loader, or one whose loader returns false, leaves the work
            // to the base class; the other Load* methods follow the same pattern.
            if (descriptor.LoadServers != null && descriptor.LoadServers(servers, loadingOptions, ServerProps))
                return true;
            return base.LoadServers(servers, loadingOptions);
        }

        public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
        {
            ServerDescriptor descriptor = GetServerDescriptor();
            if (descriptor.LoadDatabases != null && descriptor.LoadDatabases(databases, loadingOptions, ServerProps))
                return true;
            return base.LoadDatabases(databases, loadingOptions);
        }

        public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
        {
            ServerDescriptor descriptor = GetServerDescriptor();
            if (descriptor.LoadSchemas != null && descriptor.LoadSchemas(schemas, loadingOptions, ServerProps))
                return true;
            return base.LoadSchemas(schemas, loadingOptions);
        }

        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            ServerDescriptor descriptor = GetServerDescriptor();
            if (descriptor.LoadObjects != null && descriptor.LoadObjects(objects, loadingOptions, ServerProps))
                return true;
            return base.LoadObjects(objects, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            ServerDescriptor descriptor = GetServerDescriptor();
            if (descriptor.LoadFields != null && descriptor.LoadFields(fields, loadingOptions, ServerProps))
                return true;
            return base.LoadFields(fields, loadingOptions);
        }

        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            ServerDescriptor descriptor = GetServerDescriptor();
            if (descriptor.LoadForeignKeys != null && descriptor.LoadForeignKeys(foreignKeys, loadingOptions, ServerProps))
                return true;
            return base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        public override void GetUnionOperatorList(IList sl)
        {
            // The base operators stay first and the two extra operators are appended after them.
            base.GetUnionOperatorList(sl);
            sl.Add((object) StringResolver.Decode("", 0xF628));
            sl.Add((object) StringResolver.Decode("", 0xE7B6));
        }

        public override Type GetEditPropsFormClass(object forObj)
        {
            // Null input matches neither test and goes to the base class.
            Link link = forObj as Link;
            if (link != null)
                return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();
            return base.GetEditPropsFormClass(forObj);
        }

        private object GetSyntaxByServer(BaseSQLContext sqlContext)
        {
            // Without a metadata provider that can execute SQL, no server check is tried and the
            // default descriptor is returned.
            if (sqlContext.MetadataProvider == null || !sqlContext.MetadataProvider.CanExecSQL)
                return this.m_DefaultSyntaxProvider;

            ServerDescriptor syntax = (ServerDescriptor) this.m_DefaultSyntaxProvider;
            if (IsConnectedServer(syntax, sqlContext.MetadataProvider))
                return syntax;

            // Checking the previous result second means a repeated detection against the same
            // server succeeds after at most two checks.
            syntax = (ServerDescriptor) this.m_UsedSyntaxProvider;
            if (syntax != this.m_DefaultSyntaxProvider && IsConnectedServer(syntax, sqlContext.MetadataProvider))
                return syntax;

            // Example: the default is MSSQL and the last result was the MySQL descriptor; if both
            // checks fail, the loop tries Azure, Access, Oracle and so on, skips MSSQL and MySQL,
            // and returns the first descriptor whose check says Yes.
            int index = 0;
            while (index < this.m_SyntaxProviders.Count)
            {
                syntax = (ServerDescriptor) this.m_SyntaxProviders[index];
                if (syntax != this.m_DefaultSyntaxProvider && syntax != this.m_UsedSyntaxProvider && IsConnectedServer(syntax, sqlContext.MetadataProvider))
                    return syntax;
                ++index;
            }
            // No descriptor claimed the connection, so the neutral descriptor is used.
            return this.m_PreferredSyntaxProvider;
        }

        private static bool IsConnectedServer(ServerDescriptor descriptor, BaseMetadataProvider metadataProvider)
        {
            // A descriptor without a check never matches, and any answer other than Yes counts as
            // not connected.
            return descriptor.connectedServerCheck != null && descriptor.connectedServerCheck(metadataProvider) == SyntaxSupportsConectedServer.Yes;
        }

        private GenericSyntaxServerType GetSyntaxType()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).serverType;
        }

        public GenericSyntaxServerType DetectServer(BaseSQLContext sqlContext)
        {
            // Runs the same checks as RedetectServer but does not store the result, so UsedServer
            // is unchanged.
            return ((ServerDescriptor) this.GetSyntaxByServer(sqlContext)).serverType;
        }

        public void RedetectServer(BaseSQLContext sqlContext)
        {
            // The stored descriptor takes effect immediately for quoting, join flags and metadata
            // loading.
            this.m_UsedSyntaxProvider = this.GetSyntaxByServer(sqlContext);
        }

        private GenericSyntaxServerType GetPreferredServer()
        {
            return ((ServerDescriptor) this.m_DefaultSyntaxProvider).serverType;
        }

        private void SetPreferredServer(GenericSyntaxServerType value)
        {
            // Setting the current value again skips the lookup and so cannot throw.
            if (value != this.PreferredServer)
            {
                this.m_DefaultSyntaxProvider = this.GetSyntaxByType(value);
            }
        }

        private GenericSyntaxServerType GetUsedServer()
        {
            return ((ServerDescriptor) this.m_UsedSyntaxProvider).serverType;
        }

        private ServerDescriptor GetSyntaxByType(GenericSyntaxServerType destServer)
        {
            // The neutral descriptor is tried before the list, so a value matching its serverType
            // returns it rather than a list entry.
            ServerDescriptor syntax = (ServerDescriptor) this.m_PreferredSyntaxProvider;
            if (syntax.serverType == destServer)
                return syntax;
            int index = 0;
            while (index < this.m_SyntaxProviders.Count)
            {
                syntax = (ServerDescriptor) this.m_SyntaxProviders[index];
                if (syntax.serverType == destServer)
                    return syntax;
                ++index;
            }
            // No descriptor has the requested type; nothing has been changed, because
            // SetPreferredServer assigns only after this method returns.
            throw new QueryBuilderException(StringResolver.Decode("", 0xEA36));
        }

        public override bool IsFixedSizeType(string type)
        {
            // The result is false when the type name matches any of these thirteen names ignoring
            // case, and true for every other name; a null name matches none of them and so gives
            // true.
            return !(string.Compare(type, StringResolver.Decode("", 0xEF1A), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xE3B3), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xF3CE), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xE6B5), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xF72A), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xEA61), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xF233), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xE8A9), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xE987), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xF446), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xF886), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xE14E), StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(type, StringResolver.Decode("", 0xF4CE), StringComparison.OrdinalIgnoreCase) == 0);
        }
    }

    // The 1.x name of GenericSyntaxProvider, kept for the callers that create it by that name.
    [ToolboxItem(false)]
    public class UniversalSyntaxProvider : GenericSyntaxProvider
    {
        /// <summary>
        /// Both constructors only forward to GenericSyntaxProvider, so this type behaves exactly
        /// like it; ToolboxItem(false) keeps it out of the designer toolbox.
        /// </summary>
        public UniversalSyntaxProvider() : base()
        {
        }

        public UniversalSyntaxProvider(IContainer container) : base(container)
        {
        }
    }
}
