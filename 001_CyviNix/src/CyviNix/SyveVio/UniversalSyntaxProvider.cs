using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
    // Universal syntax provider type
    // There are two operating modes. First mode is when AutoDetectServer is true. In this mode the provider attempts to automatically detect the host
    // Second mode is when AutoDetectServer is false. In this mode the provider is set to a specific host and does not detect it automatically
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(UniversalSyntaxProvider), "Syntax.UniversalSyntaxProvider.bmp")]
    public class UniversalSyntaxProvider : BaseSyntaxProvider
    {
        private IdentCaseSensitivity m_IdentCaseSens;
        private List<string> m_BuiltinFunctionNames;
        private SQLQualifiedName m_CachedSqlQualifiedName = null;
        private bool fAutoDetectServer = true;
        private object m_UsedSyntaxProvider;
        private object m_PreferredSyntaxProvider;
        private object m_DefaultSyntaxProvider;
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
        public UniversalSyntaxServerType SyntaxType
        {
            get
            {
                return GetSyntaxType();
            }
        }

        [DefaultValue(UniversalSyntaxServerType.MSSQL)]
        public UniversalSyntaxServerType PreferredServer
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

        [Browsable(false)]
        public UniversalSyntaxServerType UsedServer
        {
            get
            {
                return GetUsedServer();
            }
        }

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

        public UniversalSyntaxProvider() : base()
        {
            this.m_IdentCaseSens = IdentCaseSensitivity.Insensitive;
            this.m_BuiltinFunctionNames = new List<string>();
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
            this.m_DefaultSyntaxProvider = (object) new MssqlSyntax();
            this.m_SyntaxProviders = new ArrayList();
            this.m_SyntaxProviders.Add(this.m_DefaultSyntaxProvider);
            this.m_SyntaxProviders.Add((object) new MssqlSyntax());
            this.m_SyntaxProviders.Add((object) new MssqlCeSyntax());
            this.m_SyntaxProviders.Add((object) new MssqlAzureSyntax());
            this.m_SyntaxProviders.Add((object) new MsAccessSyntax());
            this.m_SyntaxProviders.Add((object) new MySqlSyntax());
            this.m_SyntaxProviders.Add((object) new OracleSyntax());
            this.m_SyntaxProviders.Add((object) new PostgreSqlSyntax());
            this.m_SyntaxProviders.Add((object) new FirebirdSyntax());
            this.m_SyntaxProviders.Add((object) new Db2SyntaxProvider());
            this.m_SyntaxProviders.Add((object) new SybaseSyntax());
            this.m_SyntaxProviders.Add((object) new InformixSyntax());
            this.m_SyntaxProviders.Add((object) new ServerDialectEleven());
            this.m_SyntaxProviders.Add((object) new ServerDialectTwelve());
            this.m_PreferredSyntaxProvider = (object) new FallbackDialect();
            this.m_UsedSyntaxProvider = this.m_DefaultSyntaxProvider;
            this.fAutoDetectServer = true;
        }

        public UniversalSyntaxProvider(IContainer container) : this()
        {
            container.Add((IComponent)this);
        }

        protected override void Dispose(bool disposing)
        {
            if (this.m_CachedSqlQualifiedName != null)
            {
                this.m_CachedSqlQualifiedName.Dispose();
                this.m_CachedSqlQualifiedName = (SQLQualifiedName)null;
            }
            base.Dispose(disposing);
        }

        public override BaseSyntaxProvider Clone()
        {
            UniversalSyntaxProvider universalSyntaxProvider = (UniversalSyntaxProvider) base.Clone();
            universalSyntaxProvider.m_IdentCaseSens = this.IdentCaseSens;
            return (BaseSyntaxProvider) universalSyntaxProvider;
        }

        private void SetBuiltinFunctionNames(List<string> value)
        {
            if (this.m_BuiltinFunctionNames == value)
                return;
            this.m_BuiltinFunctionNames = value;
        }

        protected override Type GetScannerClass()
        {
            return typeof (QueryTokenScanner);
        }

        protected override Type GetParserClass()
        {
            return typeof (ExpressionParser);
        }

        protected override IdentCaseSensitivity GetIdentCaseSens()
        {
            return this.m_IdentCaseSens;
        }

        protected override void SetIdentCaseSens(IdentCaseSensitivity value)
        {
            IdentCaseSensitivity identCaseSensitivity = this.IdentCaseSens;
            if (identCaseSensitivity != value)
            {
                this.m_IdentCaseSens = value;
                this.SendNotifications();
            }
        }

        public override string GetQuoteBegin()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetQuoteBegin();
        }

        public override string GetQuoteEnd()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetQuoteEnd();
        }

        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            base.GetBuiltinFunctionNames(names);
            int index = 0;
            while (index < this.m_BuiltinFunctionNames.Count)
            {
                names.AddBuiltin(this.m_BuiltinFunctionNames[index]);
                ++index;
            }
        }

        public override bool IsSupportANSIJoins()
        {
            return true;
        }

        public override bool IsForceBinaryANSIJoins()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).IsForceBinaryANSIJoins();
        }

        public override bool IsSupportOracleJoins()
        {
            return false;
        }

        public override bool IsSupportCrossJoin()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).IsSupportCrossJoin();
        }

        public override bool IsUniversalExpressions()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).IsUniversalExpressions();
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
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).IsSupportDatabases();
        }

        public override bool IsSupportSchemas()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).IsSupportSchemas();
        }

        public override string GetUpperCaseFunctionName()
        {
            return StringResolver.Decode("", 0xF27D);
        }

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

        public override void GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
        {
            bool flag = this.AutoDetectServer;
            if (flag)
                this.RedetectServer(sqlContext);
            else
                this.m_UsedSyntaxProvider = this.m_DefaultSyntaxProvider;
            if (((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetDatabaseList(sqlContext, databaseList))
                return;
            base.GetDatabaseList(sqlContext, databaseList);
        }

        public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (this.AutoDetectServer)
                this.RedetectServer(sqlContext);
            else
                this.m_UsedSyntaxProvider = this.m_DefaultSyntaxProvider;
            if (((QuerySyntaxBase) this.m_UsedSyntaxProvider).LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database))
                return;
            base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
        }

        public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (((QuerySyntaxBase) this.m_UsedSyntaxProvider).LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database))
                return;
            base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
        }

        internal override void ResetCachedDefaultDatabaseName()
        {
            if (this.m_CachedSqlQualifiedName != null)
            {
                this.m_CachedSqlQualifiedName.Dispose();
            }
            this.m_CachedSqlQualifiedName = (SQLQualifiedName)null;
        }

        public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
        {
            if (this.m_CachedSqlQualifiedName == null)
            {
                this.m_CachedSqlQualifiedName = ((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetDefaultDatabaseName(sqlContext);
                if (this.m_CachedSqlQualifiedName == null)
                    this.m_CachedSqlQualifiedName = base.GetDefaultDatabaseName(sqlContext);
            }
            return this.m_CachedSqlQualifiedName;
        }

        public override void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
        {
            if (((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetDefaultSchemaNames(sqlContext, defaultSchemaNames))
                return;
            base.GetDefaultSchemaNames(sqlContext, defaultSchemaNames);
        }

        public override void GetUnionOperatorList(IList sl)
        {
            base.GetUnionOperatorList(sl);
            sl.Add((object) StringResolver.Decode("", 0xF628));
            sl.Add((object) StringResolver.Decode("", 0xE7B6));
        }

        public override Type GetEditPropsFormClass(object forObj)
        {
            Link link = forObj as Link;
            if (link != null)
                return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();
            return base.GetEditPropsFormClass(forObj);
        }

        private object GetSyntaxByServer(BaseSQLContext sqlContext)
        {
            if (sqlContext.MetadataProvider == null || !sqlContext.MetadataProvider.CanExecSQL)
                return this.m_DefaultSyntaxProvider;

            QuerySyntaxBase syntax = (QuerySyntaxBase) this.m_DefaultSyntaxProvider;
            if (syntax.GetConnectedServerSupport(sqlContext.MetadataProvider) == UniversalSyntaxServerType.ANSI)
                return syntax;

            syntax = (QuerySyntaxBase) this.m_UsedSyntaxProvider;
            if ((object) syntax != this.m_DefaultSyntaxProvider && syntax.GetConnectedServerSupport(sqlContext.MetadataProvider) == UniversalSyntaxServerType.ANSI)
                return syntax;

            int index = 0;
            while (index < this.m_SyntaxProviders.Count)
            {
                syntax = (QuerySyntaxBase) this.m_SyntaxProviders[index];
                if ((object) syntax != this.m_DefaultSyntaxProvider && (object) syntax != this.m_UsedSyntaxProvider && syntax.GetConnectedServerSupport(sqlContext.MetadataProvider) == UniversalSyntaxServerType.ANSI)
                    return syntax;
                ++index;
            }
            return this.m_PreferredSyntaxProvider;
        }

        private UniversalSyntaxServerType GetSyntaxType()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetServerType();
        }

        public UniversalSyntaxServerType DetectServer(BaseSQLContext sqlContext)
        {
            return ((QuerySyntaxBase) this.GetSyntaxByServer(sqlContext)).GetServerType();
        }

        public void RedetectServer(BaseSQLContext sqlContext)
        {
            this.m_UsedSyntaxProvider = this.GetSyntaxByServer(sqlContext);
        }

        private UniversalSyntaxServerType GetPreferredServer()
        {
            return ((QuerySyntaxBase) this.m_DefaultSyntaxProvider).GetServerType();
        }

        private void SetPreferredServer(UniversalSyntaxServerType value)
        {
            if (value != this.PreferredServer)
            {
                this.m_DefaultSyntaxProvider = this.GetSyntaxByType(value);
            }
        }

        private UniversalSyntaxServerType GetUsedServer()
        {
            return ((QuerySyntaxBase) this.m_UsedSyntaxProvider).GetServerType();
        }

        private QuerySyntaxBase GetSyntaxByType(UniversalSyntaxServerType destServer)
        {
            QuerySyntaxBase syntax = (QuerySyntaxBase) this.m_PreferredSyntaxProvider;
            if (syntax.GetServerType() == destServer)
                return syntax;
            int index = 0;
            while (index < this.m_SyntaxProviders.Count)
            {
                syntax = (QuerySyntaxBase) this.m_SyntaxProviders[index];
                if (syntax.GetServerType() == destServer)
                    return syntax;
                ++index;
            }
            throw new QueryBuilderException(StringResolver.Decode("", 0xEA36));
        }

        public override bool IsFixedSizeType(string type)
        {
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
}
