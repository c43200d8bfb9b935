/*
 * Lets a user edit an OracleConnection's connection string with a data source box, an
 * authentication drop-down, and user name and password boxes. Every way of changing it ends in
 * CreateOracleConnection: picking an item in the drop-down, leaving an edited text box, or
 * assigning a new connection. That method builds a fresh string from the current control values
 * and writes it onto the assigned connection. Nothing is read back from the connection into the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
  [global::System.ComponentModel.ToolboxItem(false)]
  public class OracleConnectionEditForm : UserControl
  {
    OracleConnection currentConnection;
    private IContainer components = null;
    private Label lblPassword;
    private TextBox txtPassword;
    private TextBox txtUser;
    private Label lblConnType;
    private ComboBox comboConnType;
    private Label lblDataSource;
    private TextBox txtDataSource;
    private Label lblUser;

    public OracleConnection Connection
    {
      get 
      {
        return currentConnection;
      }
      set
      {
        // Assigning the same instance again does nothing. A new non-null connection at once
        // receives the string built from the controls.
        if (currentConnection != value)
        {
          currentConnection = value;
          if (currentConnection != null)
            FillFrame();
        }
      }
    }

    #region Initialization
    public OracleConnectionEditForm()
    {
      InitializeComponent();
      Helpers.Localizer.LocalizeUserControl(this);
      // Setting index 0 raises SelectedIndexChanged, but Connection is still null here, so no
      // string is written.
      comboConnType.SelectedIndex = 0;
      txtPassword.Enabled = false;
      txtUser.Enabled = false;
    }

    private void InitializeComponent()
    {
      lblPassword = new Label();
      txtPassword = new TextBox();
      txtUser = new TextBox();
      lblConnType = new Label();
      comboConnType = new ComboBox();
      lblDataSource = new Label();
      txtDataSource = new TextBox();
      lblUser = new Label();
      this.SuspendLayout();
      // 
      // lblPassword
      // 
      lblPassword.Location = new Point(7, 85);
      lblPassword.Name = "lblPassword";
      lblPassword.Size = new Size(122, 13);
      lblPassword.TabIndex = 16;
      lblPassword.Text = "Password:";
      // 
      // txtPassword
      // 
      txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtPassword.Location = new Point(135, 82);
      txtPassword.Name = "txtPassword";
      txtPassword.Size = new Size(131, 20);
      txtPassword.TabIndex = 14;
      txtPassword.UseSystemPasswordChar = true;
      txtPassword.Leave += new EventHandler(txtPassword_Leave);
      // 
      // txtUser
      // 
      txtUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtUser.Location = new Point(135, 56);
      txtUser.Name = "txtUser";
      txtUser.Size = new Size(131, 20);
      txtUser.TabIndex = 13;
      txtUser.Leave += new EventHandler(txtDatabase_Leave);
      // 
      // lblConnType
      // 
      lblConnType.Location = new Point(7, 32);
      lblConnType.Name = "lblConnType";
      lblConnType.Size = new Size(122, 13);
      lblConnType.TabIndex = 15;
      lblConnType.Text = "Authentication:";
      // 
      // comboConnType
      // 
      comboConnType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      comboConnType.DropDownStyle = ComboBoxStyle.DropDownList;
      comboConnType.FormattingEnabled = true;
      comboConnType.Items.AddRange(new object[] { "Integrated security", "User name and password" });
      comboConnType.Location = new Point(135, 29);
      comboConnType.Name = "comboConnType";
      comboConnType.Size = new Size(131, 21);
      comboConnType.TabIndex = 12;
      comboConnType.SelectedIndexChanged += new EventHandler(comboConnType_SelectedIndexChanged);
      // 
      // lblDataSource
      // 
      lblDataSource.Location = new Point(7, 6);
      lblDataSource.Name = "lblDataSource";
      lblDataSource.Size = new Size(122, 13);
      lblDataSource.TabIndex = 11;
      lblDataSource.Text = "Data source:";
      // 
      // txtDataSource
      // 
      txtDataSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtDataSource.Location = new Point(135, 3);
      txtDataSource.Name = "txtDataSource";
      txtDataSource.Size = new Size(131, 20);
      txtDataSource.TabIndex = 10;
      txtDataSource.Text = string.Empty;
      txtDataSource.Leave += new EventHandler(txtConnStr_Leave);
      // 
      // lblUser
      // 
      lblUser.Location = new Point(7, 59);
      lblUser.Name = "lblUser";
      lblUser.Size = new Size(122, 13);
      lblUser.TabIndex = 17;
      lblUser.Text = "User name:";
      // 
      // OracleConnectionEditForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(lblUser);
      this.Controls.Add(lblPassword);
      this.Controls.Add(txtPassword);
      this.Controls.Add(txtUser);
      this.Controls.Add(lblConnType);
      this.Controls.Add(comboConnType);
      this.Controls.Add(lblDataSource);
      this.Controls.Add(txtDataSource);
      this.Name = "OracleConnectionEditForm";
      this.Size = new Size(274, 110);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #region Connection operations
    private void comboConnType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 0 means integrated security, so the credential boxes are disabled. Index 1 enables
      // them.
      switch (comboConnType.SelectedIndex)
      {
        case 0:
          {
            txtUser.Enabled = false;
            txtPassword.Enabled = false;
            break;
          }
        case 1:
          {
            txtUser.Enabled = true;
            txtPassword.Enabled = true;
            break;
          }
      }
      CreateOracleConnection();
    }

    private void txtConnStr_Leave(object sender, EventArgs e)
    {
      // Modified is set by user edits, so leaving an untouched box causes no rebuild.
      if (txtDataSource.Modified)
        CreateOracleConnection();
    }

    private void txtPassword_Leave(object sender, EventArgs e)
    {
      if (txtPassword.Modified)
        CreateOracleConnection();
    }

    private void txtDatabase_Leave(object sender, EventArgs e)
    {
      if (txtUser.Modified)
        CreateOracleConnection();
    }
    #endregion

    #region Methods
    private void FillFrame()
    {
      CreateOracleConnection();
    }

    private void CreateOracleConnection()
    {
      OracleConnectionStringBuilder builder = new OracleConnectionStringBuilder();
      builder.DataSource = txtDataSource.Text;

      // Only index 1 supplies credentials. Index 0, or no selection (-1), falls to default and
      // turns on integrated security.
      switch (comboConnType.SelectedIndex)
      {
        case 1:
          {
            builder.IntegratedSecurity = false;
            builder.UserID = txtUser.Text;
            builder.Password = txtPassword.Text;
            break;
          }
        default:
          {
            builder.IntegratedSecurity = true;
            break;
          }
      }
      // With no connection assigned, the built string is dropped.
      if (Connection != null)
        (Connection).ConnectionString = builder.ConnectionString;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    } 
    #endregion
  }
}
