/*
 * Probes a SQL Server connection through a metadata provider with short SERVERPROPERTY, DB_NAME
 * and SCHEMA_NAME queries. From them it derives an engine-edition verdict, a clamped major
 * version, the default database name and the default schema names. Each helper queries only when
 * the provider reports it can execute SQL, swallows query errors and closes its reader in a
 * finally block. The database-list loader relies on the version helper to choose how many query
 * attempts to make, stopping at the first that succeeds.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;

#pragma warning disable CS0618
namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		/// <summary>
		/// Returns Unknown when SQL cannot be run, No when the query throws or yields no row, Yes
		/// when EngineEdition is 2, and Maybe for any other edition value.
		/// </summary>
		public static SyntaxSupportsConectedServer IsConnectedServerIsMSSQL(BaseMetadataProvider metadataProvider)
		{
			IDataReader result = null;
			if (metadataProvider.CanExecSQL)
			{
				try
				{
					result = (metadataProvider.ExecSQL("SELECT SERVERPROPERTY('EngineEdition') AS EngineEdition", false));
					while ((result != null) && result.Read())
					{
						if (result.GetOrdinal("EngineEdition") >= 0)
						{
							if (Convert.ToString(result.GetValue(result.GetOrdinal("EngineEdition"))) == "2")
								return SyntaxSupportsConectedServer.Yes;
							else
								return SyntaxSupportsConectedServer.Maybe;
						}
						// Only the first row is inspected; leaving the loop falls through to No.
						break;
					}
					return SyntaxSupportsConectedServer.No;
				}
				
				catch
				{
					return SyntaxSupportsConectedServer.No;
				}
				finally
				{
					if (result != null)
					{
						if (!result.IsClosed)
							result.Close();
						result = null;
					}
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}
		
		/// <summary>
		/// Maps the server's major version onto the range 7 to 11: for example, 15 becomes 11 and 6
		/// becomes 7. A null provider, no SQL execution or any query error also yields 11.
		/// </summary>
		public static int CalcServerVersionMSSQL(BaseMetadataProvider metadataProvider)
		{
			if (metadataProvider == null)
				return 11;
			
			if (metadataProvider.CanExecSQL)
			{
				try
				{
					using (var r = (metadataProvider.ExecSQL("SELECT SERVERPROPERTY('ProductMajorVersion')", false)))
					{
						r.Read();
						
						var majorVer = r.GetInt32(0);
						
						switch (majorVer)
						{
							case 7:
								return 7;
							case 8:
								return 8;
							case 9: 
								return 9;
							case 10:
								return 10;
							case 11:
								return 11;
							default:
								if (majorVer > 11)
									return 11;
								else		
									return 7;
						}
					}
				}
				catch
				{
					return 11;
				}
			}
			else
				return 11;
		}
		
		public static SQLQualifiedName GetDefaultDatabaseNameMSSQL(BaseSQLContext sqlContext)
		{
			SQLQualifiedName result = null;
			IDataReader dr = null;
			if ((sqlContext.MetadataProvider != null) && sqlContext.MetadataProvider.CanExecSQL)
			{
				// Connects before querying; if the query throws, the result stays null.
				sqlContext.MetadataProvider.Connect();
				
				try
				{
					dr = sqlContext.MetadataProvider.ExecSQL("SELECT DB_NAME()", false);
					if (dr.Read())
					{
						result = new SQLQualifiedName(sqlContext);
						result.AddName(Convert.ToString(dr.GetValue(0)), false);
					}
				}
				catch
				{}
				finally
				{
					if (dr != null)
					{
						if (!dr.IsClosed)
							dr.Close();
						dr = null;
					}
				}
			}
			return result;
		}

		public static bool GetDefaultSchemaNamesMSSQL(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			bool result = false;
			IDataReader dr = null;
			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
			{
				try
				{
					dr = sqlContext.MetadataProvider.ExecSQL("SELECT SCHEMA_NAME()", false);
					if (dr.Read())
					{
						defaultSchemaNames.AddIdentifier(Convert.ToString(dr.GetValue(0)));
					}
					// Adds [dbo] as a fallback even when the current schema differs; for example,
					// a current schema "sales" yields both sales and [dbo], while a current schema
					// of [dbo] is not added twice.
					if (!defaultSchemaNames.ContainsSameIdStr("[dbo]"))
						defaultSchemaNames.AddIdentifier("[dbo]");
					// True only when the query and additions completed; on an exception it stays
					// false, though identifiers already added remain in the collection.
					result = true;
				}
				catch
				{}
				finally
				{
					if (dr != null)
					{
						if (!dr.IsClosed)
							dr.Close();
						dr = null;
					}
				}
			}
			return result;
		}

		public static bool GetDatabaseListMSSQL(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
		{
			var context = new DatabaseListContext();
			context.SqlContext = sqlContext;
			context.TargetNames = databaseList;
			var loadDatabases = new NameMatchPredicate(context.LoadDatabasesByQuery);
			
			var serverVer = CalcServerVersionMSSQL(context.SqlContext.MetadataProvider);
			
			// Versions 9 and above try three queries, 7 and 8 try two and older versions one. Each
			// later attempt runs only when the earlier one returned false, and all attempts share
			// the same second argument.
			if (serverVer >= 9)
			{// for MSSQL 2005+
				if (loadDatabases(ResourceStrings.Decode("", 59541), ResourceStrings.Decode("", 61392)))
					return true;
				if (loadDatabases(ResourceStrings.Decode("", 62076), ResourceStrings.Decode("", 61392)))
					return true;
				return loadDatabases(ResourceStrings.Decode("", 60816), ResourceStrings.Decode("", 61392));
			}
			else
			{
				if (serverVer >= 7)
				{// for MSSQL 7 and 2000
					if (loadDatabases(ResourceStrings.Decode("", 62076), ResourceStrings.Decode("", 61392)))
						return true;
					return loadDatabases(ResourceStrings.Decode("", 60816), ResourceStrings.Decode("", 61392));
				}
				else
				{// for older versions
					return loadDatabases(ResourceStrings.Decode("", 60816), ResourceStrings.Decode("", 61392));
				}
			}
		}
	}
}
#pragma warning restore CS0618
