/*
 * A user control with four text boxes (server, database, user, password) that edits the connection
 * string of a MySqlConnection. Assigning Connection loads the connection's current settings into
 * the boxes through SetConnection. After that, leaving any box the user changed rebuilds the
 * string from all four boxes in UpdateConnectionString and writes it onto the bound object. With
 * no connection bound, edits stay only in the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace CyviNix.SyveVio
{
    /// <exclude/>
    [ToolboxItem(false)]
    public class MySQLConnectionEditForm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The connection being edited; the control only reads and writes its ConnectionString and
        /// never opens, closes or disposes it.
        /// </summary>
        MySqlConnection fConnection;

        private IContainer components = null;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox leUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox leServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox lePassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox leDBX;

        public MySQLConnectionEditForm()
        {
            InitializeComponent();

            Helpers.Localizer.LocalizeUserControl(this);
        }


        //==========================================================================

        public MySqlConnection Connection
        {
            get { return fConnection; }
            set { SetConnection(value); }
        }

        //==============================================

        private void SetConnection(MySqlConnection value)
        {
            // Reassigning the same object does nothing, so the boxes are not reloaded over the
            // user's typing; assigning null drops the reference but leaves the boxes' text.
            if (fConnection != value)
            {
                fConnection = value;

                if (fConnection != null)
                {
                    // The boxes start from the connection's own settings, so binding the form
                    // keeps them.
                    MySqlConnectionStringBuilder current = new MySqlConnectionStringBuilder(fConnection.ConnectionString);
                    leServer.Text = current.Server;
                    leDBX.Text = current.Database;
                    leUser.Text = current.UserID;
                    lePassword.Text = current.Password;
                    UpdateConnectionString();
                }
            }
        }

        /// <summary>
        /// Starts from an empty builder, so the resulting string holds only these four keys and
        /// none carried over from the connection's previous string.
        /// </summary>
        private void UpdateConnectionString()
        {
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder connStrBuilder =
                new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();

            connStrBuilder.Server = leServer.Text;
            connStrBuilder.Database = leDBX.Text;
            connStrBuilder.UserID = leUser.Text;

            // An empty password box leaves the Password key out instead of writing an empty one.
            if (lePassword.Text.Length > 0)
                connStrBuilder.Password = lePassword.Text;

            if (Connection != null)
                Connection.ConnectionString = connStrBuilder.ConnectionString;
        }

        //==========================================================================

        private void leServer_Leave(object sender, EventArgs e)
        {
            // Modified is set by user typing and cleared when Text is assigned in code, so boxes
            // just filled by SetConnection do not trigger a rewrite on leave.
            if (leServer.Modified)
                UpdateConnectionString();
        }

        private void leDBX_Leave(object sender, EventArgs e)
        {
            if (leDBX.Modified)
                UpdateConnectionString();
        }

        private void cbUser_Leave(object sender, EventArgs e)
        {
            if (leUser.Modified)
                UpdateConnectionString();
        }

        private void cbPassword_Leave(object sender, EventArgs e)
        {
            if (lePassword.Modified)
                UpdateConnectionString();
        }


        /// <summary>
        /// Each while runs at most once because of its break, so the loops act as if checks:
        /// designer components are disposed only when disposing is true and components exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            while (disposing)
            {
                while (components != null)
                {
                    components.Dispose();
                    break;
                }

                break;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.leUser = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.leServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lePassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.leDBX = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "User";
            // 
            // leUser
            // 
            this.leUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leUser.Location = new System.Drawing.Point(105, 55);
            this.leUser.Name = "leUser";
            this.leUser.Size = new System.Drawing.Size(124, 20);
            this.leUser.TabIndex = 2;
            this.leUser.Leave += new System.EventHandler(this.cbUser_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Server";
            // 
            // leServer
            // 
            this.leServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leServer.Location = new System.Drawing.Point(105, 3);
            this.leServer.Name = "leServer";
            this.leServer.Size = new System.Drawing.Size(124, 20);
            this.leServer.TabIndex = 0;
            this.leServer.Leave += new System.EventHandler(this.leServer_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Password";
            // 
            // lePassword
            // 
            this.lePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lePassword.Location = new System.Drawing.Point(105, 81);
            this.lePassword.Name = "lePassword";
            this.lePassword.Size = new System.Drawing.Size(124, 20);
            this.lePassword.TabIndex = 3;
            this.lePassword.UseSystemPasswordChar = true;
            this.lePassword.Leave += new System.EventHandler(this.cbPassword_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "DBX";
            // 
            // leDBX
            // 
            this.leDBX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leDBX.Location = new System.Drawing.Point(105, 29);
            this.leDBX.Name = "leDBX";
            this.leDBX.Size = new System.Drawing.Size(124, 20);
            this.leDBX.TabIndex = 1;
            this.leDBX.Leave += new System.EventHandler(this.leDBX_Leave);
            // 
            // MySQLConnectionEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.leUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.leServer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lePassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.leDBX);
            this.Name = "MySQLConnectionEditForm";
            this.Size = new System.Drawing.Size(232, 107);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
