using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Connection edit frame of the MSSQLMetadataProvider: builds the SqlConnection's connection string.
    /// An empty user name means Windows (integrated) authentication.
    /// </summary>
    [ToolboxItem(false)]
    public class MSSQLConnectionEditForm : System.Windows.Forms.UserControl
    {
        SqlConnection fConnection;

        private IContainer components = null;
        private Label lblServer;
        private TextBox edServer;
        private Label lblDatabase;
        private TextBox edDatabase;
        private Label lblUser;
        private TextBox edUser;
        private Label lblPassword;
        private TextBox edPassword;

        public MSSQLConnectionEditForm()
        {
            InitializeComponent();

            Helpers.Localizer.LocalizeUserControl(this);
        }

        public SqlConnection Connection
        {
            get { return fConnection; }
            set { SetConnection(value); }
        }

        private void SetConnection(SqlConnection value)
        {
            // Reassigning the same instance does not reload the boxes, and assigning null keeps
            // their old text.
            if (fConnection != value)
            {
                fConnection = value;

                if (fConnection != null)
                {
                    SqlConnectionStringBuilder current = new SqlConnectionStringBuilder(fConnection.ConnectionString);
                    edServer.Text = current.DataSource;
                    edDatabase.Text = current.InitialCatalog;
                    edUser.Text = current.UserID;
                    edPassword.Text = current.Password;
                }
            }
        }

        private void UpdateConnectionString()
        {
            // A fresh builder keeps only these four fields; any other keywords in the previous
            // connection string are lost.
            SqlConnectionStringBuilder connStrBuilder = new SqlConnectionStringBuilder();
            connStrBuilder.DataSource = edServer.Text;
            connStrBuilder.InitialCatalog = edDatabase.Text;
            // An empty user name switches to Windows authentication, and the user name and
            // password are then left out, so a password still typed in the box is dropped.
            connStrBuilder.IntegratedSecurity = edUser.Text.Length == 0;
            if (edUser.Text.Length > 0)
            {
                connStrBuilder.UserID = edUser.Text;
                connStrBuilder.Password = edPassword.Text;
            }

            // Without a connection the edits are kept only in the text boxes.
            if (Connection != null)
                Connection.ConnectionString = connStrBuilder.ConnectionString;
        }

        private void edit_Leave(object sender, EventArgs e)
        {
            // Leaving a box whose text was not changed leaves the connection string untouched.
            if (((TextBox)sender).Modified)
                UpdateConnectionString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void AddRow(Label label, string text, TextBox edit, int top, int tabIndex)
        {
            // Label sits 3 px lower to line up with the 20 px box; rows are 26 apart (3, 29, 55,
            // 81).
            label.Location = new Point(4, top + 3);
            label.Size = new Size(95, 13);
            label.Text = text;
            edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edit.Location = new Point(105, top);
            edit.Size = new Size(124, 20);
            edit.TabIndex = tabIndex;
            edit.Leave += new EventHandler(edit_Leave);
            Controls.Add(label);
            Controls.Add(edit);
        }

        private void InitializeComponent()
        {
            lblServer = new Label();
            edServer = new TextBox();
            lblDatabase = new Label();
            edDatabase = new TextBox();
            lblUser = new Label();
            edUser = new TextBox();
            lblPassword = new Label();
            edPassword = new TextBox();
            SuspendLayout();
            edServer.Name = "edServer";
            edDatabase.Name = "edDatabase";
            edUser.Name = "edUser";
            edPassword.Name = "edPassword";
            edPassword.UseSystemPasswordChar = true;
            AddRow(lblServer, "Server", edServer, 3, 0);
            AddRow(lblDatabase, "Database", edDatabase, 29, 1);
            AddRow(lblUser, "User", edUser, 55, 2);
            AddRow(lblPassword, "Password", edPassword, 81, 3);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "MSSQLConnectionEditForm";
            Size = new Size(232, 107);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
