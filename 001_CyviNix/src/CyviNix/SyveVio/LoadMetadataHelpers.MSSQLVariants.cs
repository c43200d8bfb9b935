/*
 * Loads table, view and foreign-key metadata for two SQL Server variants by configuring
 * query-driven fetchers over information_schema, and probes the connected server's kind and MySQL
 * version. Each loader follows the same sequence: optionally connect through the context's
 * metadata provider, configure a fetcher's query and result-column names, validate it, then load
 * into the container. A loader returns false only when validation fails; with no usable provider
 * it does nothing and still returns true. The probe methods run one statement, close the reader in
 * finally, and turn any exception into No or a fallback version.
 */
#pragma warning disable 1591


using System;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides a set of static methods for loading the database metadata.
	/// </summary>
	public static class LoadMetadataHelpers
	{
		/// <summary>
		/// Loads the objects (tables, views and functions) metadata for MSSQL CE databases.
		/// </summary>
		/// <param name="database">Defines the source database</param>
		public static bool LoadMetadataObjectsMSSQLCE(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
			MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Connect is attempted only when the provider reports it can create its own
			// connection; otherwise the provider's current connection state is used as it is.
			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanCreateInternalConnection())
				sqlContext.MetadataProvider.Connect();

			// With a null provider, or one that cannot execute SQL, nothing is loaded and the
			// method still returns true, so callers cannot treat true as proof that objects were
			// loaded.
			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
			{
				MetadataObjectFetcherFromQuery objectLoader = new MetadataObjectFetcherFromQuery(sqlContext);

				// No schema column is selected, so the fetcher gets no schema for these objects;
				// the TABLE_TYPE strings below are the values the fetcher is configured to compare
				// each row's type against.
				objectLoader.Query = "SELECT TABLE_NAME, TABLE_TYPE FROM information_schema.tables ";
				objectLoader.NameFieldName = "TABLE_NAME";
				objectLoader.TypeFieldName = "TABLE_TYPE";
				objectLoader.TableType = new string[] { "TABLE" };
				objectLoader.SystemTableType = new string[] { "SYSTEM TABLE" };
				objectLoader.ViewType = new string[] { "VIEW" };
				objectLoader.SystemViewType = new string[] { "SYSTEM VIEW" };
				objectLoader.DefaultObjectClass = typeof(MetadataTable);

				// LoadMetadata runs only after ValidateQuery succeeds; an invalid query is the
				// only path that returns false.
				if (objectLoader.ValidateQuery())
				{
					// Load metadata
					objectLoader.LoadMetadata(metadataContainer, metadataFilter, database);
				}
				else
					return false;
			}

			return true;
		}

		/// <summary>
		/// Loads the relations metadata for MSSQL CE databases.
		/// </summary>
		/// <param name="database">Defines the source database</param>
		public static bool LoadMetadataRelationsMSSQLCE(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
			MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Unlike the objects loader, no Connect call is made here, and a null provider or one
			// without SQL execution again returns true with nothing loaded.
			if (sqlContext.MetadataProvider != null)
			{
				if (sqlContext.MetadataProvider.CanExecSQL)
				{
					MetadataRelationsFetcherFromQuery relationsLoader = new MetadataRelationsFetcherFromQuery(sqlContext);

					// Each referential constraint is joined to its referenced primary-key
					// constraint (tc1, via UNIQUE_CONSTRAINT_NAME) and to its own foreign-key
					// constraint (tc2); the key columns of both tables are then paired by equal
					// ORDINAL_POSITION, so a two-column key yields two rows, ordinals 1 and 2.
					relationsLoader.Query = 
						String.Concat(
						"SELECT kcu1.TABLE_NAME AS \"PKTABLE_NAME\", ",
						"		kcu1.COLUMN_NAME AS \"PKCOLUMN_NAME\",",
						"		kcu2.TABLE_NAME AS \"FKTABLE_NAME\", ",
						"		kcu2.COLUMN_NAME AS \"FKCOLUMN_NAME\", ",
						"		kcu1.ORDINAL_POSITION AS \"ORDINAL_POSITION\" ",
						"FROM information_schema.REFERENTIAL_CONSTRAINTS rc ",
						"INNER JOIN information_schema.TABLE_CONSTRAINTS tc1 ON rc.UNIQUE_CONSTRAINT_NAME = tc1.CONSTRAINT_NAME ",
						"INNER JOIN information_schema.TABLE_CONSTRAINTS tc2 ON rc.CONSTRAINT_NAME = tc2.CONSTRAINT_NAME ",
						"INNER JOIN information_schema.KEY_COLUMN_USAGE kcu1 ON tc1.TABLE_NAME = kcu1.TABLE_NAME AND tc1.CONSTRAINT_TYPE='PRIMARY KEY'",
						"INNER JOIN information_schema.KEY_COLUMN_USAGE kcu2 ON tc2.TABLE_NAME = kcu2.TABLE_NAME AND tc2.CONSTRAINT_TYPE='FOREIGN KEY'",
						" WHERE kcu1.ORDINAL_POSITION = kcu2.ORDINAL_POSITION");
					// These names must match the quoted aliases in the query above, or the fetcher
					// reads the wrong columns.
					relationsLoader.PkNameFieldName = "PKTABLE_NAME";
					relationsLoader.PkFieldName = "PKCOLUMN_NAME";
					relationsLoader.FkNameFieldName = "FKTABLE_NAME";
					relationsLoader.FkFieldName = "FKCOLUMN_NAME";
					relationsLoader.OrdinalFieldName = "ORDINAL_POSITION";
					
					// Validate previously set query form
					if (relationsLoader.ValidateQuery())
					{
						// Load relations metadata
						relationsLoader.LoadMetadata(metadataContainer, metadataFilter, database);
					}
					else
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns Yes when SERVERPROPERTY('EngineEdition') reads as the string "SQL Azure", Maybe
		/// for any other returned row, No for a null reader, no row or any exception, and Unknown
		/// when SQL cannot be executed; a null provider throws at the CanExecSQL check.
		/// </summary>
		public static SyntaxSupportsConectedServer IsConnectedServerIsMSSQLAzure(BaseMetadataProvider metadataProvider)
		{
			IDataReader reader = null;

			if (metadataProvider.CanExecSQL)
			{
				try
				{
					reader = metadataProvider.ExecSQL("SELECT ServerProperty('EngineEdition')", false);

					if (reader != null && reader.Read())
					{
						if (reader.GetString(0) == "SQL Azure")
						{
							return SyntaxSupportsConectedServer.Yes;
						}
						else
							return SyntaxSupportsConectedServer.Maybe;
					}

					return SyntaxSupportsConectedServer.No;
				}
				catch
				{
					return SyntaxSupportsConectedServer.No;
				}
				finally
				{
					// The finally block runs on every return inside try, so the early returns
					// cannot leave the reader open.
					if ((reader != null) && (!reader.IsClosed))
						reader.Close(); 
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}

		/// <summary>
		/// Loads the objects (tables, views and functions) metadata for MS SQL Azure databases.
		/// </summary>
		/// <param name="database">Defines the source database</param>
		public static bool LoadMetadataObjectsMSSQLAzure(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
			MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Same connect-then-check sequence as the MSSQL CE objects loader.
			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanCreateInternalConnection())
				sqlContext.MetadataProvider.Connect();

			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
			{
				MetadataObjectFetcherFromQuery objectLoader = new MetadataObjectFetcherFromQuery(sqlContext);

				// Unlike the CE variant, the schema is selected and mapped, base tables are
				// matched as "BASE TABLE", and system objects are recognised by the sys and
				// INFORMATION_SCHEMA schema names instead of by system type strings.
				objectLoader.Query = "SELECT TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE FROM information_schema.tables ";
				objectLoader.SchemaFieldName = "TABLE_SCHEMA";
				objectLoader.NameFieldName = "TABLE_NAME";
				objectLoader.TypeFieldName = "TABLE_TYPE";
				objectLoader.TableType = new string[] { "BASE TABLE" };
				objectLoader.ViewType = new string[] { "VIEW" };
				objectLoader.SystemSchemaNames.AddIdentifier("sys");
				objectLoader.SystemSchemaNames.AddIdentifier("INFORMATION_SCHEMA");
				objectLoader.DefaultObjectClass = typeof(MetadataTable);

				if (objectLoader.ValidateQuery())
				{
					// Load metadata
					objectLoader.LoadMetadata(metadataContainer, metadataFilter, database);
				}
				else
					return false;
			}

			return true;
		}
        
		/// <summary>
		/// Loads the relations metadata for MS SQL Azure databases.
		/// </summary>
		/// <param name="database">Defines the source database</param>
		public static bool LoadMetadataRelationsMSSQLAzure(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
			MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (sqlContext.MetadataProvider != null)
			{
				if (sqlContext.MetadataProvider.CanExecSQL)
				{
					MetadataRelationsFetcherFromQuery relationsLoader = new MetadataRelationsFetcherFromQuery(sqlContext);

					// The relations query and its alias mapping are identical to the MSSQL CE
					// version.
					relationsLoader.Query =
						String.Concat(
						"SELECT kcu1.TABLE_NAME AS \"PKTABLE_NAME\", ",
						"		kcu1.COLUMN_NAME AS \"PKCOLUMN_NAME\",",
						"		kcu2.TABLE_NAME AS \"FKTABLE_NAME\", ",
						"		kcu2.COLUMN_NAME AS \"FKCOLUMN_NAME\", ",
						"		kcu1.ORDINAL_POSITION AS \"ORDINAL_POSITION\" ",
						"FROM information_schema.REFERENTIAL_CONSTRAINTS rc ",
						"INNER JOIN information_schema.TABLE_CONSTRAINTS tc1 ON rc.UNIQUE_CONSTRAINT_NAME = tc1.CONSTRAINT_NAME ",
						"INNER JOIN information_schema.TABLE_CONSTRAINTS tc2 ON rc.CONSTRAINT_NAME = tc2.CONSTRAINT_NAME ",
						"INNER JOIN information_schema.KEY_COLUMN_USAGE kcu1 ON tc1.TABLE_NAME = kcu1.TABLE_NAME AND tc1.CONSTRAINT_TYPE='PRIMARY KEY'",
						"INNER JOIN information_schema.KEY_COLUMN_USAGE kcu2 ON tc2.TABLE_NAME = kcu2.TABLE_NAME AND tc2.CONSTRAINT_TYPE='FOREIGN KEY'",
						" WHERE kcu1.ORDINAL_POSITION = kcu2.ORDINAL_POSITION");
					relationsLoader.PkNameFieldName = "PKTABLE_NAME";
					relationsLoader.PkFieldName = "PKCOLUMN_NAME";
					relationsLoader.FkNameFieldName = "FKTABLE_NAME";
					relationsLoader.FkFieldName = "FKCOLUMN_NAME";
					relationsLoader.OrdinalFieldName = "ORDINAL_POSITION";

					// Validate previously set query form
					if (relationsLoader.ValidateQuery())
					{
						// Load relations metadata
						relationsLoader.LoadMetadata(metadataContainer, metadataFilter, database);
					}
					else
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Yes is returned whenever ExecSQL yields a non-null reader, without reading any row; a
		/// null reader or any exception gives No, and a provider that cannot execute SQL gives
		/// Unknown.
		/// </summary>
		public static SyntaxSupportsConectedServer IsConnectedServerIsMySQL(BaseMetadataProvider metadataProvider)
		{
			IDataReader reader = null;

			if (metadataProvider.CanExecSQL)
			{
				try
				{
					reader = metadataProvider.ExecSQL("/* mysql-connector-net */ SELECT VERSION()", false);

					if (reader != null)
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
					if ((reader != null) && (!reader.IsClosed))
						reader.Close();
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}

		/// <summary>
		/// Returns version number of the MySQL server
		/// The function returns the number in the format Mmmrr, where M is the major version,
		/// mm is the minor version (always 2 digits), and rr is the release level (always 2 digits) 
		/// </summary>
		public static int ParseServerVersionMySQL(string version)
		{
			int Result = 0;

			string strMajor, strMinor, strRelease;
			// startingPosition is passed by ref, so each Helpers call continues from where the
			// previous one stopped, reading the major, minor and release digit runs in order.
			int startingPosition = 0;
			Helpers.SkipSeparators(version, ref startingPosition);
			strMajor = Helpers.GetDigits(version, ref startingPosition);
			Helpers.SkipSeparators(version, ref startingPosition);
			strMinor = Helpers.GetDigits(version, ref startingPosition);
			Helpers.SkipSeparators(version, ref startingPosition);
			strRelease = Helpers.GetDigits(version, ref startingPosition);

			// Only the major part is required; an empty major throws QueryBuilderException, while
			// a missing minor or release adds nothing.
			if (!string.IsNullOrEmpty(strMajor))
				Result = int.Parse(strMajor) * 10000;
			else
				throw new QueryBuilderException(version + " is not a valid value.");
			// A one-digit part is scaled by 1000 (minor) or 10 (release), and a longer one by 100
			// or 1; for example, "8.0.33" gives 80000 + 0 + 33 = 80033.
			if (!string.IsNullOrEmpty(strMinor))
			{
				if (strMinor.Length == 1)
					Result += int.Parse(strMinor) * 1000;
				else
					Result += int.Parse(strMinor) * 100;
			}
			if (!string.IsNullOrEmpty(strRelease))
			{
				if (strRelease.Length == 1)
					Result += int.Parse(strRelease) * 10;
				else
					Result += int.Parse(strRelease);
			}

			return Result;
		}

		/// <summary>
		/// Returns 0 when the provider cannot execute SQL and 30000 on any failure: an exception
		/// while executing or reading, no columns, an empty value, or a parse error.
		/// </summary>
		public static int CalcServerVersionMySQL(BaseMetadataProvider metadataProvider)
		{
			IDataReader reader = null;

			if (metadataProvider.CanExecSQL)
			{
				try
				{
					reader = metadataProvider.ExecSQL("SELECT version()", false);
					// The result of Read is not checked; if there is no row, the following
					// GetValue call fails inside the try and the outer catch returns 30000.
					reader.Read();
					if ((reader.FieldCount > 0) && (!string.IsNullOrEmpty(Convert.ToString(reader.GetValue(0)))))
					{
						try
						{
							return ParseServerVersionMySQL(Convert.ToString(reader.GetValue(0)));
						}
						catch
						{
							// A parse failure, including the QueryBuilderException for a missing
							// major part or an OverflowException from int.Parse, falls back to
							// 30000, which reads as 3.0.0 in the Mmmrr format.
							return 30000;
						}
					}
					else
						return 30000;
				}
				catch
				{
					return 30000;
				}
				finally
				{
					if ((reader != null) && (!reader.IsClosed))
						reader.Close();
				}
			}

			return 0;
		}
	}
}
