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
        private OdbcConnection cn = null;
        [Browsable(true)]
        public override IDbConnection Connection
        {
            get { return cn; }
            set 
            {
                if (cn!=value)
                    cn = (OdbcConnection)value;
            }
        }


        #region Constructors/Destructors
        // Metadata extraction provider is registered on static
        // constructor of the class.
        static ODBCMetadataProvider()
        {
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
            container.Add(this);
        }
        #endregion Constructors/Destructors

        protected override bool IsConnected()
        {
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

        protected override void CheckConnectionSet()
        {
            if (Connection == null)
                throw new Exception(string.Format(Helpers.Localizer.GetString("strNoConnectionObject", Helpers.strNoConnectionObject), this.GetType().Name));
        }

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

        public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (!Connected)
                Connect();

            string currentDatabase = Connection.Database;
            try
            {
	            if (!Helpers.IsQualifiedNameEmpty(database))
	                Connection.ChangeDatabase(database.QualifiedName);

                try
                {
                    MetadataObjectFetcherFromDatatable metadataFetcher = new MetadataObjectFetcherFromDatatable(sqlContext);
                    metadataFetcher.SchemaFieldName = "TABLE_OWNER";
                    metadataFetcher.NameFieldName = "TABLE_NAME";
                    metadataFetcher.TypeFieldName = "TABLE_TYPE";
                    metadataFetcher.TableType = new string[4] { "TABLE", "BASE TABLE", "LINK", "ALIAS" };
                    metadataFetcher.SystemTableType = new string[2] { "SYSTEM TABLE", "SYSTEM" };
                    metadataFetcher.ViewType = new string[1] { "VIEW" };
                    metadataFetcher.SystemViewType = "SYSTEM VIEW";

                    // Tables
                    DataTable dt = cn.GetSchema("Tables");
                    metadataFetcher.DefaultObjectClass = typeof(MetadataTable);
                    metadataFetcher.Datatable = dt;
                    metadataFetcher.LoadMetadata(metadataContainer, metadataFilter, database);

                    // Views
                    dt = cn.GetSchema("Views");
                    metadataFetcher.DefaultObjectClass = typeof(MetadataView);
                    metadataFetcher.Datatable = dt;
                    metadataFetcher.LoadMetadata(metadataContainer, metadataFilter, database);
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
                if (Connection.Database != currentDatabase)
                    Connection.ChangeDatabase(currentDatabase);
            }
        }

        public override string GetMetadataProviderDescription()
        {
            return "ODBCMetadataProvider";
        }

        public override bool CanCreateInternalConnection()
        {
            return true;
        }

        public override void CreateAndBindInternalConnectionObj()
        {
            base.CreateAndBindInternalConnectionObj();

            // create new ODBC connection object
            Connection = new OdbcConnection();
            AddInternalConnectionObject(Connection);
        }


        public override System.Windows.Forms.UserControl CreateConnectionEditFrame(Component owner)
        {
            ODBCConnectionEditForm f = new ODBCConnectionEditForm();
            f.Connection = cn;
            return f;
        }
    }
}
