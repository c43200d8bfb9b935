namespace CyviNix.SyveVio
{
    /// <summary>
    /// Specifies a Microsoft SQL Azure SQL syntax provider.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(MSSQLAzureSyntaxProvider), "Syntax.MSSQLAzureSyntaxProvider.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class MSSQLAzureSyntaxProvider : MSSQLSyntaxProvider
    {
        #region Constructors
        /// <include file='QueryBuilderHelp.xml' path='SyntaxProviderComponent/Constructor[not(@params)]/*'/>
        public MSSQLAzureSyntaxProvider()
        {
        }

        /// <include file='QueryBuilderHelp.xml' path='SyntaxProviderComponent/Constructor[@paramname="container"]/*'/>
        public MSSQLAzureSyntaxProvider(System.ComponentModel.IContainer container)
            : base(container)
        {
        }
        #endregion

        #region ISyntaxProvider Members

        /// <summary>
        /// <para>Returns a description of the SQL syntax this provider represents.</para>
        /// </summary>
        public override string GetSyntaxProviderDescription()
        {
            return "Microsoft SQL Azure SQL 10.0 SQL Syntax";
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports databases.</para>
        /// </summary>
        public override bool IsSupportDatabases()
        {
            return true;
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports schemas.</para>
        /// </summary>
        public override bool IsSupportSchemas()
        {
            return true;
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports procedures.</para>
        /// </summary>
        public override bool IsSupportProcedures()
        {
            return false;
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports synonyms.</para>
        /// </summary>
        public override bool IsSupportSynonyms()
        {
            return false;
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports views.</para>
        /// </summary>
        public override bool IsSupportViews()
        {
            return false;
        }

        /// <summary>
        /// <para>Returns a <see cref="SyntaxSupportsConectedServer"/> member, indicating whether current connected server is of the type to which this syntax provider is intended.</para>
        /// </summary>
        /// <param name="metadataProvider">Current <see cref="BaseMetadataProvider"/> implementation.</param>
        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            SyntaxSupportsConectedServer res1 = LoadMetadataHelpers.IsConnectedServerIsMSSQLAzure(metadataProvider);
            if (res1 != SyntaxSupportsConectedServer.Unknown)
                return res1;

            return base.IsSupportConectedServer(metadataProvider);
        }

        /// <summary>
        /// <para>Returns an SQL query to load fields of the object from the server.</para>
        /// </summary>
        /// <param name="fieldName">Represents a field name the returned query must contain (used internally).</param>
        /// <param name="objectExpression">Represents a table or a view name the returned query must contain (used internally).</param>
        /// <returns>An SQL query to load fields of the object from the server.</returns>
        public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
        {
            return "SELECT " + (string.IsNullOrEmpty(fieldName) ? "*" : fieldName) + " FROM " + objectExpression + ResourceStrings.Decode("", 58024);
        }

        /// <summary>
        /// <para>Loads the objects (tables, views, etc.) for the specified database from the server.</para>
        /// </summary>
        /// <param name="sqlContext">Current <see cref="BaseSQLContext"/> implementation.</param>
        /// <param name="metadataContainer">Current <see cref="MetadataContainer"/> implementation.</param>
        /// <param name="metadataFilter">Current <see cref="MetadataFilter"/>.</param>
        /// <param name="database">A <see cref="SQLQualifiedName"/> representing a name of the database to load objects for.</param>
        public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
            MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (!LoadMetadataHelpers.LoadMetadataObjectsMSSQLAzure(sqlContext, metadataContainer, metadataFilter, database))
                base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
        }

        /// <summary>
        /// <para>Loads the object relations for the specified database from the server.</para>
        /// </summary>
        /// <param name="sqlContext">Current <see cref="BaseSQLContext"/> implementation.</param>
        /// <param name="metadataContainer">Current <see cref="MetadataContainer"/> implementation.</param>
        /// <param name="metadataFilter">Current <see cref="MetadataFilter"/>.</param>
        /// <param name="database">A <see cref="SQLQualifiedName"/> representing a name of the database to load object relations for.</param>
        public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
             MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (!LoadMetadataHelpers.LoadMetadataRelationsMSSQLAzure(sqlContext, metadataContainer, metadataFilter, database))
                base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
        }

        /// <summary>
        /// <para>Fetches the fields for the object from the server, using a query against the system catalog.</para>
        /// </summary>
        /// <param name="sqlContext">Current <see cref="BaseSQLContext"/> implementation.</param>
        /// <param name="metadataObject">Current <see cref="MetadataObject"/> implementation.</param>
        public override void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
        {
            string objectExpression = metadataObject.Name.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes);
            MetadataFieldsFetcherFromQuery fetcher = new MetadataFieldsFetcherFromQuery(sqlContext);
            fetcher.Query = "SELECT * FROM sysobjects o, dbo.syscolumns c " +
                "LEFT JOIN dbo.syscomments com on c.cdefault=com.id " +
                "WHERE o.id=c.id and o.name=" + objectExpression + ResourceStrings.Decode("", 58751);
            fetcher.NameFieldName = "c.name";
            fetcher.ServerTypeFieldName = "TypeName(c.xtype)";
            fetcher.SizeFieldName = "c.length";
            fetcher.PrecisionFieldName = "ColumnProperty (c.id, c.name, 'Precision')";
            fetcher.DefaultValueFieldName = "com.text";
            fetcher.NullableFieldName = "c.isnullable=1";
            fetcher.NonNullableValue = System.DBNull.Value;
            fetcher.LoadFields(metadataObject.Fields);
        }

        /// <summary>
        /// <para>Returns the <see cref="System.Type"/> for editing properties of the specified object.</para>
        /// </summary>
        /// <param name="forObj">Object for which to get the <see cref="System.Type"/>.</param>
        public override System.Type GetEditPropsFormClass(object forObj)
        {
            if (forObj is Link)
                return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();
            if (forObj is UnionSubQuery)
                return ControlFactory.GetQueryPropertiesMSSQLAzureFormType();
            return base.GetEditPropsFormClass(forObj);
        }
        #endregion
    }
}
