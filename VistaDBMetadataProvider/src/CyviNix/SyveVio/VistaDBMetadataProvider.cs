/*
 * A metadata provider that runs a base metadata provider's work on a VistaDB connection. The
 * static constructor registers the type with the provider list the first time the type is used.
 * The connection is either set from outside through Connection or created by
 * CreateAndBindInternalConnectionObj, and the edit frame works on that same instance. Queries,
 * commands and both loaders first connect if needed. The loaders then read GetSchema tables and
 * hand them to fetchers that fill the given metadata lists.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Provider;

namespace CyviNix.SyveVio
{
	[ToolboxBitmap(typeof(VistaDBMetadataProvider)), ToolboxItem(true)]
	public class VistaDBMetadataProvider: BaseMetadataProvider
	{
		#region Fields

		/// <summary>
		/// This is the provider's only connection reference; Connection exposes it as
		/// IDbConnection.
		/// </summary>
		VistaDBConnection internalConnectionObj;		

		#endregion

		#region Properties

		[Browsable(true)]
		public override IDbConnection Connection
		{
			get
			{
				return this.internalConnectionObj;
			}
			set
			{
				this.SetConnectionObj(value);
			}
		}

		#endregion
		#region Constructors
		
		static VistaDBMetadataProvider()
		{
			Helpers.MetadataProviderList.RegisterMetadataProvider(typeof(VistaDBMetadataProvider));
		}

		public VistaDBMetadataProvider()
			: base()
		{
		}

		public VistaDBMetadataProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		#endregion

		/// <summary>
		/// A non-null connection that is not a VistaDBConnection makes the cast throw
		/// InvalidCastException, while null is stored as is.
		/// </summary>
		private void SetConnectionObj(IDbConnection value)
		{
			if (this.internalConnectionObj != value)
				this.internalConnectionObj = (VistaDBConnection)value;
		}

		/// <summary>
		/// The bit test counts any state that includes Open as connected.
		/// </summary>
		protected override bool IsConnected()
		{
			return this.Connection != null && 
				((this.Connection.State & ConnectionState.Open) == ConnectionState.Open);
		}

		/// <summary>
		/// The base step runs first. A missing connection then throws the localized error before
		/// Open is tried.
		/// </summary>
		protected override void DoConnect()
		{
			base.DoConnect();
			this.CheckConnectionSet();
			this.Connection.Open();
		}

		protected override void DoDisconnect()
		{
			base.DoDisconnect();
			this.CheckConnectionSet();
			this.Connection.Close();
		}

		protected override void CheckConnectionSet()
		{
			if (this.Connection == null)
			{
				throw new Exception(
					string.Format(Helpers.Localizer.GetString("MetadataProvider_ConnectionIsNull", Constants.strNoConnectionObject), typeof(VistaDBConnection).Name));
			}
		}

		/// <summary>
		/// The reader is returned still open, so the caller must close it. With schemaOnly it
		/// carries column and key information but no rows. Any failure, including a failed Connect,
		/// is wrapped with the SQL text and message, and the original exception is kept as inner.
		/// </summary>
		protected override IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			IDataReader resultReader;

			try
			{
				VistaDBCommand command;
				if (!this.Connected)
					this.Connect();
				command = this.internalConnectionObj.CreateCommand();
				command.CommandText = sql;
				
				if (schemaOnly)
					resultReader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
				else
					resultReader = command.ExecuteReader();
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Helpers.Localizer.GetString("MetadataProvider_Comm_ErrorExecQuery", Constants.strErrorExecQuery), sql, ex.Message), ex);
			}

			return resultReader;
		}

		protected override void ExecSQLInternal(string sql)
		{
			try
			{
				VistaDBCommand command;
				if (!this.Connected)
					this.Connect();
				command = this.internalConnectionObj.CreateCommand();
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// This wrapped exception carries the original only as message text, not as an
				// inner exception.
				throw new Exception(string.Format(Helpers.Localizer.GetString("MetadataProvider_Comm_ErrorExecQuery", Constants.strErrorExecQuery), sql, ex.Message));
			}
		}

		public override void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			if (!this.Connected)
			{
				this.Connect();
			}

			try
			{
				// Table rows are sorted by their type column into user tables and system tables.
				DataTable tables = this.internalConnectionObj.GetSchema("Tables", null);

				MetadataObjectFetcherFromDatatable fetcher = new MetadataObjectFetcherFromDatatable(objects, loadingOptions);
				fetcher.NameFieldName = "TableName";
				fetcher.TypeFieldName = StringDecoder.DecodeString("", 60375);
				fetcher.TableType = new string[]{VistaDBConnection.UserTableType};
				fetcher.SystemTableType = new string[]{VistaDBConnection.SystemTableType};
				fetcher.Datatable = tables;
				fetcher.LoadMetadata();

				// Views are loaded in a second pass with a fresh fetcher into the same list, and
				// each is typed View by default.
				DataTable views = internalConnectionObj.GetSchema("Views", null);
				fetcher = new MetadataObjectFetcherFromDatatable(objects, loadingOptions);
				fetcher.NameFieldName = "TableName";
				fetcher.Datatable = views;
				fetcher.DefaultObjectType = MetadataType.View;
				fetcher.LoadMetadata();
			}
			catch (VistaDBException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		
		public override void LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			if (!this.Connected)
			{
				this.Connect();
			}

			try
			{
				DataTable fkeys = this.internalConnectionObj.GetSchema("ForeignKeys", null);

				// the keys of the table being loaded, one key per referenced table
				DataTable tableKeys = fkeys.Clone();
				// Only rows whose ForeignKeyTable equals the parent object's name exactly are
				// kept, so this needs foreignKeys.Parent.Object to be set. For example, with
				// parent "Orders" a row for "Orders" is kept and one for "orders" is not.
				foreach (DataRow row in fkeys.Select("", "TableName"))
					if (Convert.ToString(row["ForeignKeyTable"]) == foreignKeys.Parent.Object.Name)
						tableKeys.ImportRow(row);

				MetadataForeignKeysFetcherFromDatatable fetcher = new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions);
				fetcher.PkSchemaFieldName = "TableSchema";
				// Under this mapping TableName is the referenced table, and PrimaryKeyColumn is
				// its column.
				fetcher.PkNameFieldName = "TableName";
				fetcher.PkFieldName = "PrimaryKeyColumn";
				fetcher.ForeignKeyIdFieldName = "TableName";

				fetcher.FkFieldName = "ForeignKeyColumn";
				fetcher.Datatable = tableKeys;

				fetcher.LoadMetadata();
			}
			catch (VistaDBException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public override string GetMetadataProviderDescription()
		{
			return "Metadata provider for VistaDB database engine";
		}

		public override bool CanCreateInternalConnection()
		{
			return true;
		}

		/// <summary>
		/// The new connection goes through the Connection setter and is then registered with the
		/// base, so the base sees the same instance this provider uses.
		/// </summary>
		protected override void CreateAndBindInternalConnectionObj()
		{
			base.CreateAndBindInternalConnectionObj();

			this.Connection = new VistaDBConnection();

			base.AddInternalConnectionObject(this.Connection);
		}

		/// <summary>
		/// The control shares this provider's connection, so edits made in it rewrite the
		/// provider's connection string directly.
		/// </summary>
		protected override UserControl CreateConnectionEditFrame(System.ComponentModel.Component owner)
		{
			VistaDBConnectionEditForm result = new VistaDBConnectionEditForm();
			result.Connection = internalConnectionObj;
			return result;
		}
	}
}
