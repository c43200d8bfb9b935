/*
 * Acts as a syntax provider whose dialect is chosen at run time: nearly every member forwards to
 * an inner provider, which is the one picked by autodetection or, until then, a SQL-92 provider
 * made in the constructor. Metadata and field loading methods that receive a BaseSQLContext run
 * detection first when none has succeeded, so the first such call fixes the dialect. All other
 * members delegate to whatever inner provider is current and never trigger detection, so before
 * that first call they give SQL-92 answers. DetectSyntaxProvider swaps in a new instance of the
 * detected type and then raises notifications.
 */
#pragma warning disable 1591

namespace CyviNix.SyveVio
{

	[System.Drawing.ToolboxBitmap(typeof(AutoSyntaxProvider), "Syntax.AutoSyntaxProvider.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
    public class AutoSyntaxProvider : BaseSyntaxProvider
    {
        /// <summary>
        /// The SQL-92 fallback is created once here and kept for the object's lifetime. The
        /// detected slot starts empty, so every delegating member uses the fallback until
        /// DetectSyntaxProvider succeeds.
        /// </summary>
        public AutoSyntaxProvider() : base()
		{
			fSQL92SyntaxProvider = new SQL92SyntaxProvider();
			fDetectedSyntaxProvider = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor so the fallback exists, then registers with the
		/// designer container so the container takes part in this component's disposal.
		/// </summary>
		public AutoSyntaxProvider(System.ComponentModel.IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// The clone takes the current effective inner provider by reference: the detected one, or
		/// the SQL-92 fallback if none was detected. Afterward both objects delegate to that same
		/// instance.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			AutoSyntaxProvider result = (AutoSyntaxProvider) base.Clone();
			result.fDetectedSyntaxProvider = DetectedSyntaxProvider;
			return result;
		}

		/// <summary>
		/// Not null after construction, because the getter falls back to the SQL-92 instance
		/// whenever nothing has been detected.
		/// </summary>
		public BaseSyntaxProvider DetectedSyntaxProvider
			{
			get
				{
				return getDetectedSyntaxProvider();
				}
			}

		/// <summary>
		/// Before any detection this returns fSQL92SyntaxProvider. After a successful
		/// DetectSyntaxProvider it returns the newly created instance, and it keeps doing so until
		/// detection runs again.
		/// </summary>
		private BaseSyntaxProvider getDetectedSyntaxProvider()
		{
			if (fDetectedSyntaxProvider != null)
				return fDetectedSyntaxProvider;
			else
				return fSQL92SyntaxProvider;
		}

	#region BaseSyntaxProvider Members

		/// <summary>
		/// fSQL92SyntaxProvider is the permanent fallback. fDetectedSyntaxProvider is null until
		/// detection succeeds, and it is also null while detection is in progress.
		/// </summary>
		SQL92SyntaxProvider fSQL92SyntaxProvider;
		BaseSyntaxProvider fDetectedSyntaxProvider;

		/// <summary>
		/// The Internal variants are called because C# does not allow a protected member to be
		/// called through a reference typed as BaseSyntaxProvider. The parser, scanner-parameter
		/// and parser-parameter hooks below work the same way.
		/// </summary>
		protected override System.Type GetScannerClass()
		{
			return DetectedSyntaxProvider.GetScannerClassInternal();
		}

		protected override System.Type GetParserClass()
		{
			return DetectedSyntaxProvider.GetParserClassInternal();
		}

		protected override void SetParserParams(BaseParser parser)
		{
			DetectedSyntaxProvider.SetParserParamsInternal(parser);
		}

		protected override void SetScannerParams(BaseScanner scanner)
		{
			DetectedSyntaxProvider.SetScannerParamsInternal(scanner);
		}

		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return DetectedSyntaxProvider.IdentCaseSens;
		}

		/// <summary>
		/// The value is set on the current inner provider only. DetectSyntaxProvider builds a new
		/// instance and copies nothing across, so a sensitivity set before detection is lost once
		/// detection happens.
		/// </summary>
		protected override void SetIdentCaseSens(IdentCaseSensitivity value)
		{
			DetectedSyntaxProvider.IdentCaseSens = value;
		}

		/// <summary>
		/// Quote strings come from the current inner provider. Before detection they are the SQL-92
		/// fallback's quotes.
		/// </summary>
		public override string GetQuoteBegin()
		{
			return DetectedSyntaxProvider.QuoteBegin;
		}

		public override string GetQuoteEnd()
		{
			return DetectedSyntaxProvider.QuoteEnd;
		}
		/// <summary>
		/// The list is passed straight to the inner provider, and this class adds no names of its
		/// own. The three aggregate and function name methods that follow behave the same way.
		/// </summary>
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
			/// <summary>
			/// Operator lists are handed to the inner provider unchanged, whichever dialect is
			/// current at call time.
			/// </summary>
			public override void GetComparisonOperators(System.Collections.IList sl)
				{
				DetectedSyntaxProvider.GetComparisonOperators(sl);
				}
			public override void GetUnionOperatorList(System.Collections.IList sl)
				{
				DetectedSyntaxProvider.GetUnionOperatorList(sl);
				}
			/// <summary>
			/// The integer result is returned exactly as the inner provider computes it, so its
			/// meaning follows that provider.
			/// </summary>
			public override int FindFieldInFieldList(SQLObjectColumn field, MetadataFieldList fieldList)
				{
				return DetectedSyntaxProvider.FindFieldInFieldList(field, fieldList);
				}

			public override int IsColumnOfDBObject(SQLObjectColumn column, SQLDatabaseObject dbObject)
				{
				return DetectedSyntaxProvider.IsColumnOfDBObject(column, dbObject);
				}
		/// <summary>
		/// Only forwards the change to the current inner provider. Detection is not reset, so a
		/// dialect detected for an earlier connection stays in use until DetectSyntaxProvider is
		/// called again.
		/// </summary>
		public override void ConnectionChanged(BaseMetadataProvider metadataProvider)
		{
			DetectedSyntaxProvider.ConnectionChanged(metadataProvider);
		}
		/// <summary>
		/// None of these capability flags trigger detection. If they are queried before the first
		/// context-taking call, they report what the SQL-92 fallback supports.
		/// </summary>
		public override bool IsSupportANSIJoins()
		{
			return DetectedSyntaxProvider.IsSupportANSIJoins();
		}
		public override bool IsForceBinaryANSIJoins()
		{
			return DetectedSyntaxProvider.IsForceBinaryANSIJoins();
		}
		public override bool IsSupportOracleJoins()
		{
			return DetectedSyntaxProvider.IsSupportOracleJoins();
		}
		public override bool IsSupportCrossJoin()
		{
			return DetectedSyntaxProvider.IsSupportCrossJoin();
		}
		public override bool IsUniversalExpressions()
		{
			return DetectedSyntaxProvider.IsUniversalExpressions();
		}
		public override bool IsSupportAllTableFieldsSelection()
		{
			return DetectedSyntaxProvider.IsSupportAllTableFieldsSelection();
		}
		public override bool IsSupportViews()
		{
			return DetectedSyntaxProvider.IsSupportViews();
		}
		public override bool IsSupportProcedures()
		{
			return DetectedSyntaxProvider.IsSupportProcedures();
		}
		public override bool IsSupportSynonyms()
			{
				return DetectedSyntaxProvider.IsSupportSynonyms();
			}

			public override bool IsSupportUnions()
		{
			return DetectedSyntaxProvider.IsSupportUnions();
		}
		public override bool IsSupportBracketsInUnions()
		{
			return DetectedSyntaxProvider.IsSupportBracketsInUnions();
		}
		public override bool IsSupportDerivedTables()
		{
			return DetectedSyntaxProvider.IsSupportDerivedTables();
		}
			public override bool IsSupportSubQueryUnions()
			{
				return DetectedSyntaxProvider.IsSupportSubQueryUnions();
			}

			public override bool IsSupportSubQueryBracketsInUnions()
			{
				return DetectedSyntaxProvider.IsSupportSubQueryBracketsInUnions();
			}

			public override bool IsSupportSubQueryDerivedTables()
			{
				return DetectedSyntaxProvider.IsSupportSubQueryDerivedTables();
		}

		public override bool IsSupportDatabases()
		{
			return DetectedSyntaxProvider.IsSupportDatabases();
		}
		public override bool IsSupportSchemas()
		{
			return DetectedSyntaxProvider.IsSupportSchemas();
		}
		public override bool IsSupportLimitCount()
		{
			return DetectedSyntaxProvider.IsSupportLimitCount();
		}
		public override bool IsSupportLimitOffset()
		{
			return DetectedSyntaxProvider.IsSupportLimitOffset();
		}
		public override bool IsAsKeywordInExpressionAliasMandatory()
		{
			return DetectedSyntaxProvider.IsAsKeywordInExpressionAliasMandatory();
		}
		public override bool IsAsKeywordInObjectAliasMandatory()
		{
			return DetectedSyntaxProvider.IsAsKeywordInObjectAliasMandatory();
		}
		public override bool IsOuterKeywordInLinksMandatory()
		{
			return DetectedSyntaxProvider.IsOuterKeywordInLinksMandatory();
		}
		public override bool IsSupportNullOrdering()
		{
			return DetectedSyntaxProvider.IsSupportNullOrdering();
		}
		/// <summary>
		/// Returns the inner provider's upper-case function name as is.
		/// </summary>
		public override string GetUpperCaseFunctionName()
		{
			return DetectedSyntaxProvider.GetUpperCaseFunctionName();
		}
		/// <summary>
		/// The form type for editing properties depends on the current dialect, so the same object
		/// can get a different form after detection.
		/// </summary>
		public override System.Type GetEditPropsFormClass(object forObj)
		{
			return DetectedSyntaxProvider.GetEditPropsFormClass(forObj);
		}

		/// <summary>
		/// Takes a metadata provider but does not autodetect. It asks the current inner provider as
		/// it is.
		/// </summary>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			return DetectedSyntaxProvider.IsSupportConectedServer(metadataProvider);
		}
	#endregion

		/// <summary>
		/// Returns true only after DetectSyntaxProvider has completed; the SQL-92 fallback alone
		/// does not count as detected.
		/// </summary>
		public bool IsSyntaxProviderDetected()
		{
			return (fDetectedSyntaxProvider != null);
		}

		/// <summary>
		/// Throws if sqlContext is null, because its MetadataProvider is read with no check.
		/// </summary>
		public void DetectSyntaxProvider(BaseSQLContext sqlContext)
		{
			// The detected slot is cleared first. If autodetection or construction throws, the
			// object falls back to SQL-92, still reports itself undetected, and retries on the
			// next context-taking call.
			fDetectedSyntaxProvider = null;
			// A null result means the dialect was not recognized.
			System.Type detectedType = Helpers.AutodetectSyntaxProvider(sqlContext.MetadataProvider);
			if (detectedType == null)
				detectedType = typeof(SQL92SyntaxProvider);

			// Activator.CreateInstance needs a public parameterless constructor on the detected
			// type. When the SQL-92 default is used, this is a new instance separate from the
			// constructor's fallback. Since detectedType is never null here, the object always
			// counts as detected after this line.
			fDetectedSyntaxProvider = (BaseSyntaxProvider) System.Activator.CreateInstance(detectedType);
			// Notifications are sent only after the new provider is stored, so listeners that read
			// back through this object see the new dialect.
			SendNotifications();
		}

		/// <summary>
		/// These query-text builders do not detect, because they receive no context. Their SQL
		/// follows whichever dialect is current.
		/// </summary>
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			return DetectedSyntaxProvider.GetQueryToLoadFieldsForObject(fieldName, objectExpression);
		}
		public override string GetQueryToLoadFieldsForTable(string fieldName, string tableName)
		{
			return DetectedSyntaxProvider.GetQueryToLoadFieldsForTable(fieldName, tableName);
		}
		public override string GetQueryToLoadFieldsForView(string fieldName, string viewName)
		{
			return DetectedSyntaxProvider.GetQueryToLoadFieldsForView(fieldName, viewName);
		}
		public override string GetQueryToLoadFieldsForProcedure(string fieldName, string procedureExpression, string parameters)
		{
			return DetectedSyntaxProvider.GetQueryToLoadFieldsForProcedure(fieldName, procedureExpression, parameters);
		}
		public override string GetQueryToLoadFieldsForSynonym(string fieldName, string synonymName)
		{
			return DetectedSyntaxProvider.GetQueryToLoadFieldsForSynonym(fieldName, synonymName);
		}

		/// <summary>
		/// Lazy detection is used here and in every later method that takes a BaseSQLContext:
		/// detect once if needed, then delegate. The first such call on a connection decides the
		/// dialect for all later calls.
		/// </summary>
		public override void GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.GetDatabaseList(sqlContext, databaseList);
		}

		public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
		}

		public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
		}
		/// <summary>
		/// Forwards the reset without detecting. The null check never fails, since the getter
		/// always supplies at least the SQL-92 fallback.
		/// </summary>
		internal override void ResetCachedDefaultDatabaseName()
		{
			if (DetectedSyntaxProvider != null)
  				DetectedSyntaxProvider.ResetCachedDefaultDatabaseName();
		}
		/// <summary>
		/// Detects first, so the default database name always comes from the detected dialect,
		/// never from the SQL-92 fallback.
		/// </summary>
		public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			return DetectedSyntaxProvider.GetDefaultDatabaseName(sqlContext);
		}
		/// <summary>
		/// The collection is passed on after detection. Its contents depend on the detected
		/// provider.
		/// </summary>
		public override void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.GetDefaultSchemaNames(sqlContext, defaultSchemaNames);
		}
		public override AstTokenIdentifier GetEmptySchemaName(BaseSQLContext sqlContext)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			return DetectedSyntaxProvider.GetEmptySchemaName(sqlContext);
		}

		/// <summary>
		/// Wrapping a stored procedure call does not detect, so the wrapper syntax matches whatever
		/// dialect is current.
		/// </summary>
		public override string CreateWrapperForStoredProc(string storedProcCallExpression)
		{
			return DetectedSyntaxProvider.CreateWrapperForStoredProc(storedProcCallExpression);
		}
		/// <summary>
		/// Type-size questions go to the current provider. The same type name can give a different
		/// answer before and after detection.
		/// </summary>
		public override bool IsFixedSizeType(string type)
		{
			return DetectedSyntaxProvider.IsFixedSizeType(type);
		}

		public override void LoadMetadataForTable(BaseSQLContext sqlContext, MetadataTable metadataTable)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadMetadataForTable(sqlContext, metadataTable);
		}

		public override void LoadMetadataForView(BaseSQLContext sqlContext, MetadataView metadataView)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadMetadataForView(sqlContext, metadataView);
		}

		public override void LoadMetadataForProcedure(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadMetadataForProcedure(sqlContext, metadataProcedure);
		}

			public override void LoadMetadataForSynonym(BaseSQLContext sqlContext, MetadataSynonym metadataSynonym)
			{
				if (!IsSyntaxProviderDetected())
					DetectSyntaxProvider(sqlContext);
				DetectedSyntaxProvider.LoadMetadataForSynonym(sqlContext, metadataSynonym);
			}

			/// <summary>
			/// The query text is passed unchanged to the detected provider, which loads the field
			/// list.
			/// </summary>
			public override void LoadFieldsForQuery(BaseSQLContext sqlContext, string query, MetadataFieldList fieldList)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadFieldsForQuery(sqlContext, query, fieldList);
		}

		public override void LoadFieldsForObjectFromServer(BaseSQLContext sqlContext, MetadataObject metadataObject)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadFieldsForObjectFromServer(sqlContext, metadataObject);
		}

		public override void LoadFieldsForTableFromServer(BaseSQLContext sqlContext, MetadataTable metadataTable)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadFieldsForTableFromServer(sqlContext, metadataTable);
		}

		public override void LoadFieldsForViewFromServer(BaseSQLContext sqlContext, MetadataView metadataView)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadFieldsForViewFromServer(sqlContext, metadataView);
		}

		public override void LoadParamsForProcedureFromServer(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadParamsForProcedureFromServer(sqlContext, metadataProcedure);
		}
		public override void LoadFieldsForProcedureFromServer(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			if (!IsSyntaxProviderDetected())
				DetectSyntaxProvider(sqlContext);
			DetectedSyntaxProvider.LoadFieldsForProcedureFromServer(sqlContext, metadataProcedure);
		}
		public override void LoadFieldsForSynonymFromServer(BaseSQLContext sqlContext, MetadataSynonym metadataSynonym)
			{
				if (!IsSyntaxProviderDetected())
					DetectSyntaxProvider(sqlContext);
				DetectedSyntaxProvider.LoadFieldsForSynonymFromServer(sqlContext, metadataSynonym);
			}

			#region BaseSyntaxProvider Members

			/// <summary>
			/// Extender lookup for a node class goes through the current inner provider, so
			/// extenders can change once detection replaces it.
			/// </summary>
			public override System.Type FindExtenderClass(System.Type nodeClass, bool fromParent)
		{
			return DetectedSyntaxProvider.FindExtenderClass(nodeClass, fromParent);
		}

		#endregion

		public override bool IsSupportCTE()
		{
			return DetectedSyntaxProvider.IsSupportCTE();
		}

		public override bool IsSupportRecursiveCTE()
		{
			return DetectedSyntaxProvider.IsSupportRecursiveCTE();
		}

		public override bool IsSupportSubQueryCTE()
		{
			return DetectedSyntaxProvider.IsSupportSubQueryCTE();
		}

		public override bool IsSupportEmptyBracketsInStoredProcs()
		{
			return DetectedSyntaxProvider.IsSupportEmptyBracketsInStoredProcs();
		}

		public override bool IsVariablePrecisionType(string typeName)
		{
			return DetectedSyntaxProvider.IsVariablePrecisionType(typeName);
		}

		public override bool IsInnerKeywordInLinksMandatory()
		{
			return DetectedSyntaxProvider.IsInnerKeywordInLinksMandatory();
		}

		public override bool IsSupportTransactSQLJoins()
		{
			return DetectedSyntaxProvider.IsSupportTransactSQLJoins();
		}

		/// <summary>
		/// Both out values are assigned by the inner provider's call, and its boolean result is
		/// returned as is.
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			return DetectedSyntaxProvider.GetQueryLimits(query, out limitOffset, out limitCount);
		}

		/// <summary>
		/// The returned statement is whatever the inner provider produces, which may be a different
		/// object from query.
		/// </summary>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			return DetectedSyntaxProvider.TransformQueryLimits(query, limitOffset, limitCount);
		}

		/// <summary>
		/// Server version detection runs inside whichever inner provider is current. It does not
		/// trigger dialect autodetection.
		/// </summary>
		public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			DetectedSyntaxProvider.DoDetectServerVersion(metadataProvider);
		}

		/// <summary>
		/// Begin and End are forwarded separately. If detection runs between the two calls, the
		/// halves go to different provider instances.
		/// </summary>
		public override void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			DetectedSyntaxProvider.BeginBuildWrapperForStoredProc(builder, format);
		}

		public override void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			DetectedSyntaxProvider.EndBuildWrapperForStoredProc(builder, format);
		}
	}
}
