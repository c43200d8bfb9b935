using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
	#region DB2SyntaxProvider
	[ToolboxBitmap(typeof(DB2SyntaxProvider), "Syntax.DB2SyntaxProvider.bmp")]
	[ToolboxItem(true)]
	public class DB2SyntaxProvider: BaseSyntaxProvider
	{
		#region Properties
		DB2NamingConventions fDB2NamingConventions = DB2NamingConventions.SQL;
		bool fObeySchemaListFromDriver = false;

		[DefaultValue(true)]
		public bool ObeySchemaListFromDriver
		{
			get { return fObeySchemaListFromDriver; }
			set { fObeySchemaListFromDriver = value; }
		}

		[DefaultValue(DB2NamingConventions.SQL)]
		public DB2NamingConventions NamingConvention
		{
			get { return fDB2NamingConventions; }
			set 
			{ 
				if (fDB2NamingConventions != value)
				{ 
					fDB2NamingConventions = value;
					SendNotifications();
				}
			}
		}
		#endregion
		
		public DB2SyntaxProvider() : base()
		{
			fObeySchemaListFromDriver = true;
			RegisterExtender(typeof(SQLSelectStatement), typeof(DB2SQLSelectStatementExtender));
			RegisterExtender(typeof(SQLFromObject), typeof(DB2SQLFromObjectExtender));
			RegisterExtender(typeof(SQLFromQuery), typeof(DB2SQLFromQueryExtender));
			RegisterExtender(typeof(SQLFromFunction), typeof(DB2SQLFromFunctionExtender));
		}
		
		public DB2SyntaxProvider(System.ComponentModel.IContainer container): this()
		{
			container.Add(this);
		}

		protected override Type GetScannerClass()
		{
			return typeof(KeywordScanner2);
		}

		protected override Type GetParserClass()
		{
			return typeof(WayPointParser3);
		}


		public override string GetSyntaxProviderDescription()
		{
			return Resource.syntDB2Description;
		}

		public override void GetUnionOperatorList(IList sl)
		{
			base.GetUnionOperatorList(sl);
			sl.Add("EXCEPT");
			sl.Add("EXCEPT ALL");
			sl.Add("INTERSECT");
			sl.Add("INTERSECT ALL");
		}

		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("VAR", false);
		}

		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("STDDEV", false);
		}

		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();

			names.AddIdentifier("STDDEV_POP", false);
			names.AddIdentifier("COUNT", false);
			
			names.AddIdentifier("VAR", false);
			names.AddIdentifier("VARIANCE", false);
			names.AddIdentifier("VAR_SAMP", false);
			names.AddIdentifier("VAR_POP", false);
			
			names.AddIdentifier("SUMMARY", false);

			names.AddIdentifier("STDDEV_SAMP", false);
		}
		
		public override bool IsSupportNullOrdering()
		{
			return true;
		}

		public override bool IsSupportCTE()
		{
			return true;
		}

		public override bool IsSupportLimitCount()
		{
			return true;
		}

		public override bool IsFromClauseMandatory()
		{
			return true;
		}

		public override string GetObjectNameSeparator()
		{
			return NamingConvention == DB2NamingConventions.SQL ? "." : "/";
		}

		public override bool GetUseObjectNamesAsDefaultAliases()
		{
			return NamingConvention == DB2NamingConventions.System;
		}

		public override string GetSimpleEmptyFromSubquery()
		{
			return @"SELECT 1 FROM SYSIBM.SYSDUMMY1";
		}


		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			string actualFieldName = String.IsNullOrEmpty(fieldName) ? "*" : fieldName;
			return "SELECT " + actualFieldName + " FROM " + objectExpression + " WHERE (0 = 1)";
		}

		/// <summary>
		/// Gets type of the form that can be used for editing object
		/// </summary>
		public override Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link)
			{
				return ControlFactory.GetLinkPropertiesFormType();
			}
			if (forObj is DataSource)
			{
				return ControlFactory.GetDataSourcePropertiesFormType();
			}
			if (forObj is UnionSubQuery)
			{
				return ControlFactory.GetQueryPropertiesDB2FormType();
			}

			return base.GetEditPropsFormClass(forObj);
		}

		public override string CreateWrapperForStoredProc(string storedProcCallExpression)
		{
			return "SELECT * FROM TABLE(" + storedProcCallExpression + ")";
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsDB2(metadataProvider);
			if (result == SyntaxSupportsConectedServer.Unknown)
				result = base.IsSupportConectedServer(metadataProvider);
			return result;
		}

		public override bool IsFixedSizeType(string type)
		{
			if (
				string.Compare(type, "char", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "graphic", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "vargraphic", StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, "long varchar", StringComparison.OrdinalIgnoreCase) == 0
				)				 
				return false;

			return true;
		}

		public override bool  GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
 			limitOffset = "";
			limitCount = "";
			if (query != null &&
				query.Count == 1 &&
				query[0] is SQLSubQuerySelectExpression &&
				((SQLSubQuerySelectExpression)query[0]).FetchFirst != null &&
				((SQLSubQuerySelectExpression)query[0]).FetchFirst.Count != null)
			{
				limitCount = ((SQLSubQuerySelectExpression)query[0]).FetchFirst.Count.GetSQL(query.SQLContext.SQLBuilderExpressionForServer);
				return true;
			}
			return false;
		}

		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			if (query == null)
				throw new ArgumentNullException(Resource.eQueryIsNull);

			BaseSQLContext context = query.SQLContext;

			SQLSubSelectStatement queryCopy = (SQLSubSelectStatement)query.Clone(context);
			query = queryCopy;

			query.RestoreColumnPrefixRecursive(true);

			if (query.Count > 1 || !(query[0] is SQLSubQuerySelectExpression))
			{
				ExpandQueryColumns(query.FirstUnionSubQuery());
				query = WrapQuery(query);
			}

			SQLSubQuerySelectExpression se = (SQLSubQuerySelectExpression)query[0];

			Helpers.Free<SQLFetchFirstClause>(ref se.FetchFirst);
			if (String.IsNullOrEmpty(limitOffset))
			{
				if (!String.IsNullOrEmpty(limitCount))
				{
					se.FetchFirst = new SQLFetchFirstClause(context);
					se.FetchFirst.Count = context.ParseExpression(limitCount);
				}
			}
			else
			{
				SQLSelectItem si = context.ParseSelectItem(Resource.autogeneratedAlias);
				query.FirstUnionSubQuery().SelectItems.Add(si);
				query = WrapQuery(query);

				SQLSubQuerySelectExpression topSe = query.FirstUnionSubQuery();
				SQLExpressionAnd where = new SQLExpressionAnd(context);

				if (!String.IsNullOrEmpty(limitOffset))
				{
					SQLExpressionItem eItem = context.ParseLogicalExpression("(" + limitOffset + ")");
					where.Add(eItem);
				}

				if (!String.IsNullOrEmpty(limitCount))
				{
					string realTo = String.Format("(" + (!String.IsNullOrEmpty(limitOffset) ? "{0} + {1}" : "0 + {1}") + ")", limitOffset, limitCount);
					SQLExpressionItem toItem = context.ParseLogicalExpression(realTo);
					where.Add(toItem);
				}

				topSe.Where = where;

				query.RestoreColumnPrefixRecursive(true);
				query.PrepareAndFixupRecursive(true);

				ExpandQueryColumns(query.FirstUnionSubQuery());

				SQLSubQuerySelectExpression topSelectExp = query.FirstUnionSubQuery();

				if (topSelectExp.SelectItems.Count > 1)
					topSelectExp.SelectItems.Delete(topSelectExp.SelectItems.Count - 1);
			}

			query.RestoreColumnPrefixRecursive(true);
			query.PrepareAndFixupRecursive(true);

			return query;
		}		

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadDatabasesDB2(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			if (!ObeySchemaListFromDriver)
			{
				if (LoadMetadataHelpers.LoadSchemasDB2(schemas, loadingOptions, ServerProps))
					return true;

				return base.LoadSchemas(schemas, loadingOptions);
			}

			return base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			if (!ObeySchemaListFromDriver)
			{
				BaseSQLContext ctx = objects.SQLContext;

				if (ctx.IsTableExists("QSYS2" + GetObjectNameSeparator() + "SYSTABLES"))
				{
					if (LoadMetadataHelpers.LoadObjectsDB2usingQSYS2(objects, loadingOptions, ServerProps))
						return true;

					return base.LoadObjects(objects, loadingOptions);
				}

				if (LoadMetadataHelpers.LoadObjectsDB2(objects, loadingOptions, ServerProps))
					return true;

				return base.LoadObjects(objects, loadingOptions);
			}
			return base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			if (UseBatchMetadataLoading)
			{
				if (LoadMetadataHelpers.LoadFieldsDb2Cache(fields, loadingOptions, ServerProps))
					return true;
			}
			else
			{
				if (LoadMetadataHelpers.LoadFieldsDb2Query(fields, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			if (UseBatchMetadataLoading)
			{
				if (LoadMetadataHelpers.LoadForeignKeysDb2Cache(foreignKeys, loadingOptions, ServerProps))
					return true;
			}
			else
			{
				if (LoadMetadataHelpers.LoadForeignKeysDb2Query(foreignKeys, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadReferencingObjectNamesDb2(list, forObject, loadingOptions, ServerProps);
		}

		public override void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("TABLE");
			builder.WriteSymbol("(");
		}

		public override void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol(")");
		}
	}
	#endregion
}
