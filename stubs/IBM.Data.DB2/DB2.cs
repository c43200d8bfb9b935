// Stand-in for IBM.Data.DB2 (IBM's DB2 provider for the .NET Framework), which no registry serves.
// Only the members the DB2 metadata provider calls. There is no DB2 client behind it: Open() fails with
// DB2Exception naming the server, and commands or GetSchema on a connection that is not open fail as ADO.NET does.
using System;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2
{
	public static class DB2MetaDataCollectionNames
	{
		public const string Tables = "Tables";
		public const string ForeignKeys = "ForeignKeys";
	}

	public class DB2Exception : DbException
	{
		public DB2Exception(string message) : base(message) { }
	}

	public class DB2ConnectionStringBuilder : DbConnectionStringBuilder
	{
		string Get(string key) { return ContainsKey(key) ? (string)this[key] : ""; }
		public string Server { get { return Get("Server"); } set { this["Server"] = value; } }
		public string Database { get { return Get("Database"); } set { this["Database"] = value; } }
		public string UserID { get { return Get("UID"); } set { this["UID"] = value; } }
		public string Password { get { return Get("PWD"); } set { this["PWD"] = value; } }
	}

	public class DB2Connection : IDbConnection
	{
		public DB2Connection() { ConnectionString = ""; }
		public DB2Connection(string connectionString) { ConnectionString = connectionString; }

		public string ConnectionString { get; set; }
		public int ConnectionTimeout { get { return 0; } }
		public string Database { get { return new DB2ConnectionStringBuilder { ConnectionString = ConnectionString }.Database; } }
		/// <summary>
		/// Always Closed in this stub, so DB2Command's open check always throws. The real
		/// connection reports Open after Open().
		/// </summary>
		public ConnectionState State { get { return ConnectionState.Closed; } }

		public void Open()
		{
			throw new DB2Exception("No DB2 client library: cannot connect to server '" +
				new DB2ConnectionStringBuilder { ConnectionString = ConnectionString }.Server + "'.");
		}

		public void Close() { }
		public void Dispose() { }
		public void ChangeDatabase(string databaseName) { throw new InvalidOperationException("The connection is not open."); }
		public IDbTransaction BeginTransaction() { throw new InvalidOperationException("The connection is not open."); }
		public IDbTransaction BeginTransaction(IsolationLevel il) { return BeginTransaction(); }
		public DB2Command CreateCommand() { return new DB2Command { Connection = this }; }
		IDbCommand IDbConnection.CreateCommand() { return CreateCommand(); }

		public DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			throw new InvalidOperationException("The connection is not open.");
		}
	}

	/// <summary>Reader type the commands return; with no client, no command ever returns one.</summary>
	public abstract class DB2DataReader : DbDataReader
	{
	}

	public class DB2Command : IDbCommand
	{
		public string CommandText { get; set; }
		public int CommandTimeout { get; set; }
		public CommandType CommandType { get; set; }
		public IDbConnection Connection { get; set; }
		/// <summary>
		/// Throws in this stub, while the real DB2Command returns its parameter collection.
		/// </summary>
		public IDataParameterCollection Parameters { get { throw new NotSupportedException(); } }
		public IDbTransaction Transaction { get; set; }
		public UpdateRowSource UpdatedRowSource { get; set; }

		void CheckOpen()
		{
			if (Connection == null || Connection.State != ConnectionState.Open)
				throw new InvalidOperationException("The connection is not open.");
		}

		public DB2DataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
		public DB2DataReader ExecuteReader(CommandBehavior behavior) { CheckOpen(); return null; }
		IDataReader IDbCommand.ExecuteReader() { return ExecuteReader(); }
		IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
		public int ExecuteNonQuery() { CheckOpen(); return 0; }
		public object ExecuteScalar() { CheckOpen(); return null; }
		public IDbDataParameter CreateParameter() { throw new NotSupportedException(); }
		public void Cancel() { }
		public void Prepare() { }
		public void Dispose() { }
	}
}
