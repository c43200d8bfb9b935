/*
 * Provides DB2 metadata to the host framework and supplies a panel for editing the DB2 connection.
 * The provider holds a DB2Connection and opens or closes it around the base connect and disconnect
 * hooks. It runs SQL by connecting on demand, then reads the Tables and ForeignKeys schema
 * collections, filters them in memory and passes the rows to fetcher objects that fill the
 * metadata lists. The edit panel shares the provider's connection object and rebuilds its
 * connection string from four text boxes whenever an edited box loses focus.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows;
using System.Windows.Forms;
using IBM.Data.DB2;

namespace CyviNix.SyveVio {
	#region class DB2MetadataProvider
	
	[System.ComponentModel.ToolboxItem(true), ToolboxBitmap(typeof(DB2MetadataProvider))]
	public class DB2MetadataProvider : BaseMetadataProvider
	{
		private DB2Connection fConnection = null;
		/// <summary>
		/// Cache for GetDefaultDatabaseName, null until a lookup succeeds; a failed lookup sets it
		/// back to null so the next call retries, and Dispose releases it.
		/// </summary>
		private SQLQualifiedName fDefaultDatabaseName = null;

		#region Properties
		
		[Browsable(true)]
		public override IDbConnection Connection
		{
			get
			{
				return fConnection;
			}
			set
			{
				this.SetConnection(value);
			}
		}

		#endregion

		/// <summary>
		/// Runs once, before the type is first used, so the provider is in the registry before any
		/// instance exists.
		/// </summary>
		static DB2MetadataProvider() {
			// Register this metadata provider on system startup
			Helpers.MetadataProviderList.RegisterMetadataProvider(typeof(DB2MetadataProvider));
		}

		public DB2MetadataProvider(): base() {}

		/// <summary>
		/// Adding itself to the container means disposing the container also disposes this
		/// provider.
		/// </summary>
		public DB2MetadataProvider(System.ComponentModel.IContainer container): this() {
			container.Add(this);
		}

		/// <summary>
		/// Only the cached name is released here; the connection is left to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (fDefaultDatabaseName != null) {
				fDefaultDatabaseName.Dispose();
				fDefaultDatabaseName = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Assigning the current instance does nothing; any other value is cast, so a non-DB2
		/// connection throws InvalidCastException, while null simply clears the field.
		/// </summary>
		private void SetConnection(IDbConnection value)
		{
			if (fConnection != value)
				fConnection = (DB2Connection) value;
		}

		protected override bool IsConnected()
		{
			// Tests the Open bit of State, so a state that combines Open with other flags still
			// counts as connected.
			return (Connection != null) && ((Connection.State & ConnectionState.Open) == ConnectionState.Open);
		}

		protected override void DoConnect()
		{
			while (true) {
				// Throws before base.DoConnect, so with no connection set neither the base hook
				// nor Open runs.
				CheckConnectionSet();
				break;
			}
			base.DoConnect();

			Connection.Open();
		}

		protected override void DoDisconnect()
		{
			while (true) {
				CheckConnectionSet();
				break;
			}
			base.DoDisconnect();

			Connection.Close();
		}

		protected override void CheckConnectionSet()
		{
			if (Connection == null) {
				throw new Exception(string.Format(Helpers.Localizer.GetString("SNoConnectionObject", Helpers.strNoConnectionObject),
					"DB2"
				));
			}
		}

		/// <summary>
		/// Runs at most two passes: a pass that finds the provider disconnected calls Connect, and
		/// a pass that finds it connected runs the query. For example, if it starts disconnected,
		/// pass 0 connects and pass 1 executes. If both passes find it disconnected, null is
		/// returned. Any exception is rethrown with a localized message holding the SQL and the
		/// original message.
		/// </summary>
		protected override IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			DB2DataReader reader = null;

			try {
				const int tries = 2;
				for (int i = 0; i < tries; i++) {

					if (Connected) {
						DB2Command command = fConnection.CreateCommand();
						command.CommandText = sql;

						if (schemaOnly)
							reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
						else
							reader = command.ExecuteReader();
						break;
					}
					else
						// connect and try again
						Connect(); 
				}
			} 
			catch (Exception e) {
				throw new Exception(string.Format(Helpers.Localizer.GetString("ErrorExecQuery", Helpers.strErrorExecQuery), sql, e.Message));
			}
			return reader;
		}

		/// <summary>
		/// Follows the same two-pass connect-then-run pattern; if both passes find the provider
		/// disconnected, it returns without running the statement or raising an error.
		/// </summary>
		protected override void ExecSQLInternal(string sql)
		{
			try {
				const int tries = 2;
				for (int i = 0; i < tries; i++) {
					if (Connected) {
						DB2Command command = fConnection.CreateCommand();
						command.CommandText = sql;

						command.ExecuteNonQuery();
						break;
					}
					else
						// connect and try again
						Connect(); 
					
				}
			} 
			catch(Exception e) {
				throw new Exception(string.Format(Helpers.Localizer.GetString("ErrorExecQuery", Helpers.strErrorExecQuery), sql, e.Message));
			}
		}

		public override void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			// ensure connection is open
			if (!Connected)
				Connect();

			try {
				// the tables of the schema being loaded (all tables without a schema node)
				DataTable tables = RowsOf(fConnection.GetSchema(DB2MetaDataCollectionNames.Tables, null),
					"OWNER", objects.Parent.Schema != null ? objects.Parent.Schema.Name : null);
				MetadataObjectFetcherFromDatatable mdFetcher
					= new MetadataObjectFetcherFromDatatable(objects, loadingOptions);
				mdFetcher.NameFieldName = "TABLE_NAME";
				mdFetcher.TypeFieldName = "TYPE";
				// TYPE values are sorted into categories: TABLE as user tables, SYSTEM TABLE as
				// system tables, both VIEW and SYSTEM VIEW as views, and SYNONYM as synonyms.
				mdFetcher.TableType =  new string[] { "TABLE" } ;
				mdFetcher.SystemTableType =  new string[] { "SYSTEM TABLE" } ;
				mdFetcher.ViewType =  new string[] { "VIEW", "SYSTEM VIEW" } ;
				mdFetcher.SynonymType =  "SYNONYM" ;
				mdFetcher.Datatable = tables;
				mdFetcher.LoadMetadata();
			}
			catch (DB2Exception e) {
				throw e;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public override void LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			// ensure connection is open
			if (!Connected)
				Connect();

			try {
				// the foreign keys of the table being loaded
				MetadataObject table = foreignKeys.Parent.Object;
				// Matches FKEY_NAME against the table's name, then narrows by FKEY_OWNER only when
				// the table has a schema. For table ORDERS in schema SALES, rows must have
				// FKEY_NAME "ORDERS" and FKEY_OWNER "SALES".
				DataTable foreignKeyRows = RowsOf(fConnection.GetSchema(DB2MetaDataCollectionNames.ForeignKeys, null), "FKEY_NAME", table.Name);
				if (table.Schema != null)
					foreignKeyRows = RowsOf(foreignKeyRows, "FKEY_OWNER", table.Schema.Name);
				MetadataForeignKeysFetcherFromDatatable mdFetcher = new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions);
				mdFetcher.PkSchemaFieldName = "UNIQUE_OWNER" ;
				// Both the schema and the database of the referenced key are read from
				// UNIQUE_OWNER.
				mdFetcher.PkDatabaseFieldName = "UNIQUE_OWNER" ;
				mdFetcher.PkNameFieldName = "UNIQUE_NAME" ;
				mdFetcher.PkFieldName = "PK_COLUMN" ;
				mdFetcher.FkFieldName = "FK_COLUMN" ;
				mdFetcher.OrdinalFieldName = "ORDINAL" ;
				mdFetcher.Datatable = foreignKeyRows;
				mdFetcher.LoadMetadata();
			}
			catch (DB2Exception e) {
				throw e;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		// The rows whose column has the value; all rows for a null value.
		private static DataTable RowsOf(DataTable table, string column, string value)
		{
			if (value == null)
				return table;
			// Clone copies the columns without rows, and ImportRow copies each match, so the
			// source table is never changed. The comparison is ordinal and case-sensitive, and
			// DBNull cells convert to an empty string, so they never match a non-empty value.
			DataTable result = table.Clone();
			foreach (DataRow row in table.Rows)
				if (Convert.ToString(row[column]) == value)
					result.ImportRow(row);
			return result;
		}

		/// <summary>
		/// Returns the cached name when there is one. Otherwise it runs the lookup query and adds
		/// the first column of the first row as one name part. If the query returns no rows, an
		/// empty name is cached. If any step throws, null is returned and cached.
		/// </summary>
		public SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
		{
			IDataReader reader = null;
			if (fDefaultDatabaseName != null) {
				return fDefaultDatabaseName;
			}

			fDefaultDatabaseName = new SQLQualifiedName(sqlContext);
		
			try {
				reader = ExecSQL("select user from dual", false);
				if (reader.Read()) {
					fDefaultDatabaseName.AddName(reader.GetString(0),false);
				}
			}
			catch {
				fDefaultDatabaseName =  null;
			}
			finally {
				// Closes the reader on both the success and the failure path, unless it is already
				// closed.
				if (reader != null) {
					if (!reader.IsClosed)
						reader.Close();
				}
			}
			return fDefaultDatabaseName;
		}

		public override string GetMetadataProviderDescription()
		{
			return "DB2";
		}

		public override bool CanCreateInternalConnection()
		{
			return true;
		}

		/// <summary>
		/// Assigning through the Connection property routes the new DB2Connection through
		/// SetConnection before it is registered as an internally owned object.
		/// </summary>
		protected override void CreateAndBindInternalConnectionObj()
		{
			base.CreateAndBindInternalConnectionObj();
			Connection = new DB2Connection();
			AddInternalConnectionObject(Connection);
		}

		protected override UserControl CreateConnectionEditFrame(Component owner)
		{
			DB2ConnectionEditForm connectionEditFrame = new DB2ConnectionEditForm();
			// Setting a non-null connection immediately rewrites its connection string from this
			// panel's text boxes.
			connectionEditFrame.Connection = fConnection;
			return connectionEditFrame;
		}
	}
	
	#endregion

	#region class DB2ConnectionEditForm

	[System.ComponentModel.ToolboxItem(false)]
	public class DB2ConnectionEditForm : System.Windows.Forms.UserControl
	{
		private IBM.Data.DB2.DB2Connection fConnection = null;

		#region Properties
		
		public IBM.Data.DB2.DB2Connection Connection
		{
			get
			{
				return fConnection;
			}
			set
			{
				this.SetConnection(value);
			}
		}

		#endregion
		public DB2ConnectionEditForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeUserControl(this);
		}

		private void SetConnection(DB2Connection value)
		{
			// Reassigning the same connection does not rebuild its connection string; a null value
			// clears the field without rebuilding.
			if (fConnection != value)
			{
				fConnection = value;
				if (fConnection != null)
					UpdateConnectionString();
			}
		}

		private void tbServer_Leave(object sender, System.EventArgs e)
		{
			// Modified is set by user edits and never reset here, so after the first edit every
			// later Leave of this box rebuilds the string.
			if (tbServer.Modified)
				UpdateConnectionString();
		}

		private void tbDatabase_Leave(object sender, System.EventArgs e)
		{
			if (tbDatabase.Modified)
				UpdateConnectionString();
		}

		private void tbUser_Leave(object sender, System.EventArgs e)
		{
			if (tbUser.Modified)
				UpdateConnectionString();
		}

		private void tbPassword_Leave(object sender, System.EventArgs e)
		{
			if (tbPassword.Modified)
				UpdateConnectionString();
		}

		/// <summary>
		/// Rebuilds the string from all four boxes at once, so editing a single field rewrites the
		/// whole connection string. An exception from the assignment is discarded.
		/// </summary>
		private void UpdateConnectionString()
		{
			DB2ConnectionStringBuilder connStringBuilder = new DB2ConnectionStringBuilder();
			connStringBuilder.Server = tbServer.Text;
			connStringBuilder.Database = tbDatabase.Text;
			connStringBuilder.UserID = tbUser.Text;
			connStringBuilder.Password = tbPassword.Text;

			if (Connection != null) {
				try {
					Connection.ConnectionString = connStringBuilder.ConnectionString;
				} catch {}
			}
		}
		
		#region Visual designer
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			// Only designer components are disposed; the shared connection belongs to the
			// provider.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbUser = new System.Windows.Forms.Label();
			this.tbUser = new System.Windows.Forms.TextBox();
			this.lbServer = new System.Windows.Forms.Label();
			this.tbServer = new System.Windows.Forms.TextBox();
			this.lbPassword = new System.Windows.Forms.Label();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lbDatabase = new System.Windows.Forms.Label();
			this.tbDatabase = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbUser
			// 
			this.lbUser.Location = new System.Drawing.Point(4, 58);
			this.lbUser.Name = "lbUser";
			this.lbUser.Size = new System.Drawing.Size(95, 13);
			this.lbUser.TabIndex = 19;
			this.lbUser.Text = "strAustUser";
			// 
			// tbUser
			// 
			this.tbUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbUser.Location = new System.Drawing.Point(105, 55);
			this.tbUser.Name = "tbUser";
			this.tbUser.Size = new System.Drawing.Size(125, 20);
			this.tbUser.TabIndex = 2;
			this.tbUser.Leave += new System.EventHandler(this.tbUser_Leave);
			// 
			// lbServer
			// 
			this.lbServer.Location = new System.Drawing.Point(4, 6);
			this.lbServer.Name = "lbServer";
			this.lbServer.Size = new System.Drawing.Size(95, 13);
			this.lbServer.TabIndex = 18;
			this.lbServer.Text = "strAustServer";
			// 
			// tbServer
			// 
			this.tbServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbServer.Location = new System.Drawing.Point(105, 3);
			this.tbServer.Name = "tbServer";
			this.tbServer.Size = new System.Drawing.Size(125, 20);
			this.tbServer.TabIndex = 0;
			this.tbServer.Leave += new System.EventHandler(this.tbServer_Leave);
			// 
			// lbPassword
			// 
			this.lbPassword.Location = new System.Drawing.Point(4, 84);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(95, 13);
			this.lbPassword.TabIndex = 17;
			this.lbPassword.Text = "strAustPassword";
			// 
			// tbPassword
			// 
			this.tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbPassword.Location = new System.Drawing.Point(105, 81);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new System.Drawing.Size(125, 20);
			this.tbPassword.TabIndex = 3;
			this.tbPassword.UseSystemPasswordChar = true;
			this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
			// 
			// lbDatabase
			// 
			this.lbDatabase.Location = new System.Drawing.Point(4, 32);
			this.lbDatabase.Name = "lbDatabase";
			this.lbDatabase.Size = new System.Drawing.Size(95, 13);
			this.lbDatabase.TabIndex = 14;
			this.lbDatabase.Text = "Database:";
			// 
			// tbDatabase
			// 
			this.tbDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbDatabase.Location = new System.Drawing.Point(105, 29);
			this.tbDatabase.Name = "tbDatabase";
			this.tbDatabase.Size = new System.Drawing.Size(125, 20);
			this.tbDatabase.TabIndex = 1;
			this.tbDatabase.Leave += new System.EventHandler(this.tbDatabase_Leave);
			// 
			// DB2ConnectionEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbUser);
			this.Controls.Add(this.tbUser);
			this.Controls.Add(this.lbServer);
			this.Controls.Add(this.tbServer);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.lbDatabase);
			this.Controls.Add(this.tbDatabase);
			this.Name = "DB2ConnectionEditForm";
			this.Size = new System.Drawing.Size(233, 108);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		/// <summary>
		/// The tab order runs Server, Database, User and Password (0–3); each text box's Leave
		/// handler feeds UpdateConnectionString.
		/// </summary>
		private System.Windows.Forms.Label lbDatabase;
		private System.Windows.Forms.TextBox tbDatabase;
		private System.Windows.Forms.Label lbUser;
		private System.Windows.Forms.TextBox tbUser;
		private System.Windows.Forms.Label lbServer;
		private System.Windows.Forms.TextBox tbServer;
		private System.Windows.Forms.Label lbPassword;
		private System.Windows.Forms.TextBox tbPassword;
	}

	#endregion
}
