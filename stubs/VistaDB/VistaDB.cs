// Stand-in for the VistaDB engine (namespaces VistaDB, VistaDB.Provider, VistaDB.Diagnostic), which no
// registry serves. Only the members the VistaDB metadata provider calls. The "database" named by DataSource
// is a DataSet saved as XML with its schema (DataSet.WriteXml(path, XmlWriteMode.WriteSchema)): its tables
// are the user tables, a table with the extended property "IsView" is a view, its relations are the foreign keys.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace VistaDB
{
	public enum VistaDBDatabaseOpenMode
	{
		ExclusiveReadWrite,
		ExclusiveReadOnly,
		NonexclusiveReadWrite,
		NonexclusiveReadOnly
	}
}

namespace VistaDB.Diagnostic
{
	public class VistaDBException : Exception
	{
		public VistaDBException(string message) : base(message) { }
		public VistaDBException(string message, Exception inner) : base(message, inner) { }
	}
}

namespace VistaDB.Provider
{
	using VistaDB.Diagnostic;

	public class VistaDBConnectionStringBuilder : DbConnectionStringBuilder
	{
		public string DataSource
		{
			get { return ContainsKey("Data Source") ? (string)this["Data Source"] : ""; }
			set { this["Data Source"] = value; }
		}

		public VistaDBDatabaseOpenMode OpenMode
		{
			get { return ContainsKey("Open Mode") ? (VistaDBDatabaseOpenMode)Enum.Parse(typeof(VistaDBDatabaseOpenMode), (string)this["Open Mode"]) : VistaDBDatabaseOpenMode.NonexclusiveReadWrite; }
			set { this["Open Mode"] = value.ToString(); }
		}

		public string Password
		{
			get { return ContainsKey("Password") ? (string)this["Password"] : ""; }
			set { this["Password"] = value; }
		}
	}

	public class VistaDBConnection : IDbConnection
	{
		public static readonly string UserTableType = "USER TABLE";
		public static readonly string SystemTableType = "SYSTEM TABLE";

		DataSet database;

		public VistaDBConnection() { ConnectionString = ""; }
		public VistaDBConnection(string connectionString) { ConnectionString = connectionString; }

		public string ConnectionString { get; set; }
		public int ConnectionTimeout { get { return 0; } }
		public string Database { get { return new VistaDBConnectionStringBuilder { ConnectionString = ConnectionString }.DataSource; } }
		public ConnectionState State { get { return database != null ? ConnectionState.Open : ConnectionState.Closed; } }
		internal DataSet DataSet { get { return database; } }

		public void Open()
		{
			if (database != null)
				throw new InvalidOperationException("The connection is already open.");
			// Only Data Source is read. Open Mode and Password are ignored here, whereas the real
			// engine opens the file in the given mode with the given password.
			string path = Database;
			if (!File.Exists(path))
				throw new VistaDBException("Database file not found: " + path);
			try
			{
				DataSet ds = new DataSet();
				ds.ReadXml(path, XmlReadMode.ReadSchema);
				database = ds;
			}
			catch (Exception ex)
			{
				throw new VistaDBException("Cannot open database " + path + ": " + ex.Message, ex);
			}
		}

		public void Close() { database = null; }
		public void Dispose() { Close(); }
		public void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		/// <summary>
		/// Throws in this stub, unlike the real VistaDB provider, which supports transactions.
		/// </summary>
		public IDbTransaction BeginTransaction() { throw new NotSupportedException(); }
		public IDbTransaction BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }

		public VistaDBCommand CreateCommand() { return new VistaDBCommand(this); }
		IDbCommand IDbConnection.CreateCommand() { return CreateCommand(); }

		/// <summary>Collections "Tables" (TableSchema, TableName, TableType), "Views" (TableSchema, TableName)
		/// and "ForeignKeys" (TableSchema, TableName, PrimaryKeyColumn, ForeignKeySchema, ForeignKeyTable, ForeignKeyColumn).</summary>
		public DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			if (database == null)
				throw new InvalidOperationException("The connection is not open.");
			DataTable result = new DataTable(collectionName);
			switch (collectionName)
			{
				case "Tables":
				case "Views":
					result.Columns.Add("TableSchema");
					result.Columns.Add("TableName");
					result.Columns.Add("TableType");
					foreach (DataTable table in database.Tables)
						if (table.ExtendedProperties.ContainsKey("IsView") == (collectionName == "Views"))
							result.Rows.Add(null, table.TableName, collectionName == "Views" ? "VIEW" : UserTableType);
					break;
				case "ForeignKeys":
					foreach (string column in new[] { "TableSchema", "TableName", "PrimaryKeyColumn", "ForeignKeySchema", "ForeignKeyTable", "ForeignKeyColumn" })
						result.Columns.Add(column);
					foreach (DataRelation relation in database.Relations)
						for (int i = 0; i < relation.ParentColumns.Length; i++)
							result.Rows.Add(null, relation.ParentTable.TableName, relation.ParentColumns[i].ColumnName,
								null, relation.ChildTable.TableName, relation.ChildColumns[i].ColumnName);
					break;
				default:
					throw new VistaDBException("Unknown schema collection: " + collectionName);
			}
			return result;
		}
	}

	/// <summary>Runs "SELECT ... FROM table" over the open DataSet; other statements are not supported.</summary>
	public class VistaDBCommand : IDbCommand
	{
		static readonly Regex selectFrom = new Regex(@"^\s*select\s+.+?\s+from\s+[\[""]?([^\s\]""]+)[\]""]?", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		VistaDBConnection connection;

		public VistaDBCommand(VistaDBConnection connection) { this.connection = connection; CommandText = ""; }

		public string CommandText { get; set; }
		public int CommandTimeout { get; set; }
		public CommandType CommandType { get; set; }
		public IDbConnection Connection { get { return connection; } set { connection = (VistaDBConnection)value; } }
		public IDataParameterCollection Parameters { get { throw new NotSupportedException(); } }
		public IDbTransaction Transaction { get; set; }
		public UpdateRowSource UpdatedRowSource { get; set; }

		public IDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			if (connection == null || connection.DataSet == null)
				throw new InvalidOperationException("The connection is not open.");
			Match m = selectFrom.Match(CommandText);
			if (!m.Success)
				throw new VistaDBException("Statement not supported: " + CommandText);
			DataTable table = connection.DataSet.Tables[m.Groups[1].Value];
			if (table == null)
				throw new VistaDBException("Table not found: " + m.Groups[1].Value);
			return (behavior & CommandBehavior.SchemaOnly) != 0 ? table.Clone().CreateDataReader() : table.CreateDataReader();
		}

		/// <summary>
		/// Always throws in this stub, while the real VistaDBCommand runs non-query statements.
		/// </summary>
		public int ExecuteNonQuery() { throw new VistaDBException("Statement not supported: " + CommandText); }

		public object ExecuteScalar()
		{
			using (IDataReader reader = ExecuteReader())
				return reader.Read() ? reader.GetValue(0) : null;
		}

		public IDbDataParameter CreateParameter() { throw new NotSupportedException(); }
		public void Cancel() { }
		public void Prepare() { }
		public void Dispose() { }
	}
}
