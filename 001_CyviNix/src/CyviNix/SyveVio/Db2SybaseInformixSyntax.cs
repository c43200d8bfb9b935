using System.ComponentModel;
using System.Resources;

namespace CyviNix.SyveVio
{
	#region Universal Syntax Classes

	#region SyntaxProvider: DB2
	class Db2SyntaxProvider : QuerySyntaxBase
	{
		public override UniversalSyntaxServerType GetServerType()
		{
			return UniversalSyntaxServerType.DB2;
		}

		#region GetConnectedServerSupport
		/// <summary>
		/// Is the current server is DB2?
		/// </summary>
		/// <param name="metadataProvider">Metadata provider for checking server type.</param>
		/// <returns>
		/// If true, the functions returns SyntaxSupportsConectedServer.Yes, else returns SyntaxSupportsConectedServer.No or SyntaxSupportsConectedServer.Unknown.
		/// </returns>
		public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider metadataProvider)
		{
			return LoadMetadataHelpers.IsConnectedServerIsDB2(metadataProvider);
		}
		#endregion // GetConnectedServerSupport
		
		#region GetDefaultDatabaseName
		/// <summary>
		/// Get default database for DB2 server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <returns>Default database name if it is found else returns empty SQLQualifiedName.</returns>
		public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			return LoadMetadataHelpers.GetDefaultDatabaseNameDB2(sqlContext);
		}
		#endregion // GetDefaultDatabaseName
	
		#region GetDefaultSchemaNames
		/// <summary>
		///		Get default schema names from DB2 server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="defaultSchemaNames">Container for schema names.</param>
		/// <returns>
		/// If default schemas are successfully retrived the function returns true else returns false.
		/// </returns>
		public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			return LoadMetadataHelpers.GetDefaultSchemaNamesDB2(sqlContext, defaultSchemaNames);
		}
		#endregion // GetDefaultSchemaNames
		
		#region GetDatabaseList
		/// <summary>
		/// Get database names for DB2 server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="databaseNames">Container for database names.</param>
		/// <returns>
		/// Listing databases is not supported for DB2 server, so the function always returns false.
		/// </returns>
		public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseNames)
		{
			return false;
		}
		#endregion // GetDatabaseList		

		#region LoadMetadataObjects
		/// <summary>
		/// Load metadata objects: tables, views for current database and schemas according to given filter.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="metadataContainer">Container for metadata objects.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database for searching metadata objects.</param>
		/// <returns>
		/// If metadata objects sucessfully retrived the function returns true else returns false.
		/// </returns>
		public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			return LoadMetadataHelpers.LoadMetadataObjectsDB2(sqlContext, metadataContainer, metadataFilter, database);
		}
		#endregion // LoadMetadataObjects

		#region LoadMetadataRelations
		/// <summary>
		/// Load metadata relations between metadata objects according to given filter.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="metadataContainer">Container for metadata objects.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database for searching metadata relations.</param>
		/// <returns>
		/// If metadata relations sucessfully retrived the function returns true else returns false.
		/// </returns>
		public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			return LoadMetadataHelpers.LoadMetadataRelationsDB2(sqlContext, metadataContainer, metadataFilter, database);
		}
		#endregion // LoadMetadataRelations
	}
	#endregion // SyntaxProvider: DB2

	#region SyntaxProvider: Sybase
	class SybaseSyntax : QuerySyntaxBase
	{
		public override UniversalSyntaxServerType GetServerType()
		{
			return UniversalSyntaxServerType.Sybase;
		}

		public override string GetQuoteBegin()
		{
			return StringResolver.Decode("", 63255); 
		}
		public override string GetQuoteEnd()
		{
			return StringResolver.Decode("", 61104); 
		}

		#region GetConnectedServerSupport
		/// <summary>
		/// Is the current server is Sybase?
		/// </summary>
		/// <param name="metadataProvider">Metadata provider for checking server type.</param>
		/// <returns>
		/// If true, the functions returns SyntaxSupportsConectedServer.Yes, else returns SyntaxSupportsConectedServer.No or SyntaxSupportsConectedServer.Unknown.
		/// </returns>
		public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider metadataProvider)
		{
			return LoadMetadataHelpers.IsConnectedServerIsSybase(metadataProvider);
		}
		#endregion // GetConnectedServerSupport
		
		#region GetDefaultDatabaseName
		/// <summary>
		/// Get default database for Sybase server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <returns>Default database name if it is found else returns empty SQLQualifiedName.</returns>
		public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			return LoadMetadataHelpers.GetDefaultDatabaseNameSybase(sqlContext);
		}
		#endregion // GetDefaultDatabaseName
	
		#region GetDefaultSchemaNames
		/// <summary>
		///		Get default schema names from Sybase server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="defaultSchemaNames">Container for schema names.</param>
		/// <returns>
		/// If default schemas are successfully retrived the function returns true else returns false.
		/// </returns>
		public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			return LoadMetadataHelpers.GetDefaultSchemaNamesSybase(sqlContext, defaultSchemaNames);
		}
		#endregion // GetDefaultSchemaNames
		
		#region GetDatabaseList
		/// <summary>
		/// Get database names for Sybase server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="databaseNames">Container for database names.</param>
		/// <returns>
		/// If list of databases successfully retrived the function returns true else returns false.
		/// </returns>
		public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseNames)
		{
			return LoadMetadataHelpers.GetDatabaseListSybase(sqlContext, databaseNames);
		}
		#endregion // GetDatabaseList

		#region LoadMetadataObjects
		/// <summary>
		/// Load metadata objects: tables, views for current database and schemas according to given filter.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="metadataContainer">Container for metadata objects.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database for searching metadata objects.</param>
		/// <returns>
		/// If metadata objects sucessfully retrived the function returns true else returns false.
		/// </returns>
		public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			return LoadMetadataHelpers.LoadMetadataObjectsSybase(sqlContext, metadataContainer, metadataFilter, database);
		}
		#endregion // LoadMetadataObjects

		#region LoadMetadataRelations
		/// <summary>
		/// Load metadata relations between metadata objects according to given filter.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="metadataContainer">Container for metadata objects.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database for searching metadata relations.</param>
		/// <returns>
		/// If metadata relations sucessfully retrived the function returns true else returns false.
		/// </returns>
		public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			return LoadMetadataHelpers.LoadMetadataRelationsSybase(sqlContext, metadataContainer, metadataFilter, database);
		}
		#endregion // LoadMetadataRelations
	}
	#endregion // SyntaxProvider: Sybase

	#region SyntaxProvider: Informix
	class InformixSyntax : QuerySyntaxBase
	{
		public override UniversalSyntaxServerType GetServerType()
		{
			return UniversalSyntaxServerType.Informix;
		}

		#region GetConnectedServerSupport
		/// <summary>
		/// Is the current server is Informix?
		/// </summary>
		/// <param name="metadataProvider">Metadata provider for checking server type.</param>
		/// <returns>
		/// If true, the functions returns SyntaxSupportsConectedServer.Yes, else SyntaxSupportsConectedServer.No or SyntaxSupportsConectedServer.Unknown;
		/// </returns>
		public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider metadataProvider)
		{
			return LoadMetadataHelpers.IsConnectedServerIsInformix(metadataProvider);
		}
		#endregion // GetConnectedServerSupport
		
		#region GetDefaultDatabaseName
		/// <summary>
		/// Get default database for Informix server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <returns>Not supported for Informix server; the function always returns null.</returns>
		public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			return null;
		}
		#endregion // GetDefaultDatabaseName
	
		#region GetDefaultSchemaNames
		/// <summary>
		///		Get default schema names from Informix server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="defaultSchemaNames">Container for schema names.</param>
		/// <returns>
		/// Not supported for Informix server; the function always returns false.
		/// </returns>
		public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			return false;
		}
		#endregion // GetDefaultSchemaNames
		
		#region GetDatabaseList
		/// <summary>
		/// Get database names for Informix server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="databaseNames">Container for database names.</param>
		/// <returns>
		/// Not supported for Informix server; the function always returns false.
		/// </returns>
		public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseNames)
		{
			return false;
		}
		#endregion // GetDatabaseList	

		#region LoadMetadataObjects
		/// <summary>
		/// Load metadata objects: tables, views for current database and schemas according to given filter.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="metadataContainer">Container for metadata objects.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database for searching metadata objects.</param>
		/// <returns>
		/// If metadata objects sucessfully retrived the function returns true else returns false.
		/// </returns>
		public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			return LoadMetadataHelpers.LoadMetadataObjectsInformix(sqlContext, metadataContainer, metadataFilter, database);
		}
		#endregion // LoadMetadataObjects

		#region LoadMetadataRelations
		/// <summary>
		/// Load metadata relations between metadata objects according to given filter.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="metadataContainer">Container for metadata objects.</param>
		/// <param name="metadataFilter">Metadata filter.</param>
		/// <param name="database">Database for searching metadata relations.</param>
		/// <returns>
		/// If metadata relations sucessfully retrived the function returns true else returns false.
		/// </returns>
		public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			return LoadMetadataHelpers.LoadMetadataRelationsInformix(sqlContext, metadataContainer, metadataFilter, database);
		}
		#endregion // LoadMetadataRelations
	}
	#endregion // SyntaxProvider: Informix

	#endregion // Universal Syntax Classes
}
