/*
 * Shows an ODBC connection's connection string in a multiline text box and writes the user's edits
 * back to that same connection object. Assigning the Connection property loads its string into the
 * box, and leaving the box after an edit copies the text into the connection. The control holds no
 * other copy of the string, so changes take effect on the connection at once.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Data.Odbc;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

    ///<summary>
    /// This is a ODBCConnectionEditForm.
    /// </summary>	
    [ToolboxItem(false)]
    public class ODBCConnectionEditForm : UserControl
    {
        private OdbcConnection cn = null;
        
        public OdbcConnection Connection
        {
            get { return cn; }
            set
            {
                // Comparing references means that assigning the same connection again does not
                // reload the box, so unsaved text in it stays as typed.
                if (cn!=value)
                {	
                    cn=value;
                    edConnectionString.Text = Connection.ConnectionString;
                }
            }
        }

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lConnectionString;
        private System.Windows.Forms.TextBox edConnectionString;

        public ODBCConnectionEditForm()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();

            // Localize form
            Helpers.Localizer.LocalizeUserControl(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only owned components are disposed when called from Dispose(); the base class is
            // always given the chance to clean up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lConnectionString = new System.Windows.Forms.Label();
            this.edConnectionString = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lConnectionString
            // 
            this.lConnectionString.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lConnectionString.Location = new System.Drawing.Point(3, 8);
            this.lConnectionString.Name = "lConnectionString";
            this.lConnectionString.Size = new System.Drawing.Size(175, 13);
            this.lConnectionString.TabIndex = 1;
            this.lConnectionString.Text = "ConnectionString:";
            // 
            // edConnectionString
            // 
            this.edConnectionString.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.edConnectionString.Location = new System.Drawing.Point(3, 27);
            this.edConnectionString.Multiline = true;
            this.edConnectionString.Name = "edConnectionString";
            this.edConnectionString.Size = new System.Drawing.Size(175, 132);
            this.edConnectionString.TabIndex = 2;
            this.edConnectionString.Leave += new System.EventHandler(this.edConnectionString_Leave);
            // 
            // ODBCConnectionEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edConnectionString);
            this.Controls.Add(this.lConnectionString);
            this.Name = "ODBCConnectionEditForm";
            this.Size = new System.Drawing.Size(181, 162);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The text is copied back only when the user has changed the box, so tabbing through
        /// without typing leaves the connection string untouched.
        /// </summary>
        private void edConnectionString_Leave(object sender, System.EventArgs e)
        {
            if (edConnectionString.Modified)
                Connection.ConnectionString = edConnectionString.Text;
        }
    }
}
