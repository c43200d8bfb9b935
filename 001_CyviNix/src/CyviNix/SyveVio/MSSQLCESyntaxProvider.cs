namespace CyviNix.SyveVio
{
    /// <summary>
    /// Specifies a Microsoft SQL Mobile CE SQL syntax provider.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(MSSQLCESyntaxProvider), "Syntax.MSSQLCESyntaxProvider.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class MSSQLCESyntaxProvider : MSSQLSyntaxProvider
    {
        #region Constructors
        /// <include file='QueryBuilderHelp.xml' path='SyntaxProviderComponent/Constructor[not(@params)]/*'/>
        public MSSQLCESyntaxProvider()
        {
        }

        /// <include file='QueryBuilderHelp.xml' path='SyntaxProviderComponent/Constructor[@paramname="container"]/*'/>
        public MSSQLCESyntaxProvider(System.ComponentModel.IContainer container)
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
            return "Microsoft SQL Mobile CE SQL 3.0 Syntax";
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports databases.</para>
        /// </summary>
        public override bool IsSupportDatabases()
        {
            return false;
        }

        /// <summary>
        /// <para>Returns a value indicating whether the syntax supports schemas.</para>
        /// </summary>
        public override bool IsSupportSchemas()
        {
            return false;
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
        /// <para>Returns a value indicating whether the syntax provider supports limiting the row count, see <see cref="BaseSyntaxProvider.GetQueryLimits"/>.</para>
        /// </summary>
        public override bool IsSupportLimitCount()
        {
            return true;
        }

        /// <summary>
        /// <para>Returns a <see cref="SyntaxSupportsConectedServer"/> member, indicating whether current connected server is of the type to which this syntax provider is intended.</para>
        /// </summary>
        /// <param name="metadataProvider">Current <see cref="BaseMetadataProvider"/> implementation.</param>
        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            SyntaxSupportsConectedServer res1 = LoadMetadataHelpers.IsConnectedServerIsMSSQLCE(metadataProvider);
            if (res1 != SyntaxSupportsConectedServer.Unknown)
                return res1;

            return base.IsSupportConectedServer(metadataProvider);
        }

        /// <summary>
        /// <para>Separates the limit offset and limit count values from a <see cref="BaseQuery">query</see></para>
        /// </summary>
        /// <param name="query">Physical <see cref="SQLSubSelectStatement">query</see> to get the values from.</param>
        /// <param name="limitOffset">Result value for the limit offset. Equals to <b>empty string</b> if the limit offset value is undefined.</param>
        /// <param name="limitCount">Result value for the limit count. Equals to <b>empty string</b> if the limit count value is undefined.</param>
        public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
        {
            limitOffset = "";
            limitCount = "";

            if (query == null)
                return false;

            if (query.Count != 1 || !(query[0] is SQLSubQuerySelectExpression))
                return false;

            SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)query[0];

            MSSQLSubQuerySelectExpressionExtender ext = (MSSQLSubQuerySelectExpressionExtender)expr.Extender;

            SQLSubQueryTopPart top = ext.Top;
            if (top == null)
                return false;

            if (!(top is SQLSubQueryTopRows))
                return true;

            SQLSubQueryTopRows limitCounter = (SQLSubQueryTopRows)top;

            if (limitCounter.Count != null)
                limitCount = limitCounter.Count.SimpleSQL(query.SQLContext.SQLBuilderExpressionForServer);

            return true;
        }

        /// <summary>
        /// <para>Transforms specific for the current syntax parts of the query, like <see cref="CyviNix.SyveVio.SQLSubQueryTopRows">Top</see> from the query specified by <see cref="CyviNix.SyveVio.SQLSubSelectStatement"/> parameter, into new values, appropriate for the current syntax provider.<br/>
        /// </para>
        /// </summary>
        /// <param name="query">A source <see cref="SQLSubSelectStatement">query</see> from which to take the query parts which values will be transformed, and that will be modified to contain the resulting transformed parts.</param>
        /// <param name="limitOffset">The old limit offset value.</param>
        /// <param name="limitCount">The old limit count value.</param>
        /// <returns>The query after the transformation.</returns>
        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
        {
            if (query != null)
                query = (SQLSubSelectStatement)query.Clone(query.SQLContext);
            else
                return null;

            query.RestoreColumnPrefixRecursive(true);

            BaseSQLContext sqlContext = query.SQLContext;
            // The query must be in subquery form
            if (query.Count > 1 || !(query[0] is SQLSubQuerySelectExpression))
                query = sqlContext.SyntaxProvider.WrapQuery(query);

            if (query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
            {
                SQLSubQuerySelectExpression subQuery = (SQLSubQuerySelectExpression)query[0];
                MSSQLSubQuerySelectExpressionExtender ext = (MSSQLSubQuerySelectExpressionExtender)subQuery.Extender;

                Helpers.Free<SQLSubQueryTopPart>(ref ext.Top);

                if (!string.IsNullOrEmpty(limitCount))
                {
                    // parse and setup Top element
                    SQLExpressionItem newLimitCountExpr = sqlContext.ParseExpression(limitCount);
                    if (newLimitCountExpr != null)
                    {
                        SQLSubQueryTopRows topRows = new SQLSubQueryTopRows(sqlContext);
                        topRows.Count = newLimitCountExpr;
                        ext.Top = topRows;
                    }
                }
            }

            System.Collections.ArrayList startColumns = new System.Collections.ArrayList();
            System.Collections.ArrayList stack = new System.Collections.ArrayList();
            try
            {
                query.PrepareAndFixupRecursive(stack, startColumns);
            }
            finally
            {
                startColumns.Clear();
                stack.Clear();
            }

            return query;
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
        public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (!LoadMetadataHelpers.LoadMetadataObjectsMSSQLCE(sqlContext, metadataContainer, metadataFilter, database))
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
            if (!LoadMetadataHelpers.LoadMetadataRelationsMSSQLCE(sqlContext, metadataContainer, metadataFilter, database))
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
            fetcher.NonNullableValue = null;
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
                return ControlFactory.GetQueryPropertiesMSSQLCEFormType();
            return base.GetEditPropsFormClass(forObj);
        }
        #endregion
    }
}
