/*
 * A user control for editing a VistaDB connection's connection string through a database file box
 * and a password box. Whenever a connection is assigned through Connection, its string is rebuilt
 * from the boxes at once, and again each time either box loses focus. The file button only fills
 * the database box, so the connection picks up that path on the next Leave. Every string built
 * here opens the database in non-exclusive read-only mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VistaDB;
using VistaDB.Provider;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public class VistaDBConnectionEditForm : UserControl
	{
		private VistaDBConnection _connection;

		private IContainer components;

		private TextBox edtDatabase;

		private Label lblDatabase;

		private Button btnSelectDatabaseFile;

		private TextBox edtPassword;

		private Label lblPassword;

		private OpenFileDialog openDBDialog;

		public VistaDBConnection Connection
		{
			get
			{
				return this._connection;
			}
			set
			{
				this.SetConnection(value);
			}
		}

		public VistaDBConnectionEditForm()
		{
			this.InitializeComponent();
			Helpers.Localizer.LocalizeUserControl(this);
		}

		/// <summary>
		/// Assigning null drops the reference without touching the old connection, and assigning
		/// the same instance does nothing at all.
		/// </summary>
		private void SetConnection(VistaDBConnection value)
		{
			if (this._connection != value)
			{
				this._connection = value;
				if (this._connection != null)
				{
					this.UpdateConnection();
				}
			}
		}

		/// <summary>
		/// The existing connection string is replaced entirely, not merged, so on assignment it
		/// takes whatever the boxes hold, which is empty text in a freshly built control. An empty
		/// password box leaves Password unset.
		/// </summary>
		private void UpdateConnection()
		{
			VistaDBConnectionStringBuilder vistaDBConnectionStringBuilder = new VistaDBConnectionStringBuilder();
			vistaDBConnectionStringBuilder.DataSource = this.edtDatabase.Text;
			vistaDBConnectionStringBuilder.OpenMode = VistaDBDatabaseOpenMode.NonexclusiveReadOnly;
			if (this.edtPassword.Text.Length > 0)
			{
				vistaDBConnectionStringBuilder.Password = this.edtPassword.Text;
			}
			if (this.Connection != null)
			{
				this.Connection.ConnectionString = vistaDBConnectionStringBuilder.ConnectionString;
			}
		}

		/// <summary>
		/// Cancelling leaves the box as it was. Setting Text here raises no Leave event, so the
		/// connection keeps its old path until a box loses focus.
		/// </summary>
		private void btnSelectDatabaseFile_Click(object sender, EventArgs e)
		{
			if (this.openDBDialog.ShowDialog() == DialogResult.OK)
			{
				this.edtDatabase.Text = this.openDBDialog.FileName;
			}
		}

		private void edtPassword_Leave(object sender, EventArgs e)
		{
			this.UpdateConnection();
		}

		private void edtDatabase_Leave(object sender, EventArgs e)
		{
			this.UpdateConnection();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.edtDatabase = new TextBox();
			this.lblDatabase = new Label();
			this.btnSelectDatabaseFile = new Button();
			this.edtPassword = new TextBox();
			this.lblPassword = new Label();
			this.openDBDialog = new OpenFileDialog();
			this.SuspendLayout();
			// 
			// edtDatabase
			// 
			this.edtDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.edtDatabase.Location = new Point(108, 3);
			this.edtDatabase.Name = StringDecoder.DecodeString("", 58631);
			this.edtDatabase.Size = new Size(117, 20);
			this.edtDatabase.TabIndex = 0;
			this.edtDatabase.Leave += new EventHandler(this.edtDatabase_Leave);
			// 
			// lblDatabase
			// 
			this.lblDatabase.Location = new Point(3, 6);
			this.lblDatabase.Name = StringDecoder.DecodeString("", 62175);
			this.lblDatabase.Size = new Size(99, 13);
			this.lblDatabase.TabIndex = 1;
			this.lblDatabase.Text = StringDecoder.DecodeString("", 58356);
			// 
			// btnSelectDatabaseFile
			// 
			this.btnSelectDatabaseFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnSelectDatabaseFile.Location = new Point(231, 1);
			this.btnSelectDatabaseFile.Name = StringDecoder.DecodeString("", 58256);
			this.btnSelectDatabaseFile.Size = new Size(24, 23);
			this.btnSelectDatabaseFile.TabIndex = 2;
			this.btnSelectDatabaseFile.Text = StringDecoder.DecodeString("", 63656);
			this.btnSelectDatabaseFile.UseVisualStyleBackColor = true;
			this.btnSelectDatabaseFile.Click += new EventHandler(this.btnSelectDatabaseFile_Click);
			// 
			// edtPassword
			// 
			this.edtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.edtPassword.Location = new Point(108, 29);
			this.edtPassword.Name = StringDecoder.DecodeString("", 57508);
			this.edtPassword.Size = new Size(117, 20);
			this.edtPassword.TabIndex = 3;
			this.edtPassword.UseSystemPasswordChar = true;
			this.edtPassword.Leave += new EventHandler(this.edtPassword_Leave);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new Point(3, 32);
			this.lblPassword.Name = StringDecoder.DecodeString("", 58344);
			this.lblPassword.Size = new Size(99, 13);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = StringDecoder.DecodeString("", 57387);
			// 
			// openDBDialog
			// 
			this.openDBDialog.DefaultExt = StringDecoder.DecodeString("", 60586);
			this.openDBDialog.Filter = StringDecoder.DecodeString("", 62664);
			// 
			// VistaDBConnectionEditForm
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.edtPassword);
			this.Controls.Add(this.btnSelectDatabaseFile);
			this.Controls.Add(this.lblDatabase);
			this.Controls.Add(this.edtDatabase);
			this.Name = StringDecoder.DecodeString("", 57964);
			this.Size = new Size(258, 54);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
