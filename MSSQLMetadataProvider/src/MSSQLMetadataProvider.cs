/*
 * Provides metadata from SQL Server through a SqlConnection: it opens the connection on demand,
 * then runs SQL text either as a reader (optionally schema-only with key info) or as a non-query,
 * and rethrows any failure as a new exception carrying the SQL text and the original message.
 * Databases come from the connection's "Databases" schema table; objects and foreign keys come
 * from LoadMetadataHelpers, with the base class used whenever a helper reports it loaded nothing.
 * The server's major version, read through SERVERPROPERTY, chooses the foreign-key query. The last
 * default database name is kept in a field that Dispose releases.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;

namespace CyviNix.SyveVio
{
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(MSSQLMetadataProvider))]
	/// <summary>
	/// The MSSQL-specific metadata provider. Used to retrieve metadata from MSSQL engine, supports MSSQL syntax. Uses ADO.NET to be connected to database.
	/// </summary>
	public class MSSQLMetadataProvider : BaseMetadataProvider
	{
		/// <summary>
		/// See <see cref="BaseMetadataProvider.Connection">BaseMetadataProvider.Connection</see>.
		/// </summary>
		[Browsable(true)]
		public override System.Data.IDbConnection Connection
		{
			get { return hMyConnection; }
			set 
			{
				SetConnection(value); 
			}
		}
		/// <summary>
		/// Assigned once, in the static constructor, which runs before any instance or static
		/// member of this type is used.
		/// </summary>
		internal static string ProviderName;

		private System.Data.SqlClient.SqlConnection hMyConnection;
		private SQLQualifiedName hCurrentDB;

		static MSSQLMetadataProvider()
		{
			ProviderName = "@";
			// Registering here makes the type known to the provider list as soon as the class is
			// first touched.
			Helpers.MetadataProviderList.RegisterMetadataProvider(typeof(MSSQLMetadataProvider));

		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public MSSQLMetadataProvider():base()
		{
		}


		public MSSQLMetadataProvider(System.ComponentModel.IContainer container)
			: this()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

		}

		protected override void Dispose(bool disposing)
		{
			// Releases the name object cached by GetDefaultDatabaseName.
			if (hCurrentDB != null)
			{
				hCurrentDB.Dispose();
				hCurrentDB = null;
			}
			base.Dispose(disposing);
		}


		private void SetConnection(System.Data.IDbConnection value)
		{
			if (hMyConnection != value)
			{
				// The cast throws InvalidCastException for any connection type other than
				// SqlConnection; null passes the cast and clears the field.
				hMyConnection = (System.Data.SqlClient.SqlConnection)value;
			}
		}

		protected override bool IsConnected()
		{
			// State is tested bitwise against Open, so any state value that includes the Open flag
			// counts as connected.
			return (Connection != null && (0 != (Connection.State & System.Data.ConnectionState.Open)));
		}

		protected override void DoConnect()
		{
			// Runs before the base bookkeeping, so a missing connection throws before anything is
			// marked as connecting.
			CheckConnectionSet();
			base.DoConnect();
			Connection.Open();
		}

		protected override void DoDisconnect()
		{
			CheckConnectionSet();
			base.DoDisconnect();
			Connection.Close();
		}

		/// <summary>
		/// Throws exception if connection is not set.
		/// </summary>
		protected override void CheckConnectionSet()
		{
			if (Connection == null)
				throw new Exception(string.Format(Helpers.Localizer.GetString("InfoError", Helpers.strNoConnectionObject), typeof(System.Data.SqlClient.SqlConnection).Name));
		}

		protected override IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			try
			{
				// Opens the connection lazily on first use, so callers need not call Connect
				// beforehand.
				if (!Connected)
				{
					Connect();
				}

                System.Data.SqlClient.SqlCommand cmd;
                cmd = hMyConnection.CreateCommand();
                cmd.CommandText = sql;

                // execute the query
                if (schemaOnly)
                {
                    // SchemaOnly with KeyInfo returns column descriptions, including key columns,
                    // without fetching rows; the caller owns the returned reader and must close
                    // it.
                    return cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
                }
                else
                {
                    return cmd.ExecuteReader();
                }
			}
			catch (Exception ex)
			{
				// Connect failures are wrapped too; the new exception keeps only the inner
				// message, not the original exception object.
				throw new Exception(string.Format(Helpers.Localizer.GetString("InfoError", Helpers.strErrorExecQuery), sql, ex.Message));
			}
		}

		protected override void ExecSQLInternal(string sql)
		{
			try
			{
				if (!Connected)
				{
					Connect();
				}

				System.Data.SqlClient.SqlCommand cmd = hMyConnection.CreateCommand();
				cmd.CommandText = sql;

				// execute the command
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Helpers.Localizer.GetString("InfoError", Helpers.strErrorExecQuery), sql, ex.Message));
			}
		}

		/// <summary>
		/// Gets the list of databases on the server.
		/// </summary>
		/// <param name="sqlContext">Current SQL context.</param>
		/// <param name="databaseList">Returned list, filled with the parts of database names.</param>
		public override void LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// Connecting sits outside the try, so connection errors propagate, while schema or
			// fetch errors are swallowed and leave the list with whatever was added before the
			// failure.
			if (!Connected)
				Connect();
			try
			{

				System.Data.DataTable schemaTable = hMyConnection.GetSchema("Databases");

				using (MetadataNamespacesFetcherFromDatatable databasesFetcher = new MetadataNamespacesFetcherFromDatatable(databases, MetadataType.Database, loadingOptions)
				{
					Datatable = schemaTable,
					NameFieldName = "database_name"
				})
				{
					databasesFetcher.LoadMetadata();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// See <see cref="BaseMetadataProvider.LoadMetadataObjects">BaseMetadataProvider.LoadMetadataObjects</see>.
		/// This method is overriden to provide specific MSSQL capabilities.
		/// </summary>
		public override void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			// The helper returns false when it could not load, and only then does the base
			// implementation run.
			if (!LoadMetadataHelpers.LoadObjectsMSSQL(objects, loadingOptions, objects.SQLContext.SyntaxProvider.ServerProps))
				base.LoadObjects(objects, loadingOptions);
		}

		/// <summary>
		/// See <see cref="BaseMetadataProvider.LoadMetadataRelations">BaseMetadataProvider.LoadMetadataRelations</see>.
		/// This method is overriden to provide specific MSSQL capabilities.
		/// </summary>
		public override void LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			// Versions 7 and 2000 both rank below MSSQL2005 and get the older query. Each call
			// runs a fresh version query against the server.
			bool loaded = CalcServerVersion() < MSSQLServerVersion.MSSQL2005
				? LoadMetadataHelpers.LoadForeignKeysMsSql2000Query(foreignKeys, loadingOptions, foreignKeys.SQLContext.SyntaxProvider.ServerProps)
				: LoadMetadataHelpers.LoadForeignKeysMsSql2005Query(foreignKeys, loadingOptions, foreignKeys.SQLContext.SyntaxProvider.ServerProps);
			if (!loaded)
				base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			System.Data.IDataReader result = null;
			// A new name object replaces the field on every call. If DB_NAME() yields no row, the
			// object is returned empty; on any error, null is returned.
			hCurrentDB = new SQLQualifiedName(sqlContext);

			try
			{
				result = ExecSQL("select DB_NAME()", false);
				if (result.Read())
					hCurrentDB.AddName(Convert.ToString(result.GetValue(0)), false);
			}
			catch
			{
				hCurrentDB = null;
			}
			finally
			{
				// Closes the reader even when Read or GetValue throws.
				if (result != null)
					if (!result.IsClosed)
						result.Close();
			}
			return hCurrentDB;
		}

		public void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
		{
			try
			{
				System.Data.IDataReader reader = ExecSQL("SELECT SCHEMA_NAME()", false);
				try
				{
					if (reader.Read())
						defaultSchemaNames.AddIdentifier(Convert.ToString(reader.GetValue(0)));
				}
				finally
				{
					reader.Close();
				}
			}
			catch
			{
			}

			// Whether or not the query succeeded, "dbo" is added unless a matching identifier is
			// already present.
			if (!defaultSchemaNames.ContainsSameIdStr("dbo"))
				defaultSchemaNames.AddIdentifier("dbo");
		}

		protected MSSQLServerVersion CalcServerVersion()
		{
			// Without SQL execution, the oldest version is assumed, which selects the 2000-era
			// foreign-key query.
			if (!CanExecSQL)
				return MSSQLServerVersion.MSSQL7;

			try
			{
				System.Data.IDataReader reader = ExecSQL(@"SELECT SERVERPROPERTY('ProductVersion')", false);
				try
				{
					reader.Read();
					// ProductVersion is text such as "15.0.2000.5"; its first part is the major version.
					int majorVersion = int.Parse(Convert.ToString(reader.GetValue(0)).Split('.')[0]);
					// For example, "8.00.194" gives 8 and maps to MSSQL2000, "15.0.2000.5" gives
					// 15 and falls to default as MSSQL2005, and any major below 7 maps to MSSQL7.
					switch (majorVersion)
					{
						case 7:
							return MSSQLServerVersion.MSSQL7;
						case 8:
							return MSSQLServerVersion.MSSQL2000;
						case 9:
							return MSSQLServerVersion.MSSQL2005;
						default:
							if (majorVersion > 9)
								return MSSQLServerVersion.MSSQL2005;
							else
								return MSSQLServerVersion.MSSQL7;
					}
				}
				finally
				{
					reader.Close();
				}
			}
			catch
			{
				// Reached when there is no row, the value is null or the text is not numeric,
				// because the unchecked Read leaves GetValue or int.Parse to throw.
				return MSSQLServerVersion.MSSQL7;
			}
		}

		/// <summary>
		/// See <see cref="BaseMetadataProvider.GetMetadataProviderDescription">BaseMetadataProvider.GetMetadataProviderDescription</see>.
		/// </summary>
		public override string GetMetadataProviderDescription()
		{
			return "NameMSSQL";
		}

		public override bool CanCreateInternalConnection()
		{
			return true;
		}

		protected override void CreateAndBindInternalConnectionObj()
		{
			base.CreateAndBindInternalConnectionObj();

			// Assigned through the property so it goes through SetConnection, then registered as
			// an internal connection object.
			Connection = new System.Data.SqlClient.SqlConnection();
			AddInternalConnectionObject(Connection);
		}

		protected override UserControl CreateConnectionEditFrame(Component owner)
		{
			var frame = new MSSQLConnectionEditForm();
			// The form receives the same connection instance, not a copy of its settings.
			frame.Connection = hMyConnection;
			return frame;
		}
	}
}
