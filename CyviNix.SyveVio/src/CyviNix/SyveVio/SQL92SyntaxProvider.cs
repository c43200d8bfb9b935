using System;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// ANSI SQL-92 syntax: ANSI joins, double-quoted identifiers, metadata read from INFORMATION_SCHEMA.
	/// </summary>
	[ToolboxItem(true)]
	public class SQL92SyntaxProvider : BaseSyntaxProvider
	{
		public SQL92SyntaxProvider()
			: base()
		{
		}

		public SQL92SyntaxProvider(IContainer container)
			: this()
		{
			// The component is added to the container only after this() has finished the
			// parameterless construction.
			container.Add(this);
		}

		protected override Type GetScannerClass()
		{
			return typeof(SqlScanner5);
		}

		protected override Type GetParserClass()
		{
			return typeof(SqlQueryParser2);
		}

		public override string GetSyntaxProviderDescription()
		{
			return "ANSI SQL-92";
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// The server-specific check decides first; only an Unknown answer falls back to the
			// base class check.
			var result = LoadMetadataHelpers.IsConnectedServerIsSQL92(metadataProvider);
			if (result == SyntaxSupportsConectedServer.Unknown)
				result = base.IsSupportConectedServer(metadataProvider);
			return result;
		}

		public override Type GetEditPropsFormClass(object forObj)
		{
			// Links and data sources get the SQL-92 property forms; every other object goes to the
			// base form lookup.
			if (forObj as Link != null)
				return ControlFactory.GetLinkPropertiesFormType();
			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();
			return base.GetEditPropsFormClass(forObj);
		}

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// The || short-circuits: the base loader runs only when the SQL-92 helper returns
			// false, so a true result skips it.
			return LoadMetadataHelpers.LoadDatabasesSQL92(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			// Same fallback rule as LoadDatabases: base loading only when the helper reports
			// false.
			return LoadMetadataHelpers.LoadSchemasSQL92(schemas, loadingOptions, ServerProps) || base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsSql92(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadFieldsSQL92(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadForeignKeysSQL92(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}
	}

	/// <summary>
	/// Netezza syntax: ANSI joins with LIMIT / OFFSET after the statement.
	/// </summary>
	[ToolboxItem(true)]
	public class NetezzaSyntaxProvider : SQL92SyntaxProvider
	{
		public NetezzaSyntaxProvider()
			: base()
		{
			// Both constructors register this extender, because the container constructor chains
			// to this one.
			RegisterExtender(typeof(SQLSubSelectStatement), typeof(NetezzaSubSelectStatementExtender));
		}

		public NetezzaSyntaxProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public override string GetSyntaxProviderDescription()
		{
			return "Netezza";
		}

		public override bool IsSupportLimitCount()
		{
			return true;
		}

		public override bool IsSupportLimitOffset()
		{
			return true;
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// Netezza detection is asked first; an Unknown answer falls back to the SQL-92 check,
			// and then to its own base.
			var result = LoadMetadataHelpers.IsConnectedServerIsNetezza(metadataProvider);
			if (result == SyntaxSupportsConectedServer.Unknown)
				result = base.IsSupportConectedServer(metadataProvider);
			return result;
		}

		public override Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is UnionSubQuery)
				return ControlFactory.GetQueryPropertiesNetezzaFormType();
			return base.GetEditPropsFormClass(forObj);
		}

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// Unlike the SQL-92 loaders, there is no base fallback here; a false result is
			// returned as it is.
			return LoadMetadataHelpers.LoadDatabasesNetezza(databases, loadingOptions, ServerProps);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadSchemasNetezza(schemas, loadingOptions, ServerProps);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsNetezza(objects, loadingOptions, ServerProps);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadFieldsNetezza(fields, loadingOptions, ServerProps);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadForeignKeysNetezza(foreignKeys, loadingOptions, ServerProps);
		}

		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadReferencingObjectNamesNetezza(list, forObject, loadingOptions, ServerProps);
		}
	}

	/// <summary>
	/// VistaDB syntax: the Transact-SQL dialect without databases, schemas and servers.
	/// </summary>
	[ToolboxItem(true)]
	public class VistaDBSyntaxProvider : MSSQLSyntaxProvider
	{
		public VistaDBSyntaxProvider()
			: base()
		{
		}

		public VistaDBSyntaxProvider(IContainer container)
			: base(container)
		{
		}

		public override string GetSyntaxProviderDescription()
		{
			return "VistaDB";
		}

		public override bool IsSupportDatabases()
		{
			return false;
		}

		public override bool IsSupportSchemas()
		{
			return false;
		}

		public override bool IsSupportServers()
		{
			return false;
		}

		public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			// Detection is turned off instead of querying the server, so no server version is read
			// for VistaDB.
			DetectServerVersion = false;
		}

		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// No base fallback: whatever the helper returns, Unknown included, is the final
			// answer.
			return LoadMetadataHelpers.IsConnectedServerIsVistaDB(metadataProvider);
		}

		public override Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is UnionSubQuery)
				return ControlFactory.GetQueryPropertiesVistaDBFormType();
			return base.GetEditPropsFormClass(forObj);
		}

		// VistaDB has no MS SQL Server system views: the metadata provider's own loading is used.
		public override bool LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool LoadAggregates(MetadataList aggregates, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}
	}
}
