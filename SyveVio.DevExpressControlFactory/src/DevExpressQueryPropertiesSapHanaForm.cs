/*
 * A modal dialog that edits the select mode (default, ALL or DISTINCT) and the optional TOP row
 * count of a SAP HANA subquery. Edit stores the target object and the SQL context, LoadProps
 * copies the query's current settings into the controls, and the dialog is shown. SaveProps writes
 * the controls back only when the result is OK, so Cancel leaves the query unchanged. Before the
 * form closes with any result other than Cancel, OnClosing calls CheckCanClose, and a TOP
 * expression that fails to parse keeps the dialog open with a message.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CyviNix.SyveVio
{
    /// <summary>
	/// Provides the UI capabilities to modify a SelectExpression object.
	/// </summary>
    public class DevExpressQueryPropertiesSapHanaForm : XtraForm, IBasePropertiesForm
    {
        /// <summary>
        /// Check style shared by the three select-mode check edits, which share RadioGroupIndex 0
        /// so that checking one unchecks the others.
        /// </summary>
        private const CheckStyles RbtnCheckStyle = (CheckStyles)(-1);

        #region Constructors and Destructor

        /// <summary>
        /// Constructs a new instance of the DevExpressQueryPropertiesSapHanaForm class.
        /// </summary>
        public DevExpressQueryPropertiesSapHanaForm()
        {
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this); 
            // Subscribed after InitializeComponent so that chbTopEnabled already exists; the
            // matching unsubscribe is in Dispose.
            this.chbTopEnabled.CheckedChanged += new System.EventHandler(this.chbTopEnabled_CheckedChanged);

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Runs on every Dispose call, whatever the value of disposing, before the components
			// are released.
			this.chbTopEnabled.CheckedChanged -= new System.EventHandler(this.chbTopEnabled_CheckedChanged);
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion


        #region Overrides
        
        /// <summary>
        /// Raises the Closing event of the form.
        /// This member overrides Form.OnClosing(Closing).
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancel skips validation so the user can always leave; OK or any other result must
            // pass CheckCanClose, and the exception it throws becomes the message text.
            if (this.DialogResult != DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    e.Cancel = false;
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    MessageBox.Show(ex.Message);
                }
            }
            base.OnClosing(e);
        }
        #endregion

        #region Properties
                
        /// <summary>
		/// Returns the associated <see cref="BaseSQLContext"/>.
		/// </summary>
        public BaseSQLContext SQLContext
        {
			get 
			{
                return this.sqlContext; 
			}
		}

        #endregion

        #region Methods

        /// <summary>
        /// Initializes form controls with the values extracted from the associated SelectExpression.
        /// </summary>
        protected void LoadProps()
        {
            // The object passed to Edit must be a UnionSubQuery or this cast throws; its QueryAST
            // is the expression being edited, cached for SaveProps.
            unionSubQuery = (UnionSubQuery)unionQueryObject;
            query = unionSubQuery.QueryAST;
            if (query.SelectMode is SQLSubQuerySelectModeAll)
            {
                rbtnSelectAll.Checked = true;
            }
            else if (query.SelectMode is SQLSubQuerySelectModeDistinct)
            {
                rbtnSelectDistinct.Checked = true;
            }
            else
            {
                // Any select mode that is neither ALL nor DISTINCT, including null, is shown as
                // Default.
                rbtnSelectDefault.Checked = true;
            }

            // The extender must be the SAP HANA extender; it is kept so that SaveProps can update
            // the same Top part.
            extender = (SapHanaSubQuerySelectExpressionExtender)query.Extender;
            chbTopEnabled.Checked = (extender.Top != null);
            if (extender.Top != null)
            {
                // Converts the stored count expression back to SQL text so it can be edited as
                // plain text.
                edtTopCount.Text = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
            }
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged, so the count box's enabled state might otherwise be stale.
            this.chbTopEnabled_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Assigns values of the form controls to the target SelectExpression.
        /// </summary>
        protected void SaveProps()
        {
            if (rbtnSelectAll.Checked)
            {
                query.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            }
            else if (rbtnSelectDistinct.Checked)
            {
                query.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            }
            else
            {
                // Null is the Default choice, matching how LoadProps reads it.
                query.SelectMode = null;
            }

            if (chbTopEnabled.Checked)
            {
                // A fresh part is built on each save; an existing part of the same type takes its
                // values through Assign and stays the same instance, and one of another type is
                // replaced.
                SQLSubQueryTopPart top = new SQLSubQueryTopRows(SQLContext);
                if (extender.Top == null)
                {
                    extender.Top = top;
                }
                else
                {
                    if (extender.Top.GetType() != top.GetType())
                    {
                        extender.Top = top;
                    }
                    else
                    {
                        extender.Top.Assign(top);
                    }
                }

                // ParseExpression throws on invalid text, but CheckCanClose has already parsed the
                // same text before OK could close the form.
                if (extender.Top is SQLSubQueryTopPercent)
                {
                    ((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression(edtTopCount.Text);
                }
                else if (extender.Top is SQLSubQueryTopRows)
                {
                    ((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression(edtTopCount.Text);
                }
            }
            else
            {
                // Turning TOP off disposes the old part before the reference is cleared.
                if (extender.Top != null)
                {
                    extender.Top.Dispose();
                }
                extender.Top = null;
            }
        }

        /// <summary>
        /// Parses the TOP text only to validate it; the result is discarded and any exception
        /// reaches OnClosing.
        /// </summary>
        protected void CheckCanClose()
        {
            if (chbTopEnabled.Checked)
            {
                SQLContext.ParseExpression(edtTopCount.Text);
            }
        }

        /// <summary>
		/// Opens a dialog to modify the provided object.
		/// </summary>
		/// <example>Opening a dialog to modify a select query.
		/// <code>
		/// IQueryBuilder queryBuilder;
        /// // Get the query builder
		/// // ...
		/// // Show SelectQuery Properties dialog
		/// new DevExpressQueryPropertiesSapHanaForm().Edit(queryBuilder.SQLUpdatingStrategy.AST.RootNode.FirstSubQuery.QueryAST, queryBuilder.SQLContext);
		/// </code>
		/// </example>
		/// <param name="obj">A <see cref="SelectExpression"/> object to be modified.</param>
		/// <param name="sqlContext">The associated <see cref="BaseSQLContext"/>.</param>
		/// <returns><b>true</b> if the user selected Ok; <b>false</b> if the user selected Cancel.</returns>
		public bool Edit(object obj, BaseSQLContext sqlContext)
		{
            // Both fields must be set before LoadProps, which reads them through the SQLContext
            // property and the cast above.
            this.unionQueryObject = obj; 
            this.sqlContext = sqlContext;
			this.LoadProps();
			bool result = this.ShowDialog() == DialogResult.OK;
			if (result)
			{
				this.SaveProps();
			}
			return result;
		}

        #endregion

        private void chbTopEnabled_CheckedChanged(Object sender, EventArgs e)
        {
            // The count box is editable only while TOP is checked; SaveProps ignores its text
            // otherwise.
            edtTopCount.Enabled = chbTopEnabled.Checked;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.btnCancel = new SimpleButton();
			this.btnOk = new SimpleButton();
			this.gbTopOptions = new GroupControl();
			this.rbtnSelectAll = new CheckEdit();
			this.rbtnSelectDistinct = new CheckEdit();
			this.rbtnSelectDefault = new CheckEdit();
			this.gbTop = new GroupControl();
			this.edtTopCount = new TextEdit();
			this.chbTopEnabled = new CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.gbTopOptions)).BeginInit();
			this.gbTopOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbtnSelectAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbtnSelectDistinct.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbtnSelectDefault.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbTop)).BeginInit();
			this.gbTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtTopCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTopEnabled.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(306, 158);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(225, 158);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			// 
			// gbTopOptions
			// 
			this.gbTopOptions.Controls.Add(this.rbtnSelectAll);
			this.gbTopOptions.Controls.Add(this.rbtnSelectDistinct);
			this.gbTopOptions.Controls.Add(this.rbtnSelectDefault);
			this.gbTopOptions.Location = new System.Drawing.Point(12, 12);
			this.gbTopOptions.Name = "gbTopOptions";
			this.gbTopOptions.Size = new System.Drawing.Size(369, 102);
			this.gbTopOptions.TabIndex = 0;
			this.gbTopOptions.Text = "SELECT Options";
			// 
			// rbtnSelectAll
			// 
			this.rbtnSelectAll.Location = new System.Drawing.Point(5, 74);
			this.rbtnSelectAll.Name = "rbtnSelectAll";
			this.rbtnSelectAll.Properties.Caption = "SELECT ALL";
			this.rbtnSelectAll.Properties.CheckStyle = RbtnCheckStyle;
			this.rbtnSelectAll.Properties.RadioGroupIndex = 0;
			this.rbtnSelectAll.Size = new System.Drawing.Size(359, 19);
			this.rbtnSelectAll.TabIndex = 3;
			// 
			// rbtnSelectDistinct
			// 
			this.rbtnSelectDistinct.Location = new System.Drawing.Point(5, 48);
			this.rbtnSelectDistinct.Name = "rbtnSelectDistinct";
			this.rbtnSelectDistinct.Properties.Caption = "SELECT DISTINCT";
			this.rbtnSelectDistinct.Properties.CheckStyle = RbtnCheckStyle;
			this.rbtnSelectDistinct.Properties.RadioGroupIndex = 0;
			this.rbtnSelectDistinct.Size = new System.Drawing.Size(359, 19);
			this.rbtnSelectDistinct.TabIndex = 1;
			// 
			// rbtnSelectDefault
			// 
			this.rbtnSelectDefault.Location = new System.Drawing.Point(5, 23);
			this.rbtnSelectDefault.Name = "rbtnSelectDefault";
			this.rbtnSelectDefault.Properties.Caption = "Default";
			this.rbtnSelectDefault.Properties.CheckStyle = RbtnCheckStyle;
			this.rbtnSelectDefault.Properties.RadioGroupIndex = 0;
			this.rbtnSelectDefault.Size = new System.Drawing.Size(359, 19);
			this.rbtnSelectDefault.TabIndex = 0;
			// 
			// gbTop
			// 
			this.gbTop.Controls.Add(this.edtTopCount);
			this.gbTop.Controls.Add(this.chbTopEnabled);
			this.gbTop.Location = new System.Drawing.Point(12, 120);
			this.gbTop.Name = "gbTop";
			this.gbTop.ShowCaption = false;
			this.gbTop.Size = new System.Drawing.Size(369, 30);
			this.gbTop.TabIndex = 1;
			// 
			// edtTopCount
			// 
			this.edtTopCount.Location = new System.Drawing.Point(67, 5);
			this.edtTopCount.Name = "edtTopCount";
			this.edtTopCount.Size = new System.Drawing.Size(51, 20);
			this.edtTopCount.TabIndex = 1;
			// 
			// chbTopEnabled
			// 
			this.chbTopEnabled.Location = new System.Drawing.Point(5, 5);
			this.chbTopEnabled.Name = "chbTopEnabled";
			this.chbTopEnabled.Properties.Caption = "TOP";
			this.chbTopEnabled.Size = new System.Drawing.Size(56, 19);
			this.chbTopEnabled.TabIndex = 0;
			// 
			// DevExpressQueryPropertiesSapHanaForm
			// 
			this.AccessibleName = "SELECT Properties";
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(393, 188);
			this.Controls.Add(this.gbTop);
			this.Controls.Add(this.gbTopOptions);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DevExpressQueryPropertiesSapHanaForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SELECT Properties";
			((System.ComponentModel.ISupportInitialize)(this.gbTopOptions)).EndInit();
			this.gbTopOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rbtnSelectAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbtnSelectDistinct.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbtnSelectDefault.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbTop)).EndInit();
			this.gbTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtTopCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTopEnabled.Properties)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

        #region Fields
        #region Components
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private GroupControl gbTopOptions;
        private CheckEdit rbtnSelectAll;
        private CheckEdit rbtnSelectDistinct;
        private CheckEdit rbtnSelectDefault;
        private GroupControl gbTop;
        private CheckEdit chbTopEnabled;
        private TextEdit edtTopCount;
        #endregion

        /// <summary>
        /// Context used to parse and render expressions and to build new select-mode and TOP
        /// objects; set by Edit.
        /// </summary>
        private BaseSQLContext sqlContext;
        private object unionQueryObject;

        /// <summary>
        /// The next three fields are filled by LoadProps and read by SaveProps, so SaveProps is
        /// valid only after LoadProps has run.
        /// </summary>
        private UnionSubQuery unionSubQuery;
        private SQLSubQuerySelectExpression query;
        private SapHanaSubQuerySelectExpressionExtender extender;
        #endregion
    }
}
