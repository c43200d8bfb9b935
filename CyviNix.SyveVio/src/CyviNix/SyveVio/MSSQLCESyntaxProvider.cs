using System;
using CyviNix.SyveVio.Properties;
using System.Collections;

namespace CyviNix.SyveVio
{
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(MSSQLCESyntaxProvider), "Syntax.MSSQLCESyntaxProvider.bmp")]
    public class MSSQLCESyntaxProvider : MSSQLSyntaxProvider
	{
        public MSSQLCESyntaxProvider()
		{
		}

        public MSSQLCESyntaxProvider(System.ComponentModel.IContainer container)
			: base(container)
		{
		}

        public override String GetSyntaxProviderDescription()
        {
            return Resources.mss_QBDriverMSCompact;
        }

        public override bool IsSupportDatabases()
        {
            return false;
        }

        public override bool IsSupportSchemas()
        {
            return false;
        }

        public override bool IsSupportProcedures()
        {
            return false;
        }

        public override bool IsSupportSynonyms()
        {
            return false;
        }

        public override bool IsSupportViews()
        {
            return false;
        }

        public override bool IsSupportServers()
        {
            return false;
        }

        public override bool IsSupportLimitCount()
        {
            return true;
        }

        public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
            DetectServerVersion = false;
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			SyntaxSupportsConectedServer isConnectedServerMSSQLCompact = LoadMetadataHelpers.IsConnectedServerIsMSSQLCompact(metadataProvider);
			if(isConnectedServerMSSQLCompact != SyntaxSupportsConectedServer.Unknown)
				return isConnectedServerMSSQLCompact;
			return base.IsSupportConectedServer(metadataProvider);
		}

		public override bool GetQueryLimits(SQLSubSelectStatement query, out String limitOffset, out String limitCount)
		{
			limitOffset = "";
            limitCount = "";
			if((query!=null) && (query.Count==1) && (query[0] is SQLSubQuerySelectExpression))
			{
				SQLSubQueryTopPart top = ((MSSQLSubQuerySelectExpressionExtender)((SQLSubQuerySelectExpression)query[0]).Extender).Top;
				if(top!=null)
				{
					if(top is SQLSubQueryTopRows)
					{
						SQLSubQueryTopRows topRows = (SQLSubQueryTopRows)top;
						if(topRows.Count!=null)
                            limitCount = topRows.Count.GetSQL(query.SQLContext.SQLBuilderExpressionForServer);
					}
                    return true;
                }
            }
			return false;
        }

        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, String limitOffset, String limitCount)
        {
            SQLSubSelectStatement resultQuery = null;
            // disable an offset support
            if (query != null)
            {
                resultQuery = query.Clone(query.SQLContext);
                resultQuery.RestoreColumnPrefixRecursive(true);

                BaseSQLContext SQLContext = resultQuery.SQLContext;
                if ((resultQuery.Count > 1) || (!(resultQuery[0] is SQLSubQuerySelectExpression)))
                    resultQuery = SQLContext.SyntaxProvider.WrapQuery(resultQuery);

                if ((resultQuery.Count == 1) && (resultQuery[0] is SQLSubQuerySelectExpression))
                {
                    MSSQLSubQuerySelectExpressionExtender selectExpression = (MSSQLSubQuerySelectExpressionExtender)((SQLSubQuerySelectExpression)resultQuery[0]).Extender;
                    
                    // free old top
                    Helpers.Free(ref selectExpression.Top);

                    if (!String.IsNullOrEmpty(limitCount))
                    {
                        SQLExpressionItem countExpression = SQLContext.ParseExpression(limitCount);
                        if (countExpression != null)
                        {
                            SQLSubQueryTopRows top = new SQLSubQueryTopRows(SQLContext);
                            top.Count = countExpression;
                            selectExpression.Top = top;
                        }
                    }
                }

                ArrayList visitedItems = new ArrayList();
                ArrayList realcedItems = new ArrayList();
                try
                {
                    resultQuery.PrepareAndFixupRecursive(realcedItems, visitedItems, true);
                }
                finally
                {
                    visitedItems.Clear();
                    realcedItems.Clear();
                }
            }

            return resultQuery;
        }

        public override String GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
        {
            string field = String.IsNullOrEmpty(fieldName) ? "*" : fieldName;
            return "SELECT " + field + " FROM " + objectExpression + " WHERE 1 = 0";
        }

        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadObjectsMsSqlCompact(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
        }
        
        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadForeignKeysMsSqlCompact(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadFieldsMsSqlCompact(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
        }

        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadReferencingObjectNamesMsSqlCompact(list, forObject, loadingOptions, ServerProps);
        }

        public override Type GetEditPropsFormClass(object forObj)
        {
            if ((forObj as Link) != null) return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource) return ControlFactory.GetDataSourcePropertiesFormType();
            if (forObj is UnionSubQuery) return ControlFactory.GetQueryPropertiesMSSQLCEFormType();
            return base.GetEditPropsFormClass(forObj);
        }
    }
}
