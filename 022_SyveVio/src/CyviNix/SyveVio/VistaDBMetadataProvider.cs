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

		private void SetConnectionObj(IDbConnection value)
		{
			if (this.internalConnectionObj != (object)value)
				this.internalConnectionObj = (VistaDBConnection)value;
		}

		protected override bool IsConnected()
		{
			return this.Connection != null && 
				((this.Connection.State & ConnectionState.Open) == ConnectionState.Open);
		}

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

		protected override IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			IDataReader resultReader;

			try
			{
				bool connectedStateBefore = this.Connected;
				VistaDBCommand command;
				if (!connectedStateBefore)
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
				bool connectedStateBefore = this.Connected;
				VistaDBCommand command;
				if (!connectedStateBefore)
					this.Connect();
				command = this.internalConnectionObj.CreateCommand();
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Helpers.Localizer.GetString("MetadataProvider_Comm_ErrorExecQuery", Constants.strErrorExecQuery), sql, ex.Message));
			}
		}

		public override void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			bool wasConnected = this.Connected;
			if (!wasConnected)
			{
				this.Connect();
			}

			try
			{
				DataTable tables = this.internalConnectionObj.GetSchema("Tables", null);

				MetadataObjectFetcherFromDatatable mainQuery = new MetadataObjectFetcherFromDatatable(objects, loadingOptions);
				mainQuery.NameFieldName = "TableName";
				mainQuery.TypeFieldName = StringDecoder.DecodeString("", 60375);
				mainQuery.TableType = new string[]{VistaDBConnection.UserTableType};
				mainQuery.SystemTableType = new string[]{VistaDBConnection.SystemTableType};
				mainQuery.Datatable = tables;
				mainQuery.LoadMetadata();

				DataTable views = internalConnectionObj.GetSchema("Views", null);
				mainQuery = new MetadataObjectFetcherFromDatatable(objects, loadingOptions);
				mainQuery.NameFieldName = "TableName";
				mainQuery.Datatable = views;
				mainQuery.DefaultObjectType = MetadataType.View;
				mainQuery.LoadMetadata();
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
			bool wasConnected = this.Connected;
			if (!wasConnected)
			{
				this.Connect();
			}

			try
			{
				DataTable fkeys = this.internalConnectionObj.GetSchema("ForeignKeys", null);

				// the keys of the table being loaded, one key per referenced table
				DataTable tableKeys = fkeys.Clone();
				foreach (DataRow row in fkeys.Select("", "TableName"))
					if (Convert.ToString(row["ForeignKeyTable"]) == foreignKeys.Parent.Object.Name)
						tableKeys.ImportRow(row);

				MetadataForeignKeysFetcherFromDatatable mainQuery = new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions);
				mainQuery.PkSchemaFieldName = "TableSchema";
				mainQuery.PkNameFieldName = "TableName";
				mainQuery.PkFieldName = "PrimaryKeyColumn";
				mainQuery.ForeignKeyIdFieldName = "TableName";

				mainQuery.FkFieldName = "ForeignKeyColumn";
				mainQuery.Datatable = tableKeys;

				mainQuery.LoadMetadata();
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

		protected override void CreateAndBindInternalConnectionObj()
		{
			base.CreateAndBindInternalConnectionObj();

			this.Connection = new VistaDBConnection();

			base.AddInternalConnectionObject(this.Connection);
		}

		protected override UserControl CreateConnectionEditFrame(System.ComponentModel.Component owner)
		{
			VistaDBConnectionEditForm result = new VistaDBConnectionEditForm();
			result.Connection = internalConnectionObj;
			return result;
		}
	}
}
