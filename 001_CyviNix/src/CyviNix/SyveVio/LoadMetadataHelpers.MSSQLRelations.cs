using System;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Contains helper functions for loading metadata from a provider
	/// </summary>
	public static partial class LoadMetadataHelpers
	{
        /// <summary>
        /// Loads foreign key relations from MS SQL Server to metadata container using specified metadata provider.
        /// </summary>
        /// <param name="sqlContext">SQL context to resolve metadata objects from</param>
        /// <param name="metadataContainer">Metadata container where new metadata objects will be created</param>
        /// <param name="metadataFilter">Metadata filter which determines objects to be loaded.</param>
        /// <param name="database">Database to be used, if SQLQualifiedName.Empty is specified, the connection database will be used</param>
        /// <returns>true if foreign keys successfully loaded, false if otherwise.</returns>
        public static bool LoadMetadataRelationsMSSQL(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (sqlContext.MetadataProvider == null || !sqlContext.MetadataProvider.CanExecSQL)
                return false;

            string databaseString;
            string serverInfoString;
            
            int version = CalcServerVersionMSSQL(sqlContext.MetadataProvider);

            string query;
            if (version >= 9)
                query = ResourceStrings.Decode("", 57602);
            else
                query = ResourceStrings.Decode("", 60614);
                
            SQLQualifiedName defaultDatabase = GetDefaultDatabaseNameMSSQL(sqlContext);
            if (!Helpers.IsQualifiedNameEmpty(database) && !Helpers.IsQualifiedNameEmpty(defaultDatabase) && !sqlContext.IsQualifiedNamesEqual(database, defaultDatabase))
            {	// Use selected database
				databaseString = database.QualifiedNameForServer + ResourceStrings.Decode("", 61880);
				serverInfoString = database.QualifiedNameWithoutQuotes;
			}
			else
			{	// Use connection database
				databaseString = string.Empty;
				serverInfoString = !Helpers.IsQualifiedNameEmpty(defaultDatabase) ? defaultDatabase.QualifiedNameWithoutQuotes : string.Empty;
			}

			// Check that information schema or system catalog tables are accessible
			if (!sqlContext.IsTableExists(databaseString + ResourceStrings.Decode("", 58199)) || !sqlContext.IsTableExists(databaseString + ResourceStrings.Decode("", 59759)))
				return false;

			MetadataRelationsFetcherFromQuery relationsFetcher = new MetadataRelationsFetcherFromQuery(sqlContext);
			query = string.Format(query, databaseString, serverInfoString);
			relationsFetcher.Query = query;
			
			relationsFetcher.PkDatabaseFieldName = "pk_database";
			relationsFetcher.PkSchemaFieldName = "pk_schema";
			relationsFetcher.PkNameFieldName = "pk_constraint";
			relationsFetcher.PkFieldName = "pk_column";

			relationsFetcher.FkDatabaseFieldName = "fk_database";
			relationsFetcher.FkSchemaFieldName = "fk_schema";
			relationsFetcher.FkNameFieldName = "fk_constraint";
			relationsFetcher.FkFieldName = "fk_column";
			
			relationsFetcher.OrdinalFieldName = "ordinal";
			
			if (!relationsFetcher.ValidateQuery())
				return false;

			relationsFetcher.LoadMetadata(metadataContainer, metadataFilter, database);
            
            return true;
        }

        /// <summary>
        /// Gets MSSQL schema name list from specified database on mssql server using specified metadata provider.
        /// </summary>
        /// <param name="sqlContext">SQL context to resolve metadata objects from</param>
        /// <param name="schemasList">List where the result will be returned.</param>
        /// <param name="fromDatabase">Database to retrieve schemas from</param>
        /// <returns>true when gets schema list succesful, false if otherwise.</returns>
        /// <remarks>Gets schemas from INFORMATION SCHEMA when it is MS SQL 2000, else from System Catalogs.</remarks>
        public static bool GetSchemaListMSSQL(BaseSQLContext sqlContext, SQLIdentifiersCollection schemasList, SQLQualifiedName fromDatabase)
        {
            int version = CalcServerVersionMSSQL(sqlContext.MetadataProvider);

			if (!sqlContext.MetadataProvider.CanExecSQL)
				return false;

            string tableQualifier = String.Empty;
            if (!Helpers.IsQualifiedNameEmpty(fromDatabase))
                tableQualifier = fromDatabase.QualifiedNameForServer + ResourceStrings.Decode("", 61880);

            string query;
            if (version >= 9)
                query = ResourceStrings.Decode("", 59791);
            else
                query = ResourceStrings.Decode("", 62760);

            MetadataSchemasFetcherFromQuery schemaFetcher = new MetadataSchemasFetcherFromQuery(sqlContext);
            schemaFetcher.Query = string.Format(query, tableQualifier);
            schemaFetcher.NameFieldName = "name";
            if (!schemaFetcher.ValidateQuery())
                return false;
             
            schemaFetcher.LoadSchemas(schemasList);

            return true;
        }

		/// <summary>
		/// Determines whether the connected database server is MS SQL Server Compact Edition by running a test query.
		/// </summary>
		/// <param name="metadataProvider">Metadata provider that is connected to specified database server.</param>
		/// <returns>Yes, if the test query returns fields, No if it returns none or fails, and Unknown if SQL cannot be executed.</returns>
		public static SyntaxSupportsConectedServer IsConnectedServerIsMSSQLCE(BaseMetadataProvider metadataProvider)
		{
			if (!metadataProvider.CanExecSQL)
				return SyntaxSupportsConectedServer.Unknown;

			IDataReader reader = null;
			try
			{
				reader = metadataProvider.ExecSQL("SELECT CASE WHEN 0 IS NULL THEN 1 Else 0 END AS CaSes", false);
				if (reader != null && reader.FieldCount > 0)
					return SyntaxSupportsConectedServer.Yes;
				else
					return SyntaxSupportsConectedServer.No;
			}
			catch
			{
				return SyntaxSupportsConectedServer.No;
			}
			finally
			{
				if (reader != null && !reader.IsClosed)
					reader.Close();
			}
		}
	}
}
