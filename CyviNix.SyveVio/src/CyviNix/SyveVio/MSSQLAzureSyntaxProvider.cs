using System;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
    [System.Drawing.ToolboxBitmap(typeof(MSSQLAzureSyntaxProvider), "Syntax.MSSQLAzureSyntaxProvider.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class MSSQLAzureSyntaxProvider : MSSQLSyntaxProvider
	{
        public MSSQLAzureSyntaxProvider()
		{
		}

        public MSSQLAzureSyntaxProvider(System.ComponentModel.IContainer container)
			: base(container)
		{
		}

        public override String GetSyntaxProviderDescription()
        {
            return Resources.mss_QBDriverAzure;
        }

		public override bool IsSupportServers()
		{
			return false;
		}

		public override bool IsSupportDatabases()
		{
			return true;
		}

		public override bool IsSupportSchemas()
		{
			return true;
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

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			SyntaxSupportsConectedServer isConnectedServerNativeMssql = LoadMetadataHelpers.IsConnectedServerIsMSSQLAzure(metadataProvider);
			if(isConnectedServerNativeMssql != SyntaxSupportsConectedServer.Unknown)
				return isConnectedServerNativeMssql;
			return base.IsSupportConectedServer(metadataProvider);
		}

		public override String GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			string field = String.IsNullOrEmpty(fieldName) ? "*" : fieldName;
			return "SELECT " + field + " FROM " + objectExpression + " WHERE 1 = 0";
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
            return LoadMetadataHelpers.LoadFieldsMSSQLAzure(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
		}

		public override bool  LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
            return LoadMetadataHelpers.LoadForeignKeysMSSQLAzure(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
            return LoadMetadataHelpers.LoadObjectsMSSQLAzure(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

        public override bool LoadDatabases(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            return LoadMetadataHelpers.LoadDatabasesMSSQLAzure(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
        }

        public override Type GetEditPropsFormClass(object forObj)
        {
            if ((forObj as Link) != null) return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource) return ControlFactory.GetDataSourcePropertiesFormType();
            if(forObj is UnionSubQuery) return ControlFactory.GetQueryPropertiesMSSQLAzureFormType();
            return base.GetEditPropsFormClass(forObj);
        }
    }
}
