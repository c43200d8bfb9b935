/*
 * Connects Oracle to the metadata-provider framework by implementing the base class's connection
 * and SQL hooks on an OracleConnection. The static constructor registers the type with the
 * provider list once, before the class is first used. Queries and commands both open the
 * connection on demand through Connect and run with CommandTimeout. Any failure is wrapped in an
 * exception whose localized message includes the SQL text. CreateConnectionEditFrame passes the
 * connection to an OracleConnectionEditForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
  [ToolboxItem(true)]
  [System.Drawing.ToolboxBitmap(typeof(OracleMetadataProvider))]
  public class OracleMetadataProvider : BaseMetadataProvider
  {
    static OracleMetadataProvider()
    {
      Helpers.MetadataProviderList.RegisterMetadataProvider(typeof(OracleMetadataProvider));
    }

    public OracleMetadataProvider() : base()
    {
    }

    public OracleMetadataProvider(IContainer container)
      : this()
    {
      // Adding to the container ties this component's disposal to the container's owner.
      container.Add(this);
    }

    private OracleConnection currentConnection;

    [Browsable(true)]
    public override IDbConnection Connection
    {
      get
      {
        return currentConnection;
      }
      set
      {
        if (currentConnection != value)
        {
          // The cast throws for a connection that is not an OracleConnection. Null passes through.
          currentConnection = (OracleConnection)value;
        }
      }
    }

    protected override bool IsConnected()
    {
      // State is tested as flags, so any state that includes Open counts as connected.
      return Connection != null && ((Connection.State & ConnectionState.Open) == ConnectionState.Open);
    }

    protected override void DoConnect()
    {
      base.DoConnect();
      // A null connection is rejected with a localized error before Open or Close is called.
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
        throw new Exception(string.Format(Helpers.Localizer.GetString("strNoConnectionObject", Constants.strNoConnectionObject), "Connection"));
    }

    protected override IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
    {
      OracleDataReader reader;
      OracleCommand command;
      try
      {
        if (!Connected)
          Connect();
        command = currentConnection.CreateCommand();
        command.CommandTimeout = CommandTimeout;
        command.CommandText = sql;
        // SchemaOnly with KeyInfo returns column and key metadata without fetching rows. The open
        // reader goes to the caller.
        if (schemaOnly)
          reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
        else
          reader = command.ExecuteReader();
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format(Helpers.Localizer.GetString("strErrorExecQuery", Constants.strErrorExecQuery), sql, ex.Message), ex);
      }
      return reader;
    }

    protected override void ExecSQLInternal(string sql)
    {
      try
      {
        if (!Connected)
          Connect();
        OracleCommand command = currentConnection.CreateCommand();
        command.CommandTimeout = CommandTimeout;
        command.CommandText = sql;
        command.ExecuteNonQuery();
      }
      catch (Exception e)
      {
        // Here only the original message is kept, not the original exception as an inner
        // exception.
        throw new Exception(string.Format(Helpers.Localizer.GetString("strErrorExecQuery", Constants.strErrorExecQuery), sql, e.Message));
      }
    }

    public override string GetMetadataProviderDescription()
    {
      return "Oracle Server Metadata Provvider";
    }

    public override bool CanCreateInternalConnection()
    {
      return true;
    }

    protected override void CreateAndBindInternalConnectionObj()
    {
      base.CreateAndBindInternalConnectionObj();
      Connection = new OracleConnection();
      AddInternalConnectionObject(Connection);
    }

    protected override UserControl CreateConnectionEditFrame(Component owner)
    {
      OracleConnectionEditForm frame = new OracleConnectionEditForm();
      // The frame gets this same object, and assigning it overwrites its string with the frame's
      // empty data source and integrated security.
      if (Connection != null)
        frame.Connection = currentConnection;
      return frame;
    }
  }
}
