/*
 * Supplies query and metadata access for a QueryBuilder over an OdbcConnection, registering the
 * type with the provider list the first time the class is used. Every SQL call and metadata load
 * connects first if the connection is closed. Schemas are read from the TABLE_SCHEM column of the
 * "Tables" schema collection. Objects are loaded by switching to the requested database, passing
 * the tables and views of the requested schema to a fetcher, and then switching back. The provider
 * can also create its own connection and hands out an edit control bound to the current one.
 */
namespace CyviNix.SyveVio
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.ComponentModel;
    using System.ComponentModel.Design;

	/// <summary>
    /// This component is a metadata provider that can be attached to a QueryBuilder.
    /// It supports metadata extraction from any database that has ODBC connectivity.
    /// </summary>
    [ToolboxBitmap(typeof(CyviNix.SyveVio.ODBCMetadataProvider))]
    [ToolboxItem(true)]
    public class ODBCMetadataProvider : BaseMetadataProvider
    {
        /// <summary>
        /// This is the only store behind Connection; the property exposes it as IDbConnection.
        /// </summary>
        private OdbcConnection cn = null;
        [Browsable(true)]
        public override IDbConnection Connection
        {
            get { return cn; }
            set 
            {
                // The cast means assigning an IDbConnection that is not an OdbcConnection throws
                // InvalidCastException.
                if (cn!=value)
                    cn = (OdbcConnection)value;
            }
        }


        #region Constructors/Destructors
        // Metadata extraction provider is registered on static
        // constructor of the class.
        static ODBCMetadataProvider()
        {
            // A static constructor runs once, before the type is first used, so registration
            // happens only once.
            Helpers.MetadataProviderList.RegisterMetadataProvider(typeof(ODBCMetadataProvider));
        }

        // Default constructor
        public ODBCMetadataProvider()
            : base()
        {
        }

        // Constructor for Windows Form designer support
        public ODBCMetadataProvider(IContainer container)
            : this()
        {
            // Adding to the designer's container lets the container dispose this component along
            // with the form.
            container.Add(this);
        }
        #endregion Constructors/Destructors

        protected override bool IsConnected()
        {
            // A null connection counts as disconnected; State is tested as flags so that Open
            // combined with another flag still counts.
            return ((Connection != null) && ((Connection.State & ConnectionState.Open) == ConnectionState.Open));
        }

        protected override void DoConnect()
        {
            base.DoConnect();
            CheckConnectionSet();
            Connection.Open();
        }
        
        protected override void DoDisconnect()
        {
            base.DoDisconnect();
            CheckConnectionSet();
            Connection.Close();
        }

        /// <summary>
        /// The localized message is formatted with the runtime class name, so subclasses report
        /// their own name.
        /// </summary>
        protected override void CheckConnectionSet()
        {
            if (Connection == null)
                throw new Exception(string.Format(Helpers.Localizer.GetString("strNoConnectionObject", Helpers.strNoConnectionObject), this.GetType().Name));
        }

        /// <summary>
        /// Opens lazily; schemaOnly asks the driver for column and key information without
        /// returning rows. The caller owns the returned reader. Any failure, including a failed
        /// connect, is rethrown as a plain Exception carrying the SQL text and the original
        /// message.
        /// </summary>
        protected override System.Data.IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
        {
            try
            {
                if (!Connected)
                    Connect();

                OdbcCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                
                if (schemaOnly)
                    return cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
                else
                    return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Helpers.Localizer.GetString("strErrorExecQuery", Helpers.strErrorExecQuery), sql, ex.Message));
            }

        }

        /// <summary>
        /// Runs a statement for its side effects; the affected-row count is discarded, and errors
        /// are wrapped as in PrepareSQLDatasetInternal.
        /// </summary>
        protected override void ExecSQLInternal(string sql)
        {
            try
            {
                if (!Connected)
                    Connect();

                OdbcCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Helpers.Localizer.GetString("strErrorExecQuery", Helpers.strErrorExecQuery), sql, ex.Message));
            }
        }

        public override void LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
        {
            if (!Connected)
                Connect();

            // the schemas are those the tables and views are in
            using (MetadataNamespacesFetcherFromDatatable schemaFetcher = new MetadataNamespacesFetcherFromDatatable(schemas, MetadataType.Schema, loadingOptions))
            {
                schemaFetcher.NameFieldName = "TABLE_SCHEM";
                schemaFetcher.Datatable = cn.GetSchema("Tables");
                schemaFetcher.LoadMetadata();
            }
        }

        public override void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            if (!Connected)
                Connect();

            // Saved first so the finally block can restore the database the connection started in.
            string currentDatabase = Connection.Database;
            MetadataNamespace database = objects.Parent.Database;
            MetadataNamespace schema = objects.Parent.Schema;
            try
            {
	            // The database is changed only when the parent node names one; otherwise the
	            // current database is used.
	            if (database != null && !string.IsNullOrEmpty(database.Name))
	                Connection.ChangeDatabase(database.Name);

                try
                {
                    MetadataObjectFetcherFromDatatable metadataFetcher = new MetadataObjectFetcherFromDatatable(objects, loadingOptions);
                    metadataFetcher.NameFieldName = "TABLE_NAME";
                    metadataFetcher.TypeFieldName = "TABLE_TYPE";
                    // These lists map the driver's TABLE_TYPE strings to metadata kinds.
                    metadataFetcher.TableType = new string[4] { "TABLE", "BASE TABLE", "LINK", "ALIAS" };
                    metadataFetcher.SystemTableType = new string[2] { "SYSTEM TABLE", "SYSTEM" };
                    metadataFetcher.ViewType = new string[1] { "VIEW" };
                    metadataFetcher.SystemViewType = "SYSTEM VIEW";

                    // Tables
                    DataTable dt = SchemaRows(cn.GetSchema("Tables"), schema);
                    // The one fetcher is reused for both passes, so its default type is reset
                    // before each load.
                    metadataFetcher.DefaultObjectType = MetadataType.Table;
                    metadataFetcher.Datatable = dt;
                    metadataFetcher.LoadMetadata();

                    // Views
                    dt = SchemaRows(cn.GetSchema("Views"), schema);
                    metadataFetcher.DefaultObjectType = MetadataType.View;
                    metadataFetcher.Datatable = dt;
                    metadataFetcher.LoadMetadata();
                }
                catch (OdbcException odbcEx)
                {
                    throw odbcEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
                // This runs even when loading fails, and it calls ChangeDatabase only if the
                // database actually changed.
                if (Connection.Database != currentDatabase)
                    Connection.ChangeDatabase(currentDatabase);
            }
        }

        // The rows of one schema (ODBC's TABLE_SCHEM column); all rows when no schema node is being loaded.
        private static DataTable SchemaRows(DataTable table, MetadataNamespace schema)
        {
            // With no schema the original table is returned as it is, not a copy.
            if (schema == null)
                return table;
            // Clone copies only the columns, and ImportRow then copies each matching row. For
            // example, a schema named "dbo" keeps only rows whose TABLE_SCHEM is "dbo".
            DataTable result = table.Clone();
            foreach (DataRow row in table.Rows)
                if (Convert.ToString(row["TABLE_SCHEM"]) == schema.Name)
                    result.ImportRow(row);
            return result;
        }

        public override string GetMetadataProviderDescription()
        {
            return "ODBCMetadataProvider";
        }

        /// <summary>
        /// Returning true lets the base class call CreateAndBindInternalConnectionObj when no
        /// connection was supplied.
        /// </summary>
        public override bool CanCreateInternalConnection()
        {
            return true;
        }

        /// <summary>
        /// The new connection starts with no connection string and is assigned through the
        /// property, then handed to the base class as an internal connection.
        /// </summary>
        protected override void CreateAndBindInternalConnectionObj()
        {
            base.CreateAndBindInternalConnectionObj();

            // create new ODBC connection object
            Connection = new OdbcConnection();
            AddInternalConnectionObject(Connection);
        }


        protected override System.Windows.Forms.UserControl CreateConnectionEditFrame(Component owner)
        {
            // The control edits the provider's own connection, so text entered in it changes this
            // provider's connection string directly.
            ODBCConnectionEditForm f = new ODBCConnectionEditForm();
            f.Connection = cn;
            return f;
        }
    }
}
