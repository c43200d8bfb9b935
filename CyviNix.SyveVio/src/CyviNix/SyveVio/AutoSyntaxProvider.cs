using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The <see cref="AutoSyntaxProvider"/> class is used to automatically detect the 
    /// Syntax Provider to use when connecting to a data source.
    /// </summary>
    [ToolboxBitmap(typeof(AutoSyntaxProvider), "Syntax.AutoSyntaxProvider.bmp")]
    [ToolboxItem(true)]
    public class AutoSyntaxProvider : BaseSyntaxProvider
    {
	    GenericSyntaxProvider FGenericSyntaxProvider;
	    BaseSyntaxProvider FDetectedSyntaxProvider;

	    public BaseSyntaxProvider DetectedSyntaxProvider
	    { 
		    get 
		    { 
			    return GetActiveSyntaxProvider();
		    } 
	    }

	    public AutoSyntaxProvider() : base ()
	    {
		    FGenericSyntaxProvider = new GenericSyntaxProvider();
		    FDetectedSyntaxProvider = null;
	    }

	    protected override void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    Helpers.Free(ref FDetectedSyntaxProvider);
			    Helpers.Free(ref FGenericSyntaxProvider);
		    }
	    }

	    public AutoSyntaxProvider(System.ComponentModel.IContainer container) : this()
	    {
		    //
		    // Required for Windows.Forms Class Composition Designer support
		    //
		    container.Add(this);
	    }

	    public override BaseSyntaxProvider Clone()
	    {
		    AutoSyntaxProvider result = (AutoSyntaxProvider)base.Clone();
		    result.FDetectedSyntaxProvider = this.DetectedSyntaxProvider;
		    return result;
	    }

	    BaseSyntaxProvider GetActiveSyntaxProvider()
	    {
		    if (FDetectedSyntaxProvider != null)
			    return FDetectedSyntaxProvider;

		    return FGenericSyntaxProvider;
	    }
    //                                                            
    //   Scanner and Parser class methods                         
    //                                                            
	    protected override System.Type GetScannerClass()
	    {
		    return DetectedSyntaxProvider.GetScannerType();
	    }

	    protected override System.Type GetParserClass()
	    {
		    return DetectedSyntaxProvider.GetParserType();
	    }

	    protected override void SetParserParams(BaseParser parser)
	    {
		    DetectedSyntaxProvider.ApplyParserParams(parser);
	    }

	    protected override void SetScannerParams(BaseScanner scanner)
	    {
		    DetectedSyntaxProvider.ApplyScannerParams(scanner);
	    }

    //                                                            
    //   Basic syntax provider parameters                         
    //                                                            
	    protected override IdentCaseSensitivity GetIdentCaseSens()
	    {
		    return DetectedSyntaxProvider.IdentCaseSens;
	    }

	    protected override void SetIdentCaseSens(IdentCaseSensitivity value)
	    {
		    DetectedSyntaxProvider.IdentCaseSens = value;
	    }

	    public override string GetQuoteBegin()
	    {
		    return DetectedSyntaxProvider.QuoteBegin;
	    }

	    public override string GetQuoteEnd()
	    {
		    return DetectedSyntaxProvider.QuoteEnd;
	    }

	    public override void GetStarAggregateNames(SQLQualifiedNameList names)
	    {
		    DetectedSyntaxProvider.GetStarAggregateNames(names);
	    }

	    public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
	    {
		    DetectedSyntaxProvider.Get1ParamAggregateNames(names);
	    }

        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
	    {
		    DetectedSyntaxProvider.GetPrefixed1ParamAggregateNames(names);
	    }

        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            DetectedSyntaxProvider.GetBuiltinFunctionNames(names);
        }

        public override void GetComparisonOperators(IList<string> sl)
	    {
		    DetectedSyntaxProvider.GetComparisonOperators(sl);
	    }

        public override void GetUnionOperatorList(System.Collections.IList sl)
	    {
		    DetectedSyntaxProvider.GetUnionOperatorList(sl);
	    }

    //                                                            
    //   SQL generation, formatting etc.                          
    //                                                            
	    /// <summary>
	    /// This method is responsible for the search of field in metadata tree.
	    /// </summary>
	    /// <param name="field"> Field which represents a field you need to search. </param>
	    /// <param name="metadata">This parameter should contain MetadataList where you need to search.</param>
	    /// <returns>return value is an index in the corresponding list.</returns>
	    public override int FindFieldInMetadata( SQLObjectColumn field, MetadataList metadata)
	    {
		    return DetectedSyntaxProvider.FindFieldInMetadata(field, metadata);
	    }

	    public override int IsColumnOfDBObject( SQLObjectColumn column, SQLQualifiedName dbObject)
	    {
		    return DetectedSyntaxProvider.IsColumnOfDBObject(column, dbObject);
	    }

	    /// <summary>
	    /// Determines if the ANSI style join is supported by the provider.
	    /// </summary>
	    public override bool IsSupportANSIJoins()
	    {
		    return DetectedSyntaxProvider.IsSupportANSIJoins();
	    }

        /// <summary>
        /// Determines if the provider only supports Binary (Two tables) ANSI style joins
        /// </summary>
        public override bool IsForceBinaryANSIJoins()
	    {
		    return DetectedSyntaxProvider.IsForceBinaryANSIJoins();
	    }

	    /// <summary>
	    /// Determines if the Oracle style join is supported by the provider.
	    /// </summary>
        /// <remarks>
        /// The Oracle SQL join style has the following syntax.
        /// The join condition is specified in the WHERE clause using the 
        /// (+) symbol to specify the side of the join which is to be extended.
        /// <para>
        /// SELECT * FROM EMPLOYEES, CONTRACTORS WHERE EMPLOYEES.EMPID = CONTRACTORS.PARENT_EMPID(+)
        /// </para>
        /// </remarks>
        public override bool IsSupportOracleJoins()
	    {
		    return DetectedSyntaxProvider.IsSupportOracleJoins();
	    }

        /// <summary>
        /// Determines if the cross join operator is supported
        /// </summary>
        public override bool IsSupportCrossJoin()
	    {
		    return DetectedSyntaxProvider.IsSupportCrossJoin();
	    }

        /// <summary>
        /// Determines if Univeral Expressions are supported by server
        /// </summary>
        public override bool IsUniversalExpressions()
	    {
		    return DetectedSyntaxProvider.IsUniversalExpressions();
	    }

        /// <summary>
        /// Determines if "Select * from Table" syntax is supported by server
        /// </summary>
        public override bool IsSupportAllTableFieldsSelection()
	    {
		    return DetectedSyntaxProvider.IsSupportAllTableFieldsSelection();
	    }

        /// <summary>
        /// Determines if Views are supported by database
        /// </summary>
        public override bool IsSupportViews()
	    {
		    return DetectedSyntaxProvider.IsSupportViews();
	    }

        /// <summary>
        /// Determines if Procedures are supported by provider/server
        /// </summary>
        public override bool IsSupportProcedures()
	    {
		    return DetectedSyntaxProvider.IsSupportProcedures();
	    }

        /// <summary>
        /// Determines if Synonyms are supported by provider/server
        /// </summary>
        public override bool IsSupportSynonyms()
	    {
		    return DetectedSyntaxProvider.IsSupportSynonyms();
	    }

        /// <summary>
        /// Determines if UNIONS are supported by provider/server
        /// </summary>
        public override bool IsSupportUnions()
	    {
		    return DetectedSyntaxProvider.IsSupportUnions();
	    }

        /// <summary>
        /// Determines if statements in union queries may have brackets (starting from the second statement)
        /// </summary>
        public override bool IsSupportBracketsInUnions()
        {
            return DetectedSyntaxProvider.IsSupportBracketsInUnions();
        }

	    /// <summary>
	    /// Determines if Derived Tables are supported
	    /// </summary>
	    public override bool IsSupportDerivedTables()
	    {
		    return DetectedSyntaxProvider.IsSupportDerivedTables();
	    }

        /// <summary>
        /// Determines if UNIONS are supported in nested Subqueries by provider/server
        /// </summary>
        public override bool IsSupportSubQueryUnions()
	    {
		    return DetectedSyntaxProvider.IsSupportSubQueryUnions();
	    }

	    /// <summary>
	    /// Determines if statements in union queries in nested queries (subqueries) may have brackets (starting from the second statement)
	    /// </summary>
	    public override bool IsSupportSubQueryBracketsInUnions()
	    {
		    return DetectedSyntaxProvider.IsSupportSubQueryBracketsInUnions();
	    }

	    /// <summary>
	    /// Determines if derived tables are supported in nested queries (subqueries)
	    /// </summary>
	    public override bool IsSupportSubQueryDerivedTables()
        {
            return DetectedSyntaxProvider.IsSupportSubQueryDerivedTables();
        }

        /// <summary>
        /// Determines if Databases are supported by server
        /// </summary>
        public override bool IsSupportDatabases()
	    {
		    return DetectedSyntaxProvider.IsSupportDatabases();
	    }

        /// <summary>
        /// Determines if Schemas are supported by server
        /// </summary>
        public override bool IsSupportSchemas()
	    {
		    return DetectedSyntaxProvider.IsSupportSchemas();
	    }

	    /// <summary>
	    /// Determines if LIMIT clause is supported with the "LIMIT 1,2" syntax by db server
	    /// </summary>
	    public override bool IsSupportLimitCount()
	    {
		    return DetectedSyntaxProvider.IsSupportLimitCount();
	    }

	    /// <summary>
	    /// Determines if LIMIT clause is supported with the "LIMIT 1 OFFSET 2" syntax by db server
	    /// </summary>
	    public override bool IsSupportLimitOffset()
        {
            return DetectedSyntaxProvider.IsSupportLimitOffset();
        }

        /// <summary>
        /// Specifies whether AS keyword is mandatory when you specify an alias for an expression
        /// </summary>
        public override bool IsAsKeywordInExpressionAliasMandatory()
        {
            return DetectedSyntaxProvider.IsAsKeywordInExpressionAliasMandatory();
        }

        /// <summary>
        /// Specifies whether AS keyword is mandatory when you specify an alias for a object in Link between Objects
        /// <para>if True then Insert "FROM TABLE_1 AS ALIAS_1", False by default</para>
        /// </summary>
        public override bool IsAsKeywordInObjectAliasMandatory()
        {
            return DetectedSyntaxProvider.IsAsKeywordInObjectAliasMandatory();
        }

        /// <summary>
        /// Specifies whether OUTER keyword mandatory in the links
        /// </summary>
        public override bool IsOuterKeywordInLinksMandatory()
        {
            return DetectedSyntaxProvider.IsOuterKeywordInLinksMandatory();
        }

        /// <summary>
        /// Determines if ordering by null valued columns is supported by server
        /// </summary>
        public override bool IsSupportNullOrdering()
	    {
		    return DetectedSyntaxProvider.IsSupportNullOrdering();
	    }

	    public override string GetUpperCaseFunctionName()
	    {
		    return DetectedSyntaxProvider.GetUpperCaseFunctionName();
	    }

	    public override Type GetEditPropsFormClass(object forObj)
	    {
		    return DetectedSyntaxProvider.GetEditPropsFormClass(forObj);
	    }

        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            return DetectedSyntaxProvider.IsSupportConectedServer(metadataProvider);
        }

	    public bool IsSyntaxProviderDetected()
	    {
		    return FDetectedSyntaxProvider != null;
	    }

        /// <summary>
        /// Automatic detection of Syntax Provider type to use with the connected Data Source.
        /// </summary>
        /// <param name="sqlContext"></param>
	    public void DetectSyntaxProvider(BaseSQLContext sqlContext)
	    {
		    Type detectedProviderClass = null;

		    BaseMetadataProvider metadataProvider = sqlContext.MetadataProvider;

		    if (metadataProvider == null)
            {
                throw new QueryBuilderException(Helpers.Localizer.GetString("ErrorNoMetadataProvider", Constants.strNoMetadataProvider));
            }

		    Helpers.Free(ref FDetectedSyntaxProvider);
		
		    detectedProviderClass = Helpers.AutodetectSyntaxProvider(sqlContext.MetadataProvider);

		    if (detectedProviderClass != null)
		    {
			    FDetectedSyntaxProvider = (BaseSyntaxProvider)Activator.CreateInstance(detectedProviderClass);
            }
		    else
		    {
			    FDetectedSyntaxProvider = new GenericSyntaxProvider();
			    ((GenericSyntaxProvider)FDetectedSyntaxProvider).AutoDetectServer = false;
			    ((GenericSyntaxProvider)FDetectedSyntaxProvider).PreferredServer = GenericSyntaxServerType.Unknown;
            }

            SendNotifications();
        }

	    public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
	    {
		    return DetectedSyntaxProvider.GetQueryToLoadFieldsForObject(fieldName, objectExpression);
	    }

	    public override string GetQueryToLoadFieldsForProcedure(string fieldName, string procedureExpression, string parameters)
	    {
		    return DetectedSyntaxProvider.GetQueryToLoadFieldsForProcedure(fieldName, procedureExpression, parameters);
	    }

	    /// <summary>
	    /// Obtains the default schema name.
	    /// </summary>
	    /// <returns>Default schema name or empty string if no default schema name defined.</returns>
	    public override string GetEmptySchemaName()
	    {
		    return DetectedSyntaxProvider.GetEmptySchemaName();
	    }

	    /// <summary>
	    /// Generates a SELECT statement for a stored procedure or table-valued function.
	    /// </summary>
	    /// <param name="storedProcCallExpression">Procedure expression.</param>
	    /// <returns>SELECT statement that wraps code to work with the object in the query builder.</returns>
	    /// <example>
	    /// <para>For example, on MS SQL:</para>
	    /// <para>CreateWrapperForStoredProc("Test(1, 2)")</para>
	    /// <para>returns:</para>
	    /// <para>SELECT * FROM Test(1, 2)</para>
	    /// </example>
	    public override string CreateWrapperForStoredProc(string storedProcCallExpression)
	    {
		    return DetectedSyntaxProvider.CreateWrapperForStoredProc(storedProcCallExpression);
	    }

	    public override bool IsFixedSizeType(string type)
	    {
		    return DetectedSyntaxProvider.IsFixedSizeType(type);
	    }

	    /// <summary>
	    /// Find the cloned UI extender class for specified class.
	    /// </summary>
	    public override Type FindExtenderClass(Type nodeClass, bool fromParent)
	    {
		    return DetectedSyntaxProvider.FindExtenderClass(nodeClass, fromParent);
	    }

	    /// <summary>
	    /// Determines if Common Table Expressions (CTE) statements are supported by server.
	    /// </summary>
	    public override bool IsSupportCTE()
	    {
		    return DetectedSyntaxProvider.IsSupportCTE();
	    }

	    /// <summary>
	    /// Determines if recursively defined Common Table Expressions (CTE) statements are supported by server.
	    /// </summary>
	    public override bool IsSupportRecursiveCTE()
	    {
		    return DetectedSyntaxProvider.IsSupportRecursiveCTE();
	    }

	    /// <summary>
	    /// Determines if nested queries (subqueries) fetching Common Table Expressions (CTE) statements from the containing query are supported by server.
	    /// </summary>
	    public override bool IsSupportSubQueryCTE()
	    {
		    return DetectedSyntaxProvider.IsSupportSubQueryCTE();
	    }

	    public override bool IsSupportEmptyBracketsInStoredProcs()
	    {
		    return DetectedSyntaxProvider.IsSupportEmptyBracketsInStoredProcs();
	    }

	    /// <summary>
	    /// Determines whether the specified type is a type with variable size/precision, for example, DECIMAL(2, 4) or VARCHAR(255)
	    /// </summary>
	    /// <param name="typeName"></param>
	    public override bool IsVariablePrecisionType(string typeName)
	    {
		    return DetectedSyntaxProvider.IsVariablePrecisionType(typeName);
	    }

	    /// <summary>
	    /// Determines whether the specified INNER JOIN keyword is necessary
	    /// </summary>
	    public override bool IsInnerKeywordInLinksMandatory()
	    {
		    return DetectedSyntaxProvider.IsInnerKeywordInLinksMandatory();
	    }

	    /// <summary>
	    /// Determines whether the specified Transact SQL joins are supported (SQL Server inner format with "*=" and "=*")
	    /// </summary>
	    public override bool IsSupportTransactSQLJoins()
	    {
		    return DetectedSyntaxProvider.IsSupportTransactSQLJoins();
	    }

	    /// <summary>
	    /// Extract expression for limiting the number of rows to return.
	    /// </summary>
	    /// <param name="limitOffset">OFFSET expression</param>
	    /// <param name="limitCount">LIMIT count expression</param>
	    /// <param name="query">Query to extract limit count and offset from.</param>
	    /// <returns>
	    /// Return value indicates if the row limiting clause is supported.
	    /// </returns>
	    public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
	    {
		    return DetectedSyntaxProvider.GetQueryLimits(query, out limitOffset, out limitCount);
	    }

	    /// <summary>
	    /// Substitute query limit clauses with specified values (TOP clause in MS SQL Server 2008,
	    /// LIMIT clause in MySQL, FIRST and SKIP clause in Interbase/Firebird/Yaffil and so on).
	    /// A clause value expression which is NULL or empty string is deleted from the given query.
	    /// </summary>
	    /// <param name="limitOffset">OFFSET expression</param>
	    /// <param name="limitCount">LIMIT count expression</param>
	    /// <param name="query">Query to update limit count and offset.</param>
	    /// <returns>
	    /// Transformed query
	    /// </returns>
	    public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
	    {
		    return DetectedSyntaxProvider.TransformQueryLimits(query, limitOffset, limitCount);
	    }

        public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
        {
            base.DoDetectServerVersion(metadataProvider);

            DetectedSyntaxProvider.DoDetectServerVersion(metadataProvider);
        }

        public override bool LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadServers(servers, loadingOptions) 
                || base.LoadServers(servers, loadingOptions);
        }

        public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadDatabases(databases, loadingOptions)
                || base.LoadDatabases(databases, loadingOptions);
        }

        public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadSchemas(schemas, loadingOptions)
                || base.LoadSchemas(schemas, loadingOptions);
        }

        public override bool LoadPackages(MetadataList packages, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadPackages(packages, loadingOptions)
                || base.LoadPackages(packages, loadingOptions);
        }

        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadObjects(objects, loadingOptions)
                || base.LoadObjects(objects, loadingOptions);
        }

        public override bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadParams(@params, loadingOptions)
                || base.LoadParams(@params, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadFields(fields, loadingOptions)
                || base.LoadFields(fields, loadingOptions);
        }

        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            return DetectedSyntaxProvider.LoadForeignKeys(foreignKeys, loadingOptions)
                || base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

	    public override void LoadFieldsForQuery(string query, MetadataList fieldList)
	    {
		    if (!IsSyntaxProviderDetected())
			    DetectSyntaxProvider(fieldList.SQLContext);

		    DetectedSyntaxProvider.LoadFieldsForQuery(query, fieldList);
	    }

	    /// <summary>
	    /// Called before we build query to fetch metadata from a stored procedure or table-valued function.
	    /// Gives source code provider a chance to rename fields in the query to a build-time generated unique names to avoid name clashing.
	    /// </summary>
	    public override void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
		    DetectedSyntaxProvider.BeginBuildWrapperForStoredProc(builder, format);
	    }

	    /// <summary>
	    /// Called after query to fetch metadata from a stored procedure or table-valued function is built.
	    /// Gives source code provider a chance to restore renamed fields in the query to original values.
	    /// </summary>
	    public override void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
		    DetectedSyntaxProvider.EndBuildWrapperForStoredProc(builder, format);
	    }

	    #region Helper Properties

	    public override string GetSyntaxProviderDescription()
	    {
		    return Constants.strAutoDetectedSyntaxProviderDescription;
	    }

	    public override void InitializeMetadataLoading(BaseSQLContext sqlContext)
	    {
		    if (!IsSyntaxProviderDetected())
		    {
			    BaseMetadataProvider metadataProvider = sqlContext.MetadataProvider;

			    if (metadataProvider != null && !sqlContext.MetadataContainer.OfflineMode)
			    {
				    DetectSyntaxProvider(sqlContext);

				    DetectedSyntaxProvider.InitializeMetadataLoading(sqlContext);
			    }
		    } 

            base.InitializeMetadataLoading(sqlContext);
	    }


	    public override string QuoteDateLiteral(string date)
	    {
            return DetectedSyntaxProvider.QuoteDateLiteral(date);
        }
	    #endregion Helper Properties

    }
}
