/*
 * A modal dialog that edits the SQL Server parts of one union sub-query: the select mode (none,
 * DISTINCT or ALL), TOP with its count, PERCENT and WITH TIES, the INTO target, and GROUP BY ALL
 * with CUBE or ROLLUP. Edit stores the context and the object, and LoadProperties copies values
 * from the query tree and its extenders into the controls. ShowDialog then runs the dialog, and
 * SaveProperties writes the controls back only on OK. The fields cached by LoadProperties are what
 * SaveProperties writes through, so loading must come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    public sealed class DevExpressQueryPropertiesMSSQLForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
    {
        private BaseSQLContext _sqlContext;
        /// <summary>
        /// Cast to UnionSubQuery in LoadProperties, so any other object passed to Edit throws
        /// InvalidCastException before the dialog opens.
        /// </summary>
        private object _editedObject;
        private UnionSubQuery _unionSubQuery;
        private SQLSubQuerySelectExpression _selectExpression;
        /// <summary>
        /// Hard casts assume the context builds MSSQL extenders; another extender type throws on
        /// load.
        /// </summary>
        private MSSQLSubQuerySelectExpressionExtender _selectExtender;
        private MSSQLGroupByListExtender _groupByExtender;

        public BaseSQLContext SQLContext
        {
            get
            {
                return _sqlContext;
            }
        }

        public DevExpressQueryPropertiesMSSQLForm()
        {
            // Localization runs after the controls exist, because it works on the captions
            // InitializeComponent set.
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);
            chkTop.CheckedChanged += new EventHandler(chkTop_CheckedChanged);
            chkInto.CheckedChanged += new EventHandler(chkInto_CheckedChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            chkTop.CheckedChanged -= new EventHandler(chkTop_CheckedChanged);
            chkInto.CheckedChanged -= new EventHandler(chkInto_CheckedChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnClosing(CancelEventArgs cea)
        {
            // Cancel and Esc (CancelButton) skip validation, while OK or Enter (AcceptButton) must
            // pass it.
            if (DialogResult != DialogResult.Cancel)
            {
                try
                {
                    ValidateProperties();
                    cea.Cancel = false;
                }
                catch (Exception exc)
                {
                    // Keeps the dialog open with the parse error shown, so a TOP count that cannot
                    // be parsed never reaches SaveProperties.
                    cea.Cancel = true;
                    MessageBox.Show(exc.Message);
                }
            }

            base.OnClosing(cea);
        }

        #region "SubQuery Properties"
        private void LoadProperties()
        {
            _unionSubQuery = (UnionSubQuery)_editedObject;
            _selectExpression = _unionSubQuery.QueryAST;

            // The three select checks form radio group 0, so exactly one is set; a mode other than
            // ALL or DISTINCT shows as "(none)".
            if (_selectExpression.SelectMode is SQLSubQuerySelectModeAll)
                chkSelectAll.Checked = true;
            else if (_selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                chkSelectDistinct.Checked = true;
            else
                chkSelectNone.Checked = true;

            _selectExtender = (MSSQLSubQuerySelectExpressionExtender)_selectExpression.Extender;
            // Setting Checked raises CheckedChanged only when the value changes, so the handler is
            // also called explicitly below to sync the enabled states.
            chkTop.Checked = _selectExtender.Top != null;

            if (_selectExtender.Top != null) 
            {
                chkPercent.Checked = _selectExtender.Top is SQLSubQueryTopPercent;

                if (chkPercent.Checked) 
                {
                    // The stored count expression is turned back into SQL text; SaveProperties
                    // parses that text again.
                    edtCount.Text = ((SQLSubQueryTopPercent)_selectExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
                }
                else
                {
                    edtCount.Text = ((SQLSubQueryTopRows)_selectExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
                }

                chkWithTies.Checked = _selectExtender.Top.WithTies != null;
            }

            chkTop_CheckedChanged(this, System.EventArgs.Empty);

            // When the syntax denies INTO, the group is disabled, and SaveProperties treats that
            // as "no INTO".
            if (!SQLContext.SyntaxProvider.DenyIntoClause)
            {
                grpInto.Enabled = true;
                chkInto.Checked = _selectExtender.Into != null;

                if (_selectExtender.Into != null)
                {
                    edtInto.Text = _selectExtender.Into.GetSQL(SQLContext.SQLBuilderExpression);
                }

                // Called directly for the same reason as the TOP handler: an unchanged Checked
                // raises no event.
                chkInto_CheckedChanged(this, System.EventArgs.Empty);
            }
            else
            {
                grpInto.Enabled = false;
            }
            
            _groupByExtender = (MSSQLGroupByListExtender)_unionSubQuery.QueryColumnList.GroupByAST.Extender;
            chkGroupByAll.Checked = _groupByExtender.All;

            // The indices follow the combo's item order CUBE, ROLLUP, (none), and any unknown
            // value falls back to CUBE. If the item order changes, this switch and the one in
            // SaveProperties must change with it.
            switch (_groupByExtender.GroupWith)
            {
                case MSSQLGroupByWith.Cube:
                    edtGroupWith.SelectedIndex = 0;
                    break;
                case MSSQLGroupByWith.Rollup:
                    edtGroupWith.SelectedIndex = 1;
                    break;
                case MSSQLGroupByWith.None:
                    edtGroupWith.SelectedIndex = 2;
                    break;
                default:
                    edtGroupWith.SelectedIndex = 0;
                    break;
            }
        }

        private void SaveProperties()
        {
            // DISTINCT is tested first, and if neither radio is set the mode becomes null.
            if (chkSelectDistinct.Checked)
            {
                _selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            }
            else if (chkSelectAll.Checked)
            {
                _selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            }
            else
            {
                _selectExpression.SelectMode = null;
            }

            if (chkTop.Checked)
            {
                // A fresh top part is built from the checks each time and then merged into the
                // tree.
                SQLSubQueryTopPart tp;

                if (chkPercent.Checked)
                    tp = new SQLSubQueryTopPercent(SQLContext);
                else
                    tp = new SQLSubQueryTopRows(SQLContext);

                if (chkWithTies.Checked)
                {
                    if (tp.WithTies == null)
                        tp.WithTies = new SQLSubQueryTopWithTies(SQLContext);
                }
                else
                {
                    tp.WithTies = null;
                }

                if (_selectExtender.Top == null)
                {
                    _selectExtender.Top = tp;
                }
                else if (_selectExtender.Top.GetType() != tp.GetType())
                {
                    _selectExtender.Top = tp;
                }
                else
                {
                    _selectExtender.Top.Assign(tp);
                }

                // The count is parsed from the same text that ValidateProperties already parsed
                // before the dialog closed.
                if (_selectExtender.Top is SQLSubQueryTopPercent)
                {
                    ((SQLSubQueryTopPercent)_selectExtender.Top).Count = SQLContext.ParseExpression(edtCount.Text);
                }
                else if (_selectExtender.Top is SQLSubQueryTopRows)
                {
                    ((SQLSubQueryTopRows)_selectExtender.Top).Count = SQLContext.ParseExpression(edtCount.Text);
                }
            }
            else if (_selectExtender.Top != null)
            {
                // Unticking TOP disposes of the existing part and clears it.
                _selectExtender.Top.Dispose();
                _selectExtender.Top = null;
            }

            // Any INTO is always cleared first and rebuilt only when the group is enabled and
            // ticked. So with DenyIntoClause an existing INTO is removed on save.
            if (_selectExtender.Into != null)
            {
                _selectExtender.Into.Dispose();
                _selectExtender.Into = null;
            }

            if (grpInto.Enabled)
            {
                if (chkInto.Checked)
                {
                    // The text is parsed as a qualified name, and its parts are quoted where
                    // needed.
                    _selectExtender.Into = SQLContext.ParseQualifiedNameQuoteIfNeed(edtInto.Text);
                }
            }

            _groupByExtender.All = chkGroupByAll.Checked;

            // This is the inverse of the load mapping: index 0 maps to CUBE, 1 to ROLLUP and 2 to
            // None.
            switch (edtGroupWith.SelectedIndex)
            {
                case 0: _groupByExtender.GroupWith = MSSQLGroupByWith.Cube;
                    break;
                case 1: _groupByExtender.GroupWith = MSSQLGroupByWith.Rollup;
                    break;
                case 2: _groupByExtender.GroupWith = MSSQLGroupByWith.None;
                    break;
                default: _groupByExtender.GroupWith = MSSQLGroupByWith.Cube;
                    break;
            }
        }

        /// <summary>
        /// Only the TOP count is checked here; the parsed result is thrown away and only an
        /// exception matters.
        /// </summary>
        private void ValidateProperties()
        {
            if (chkTop.Checked)
            {
                SQLContext.ParseExpression(edtCount.Text);
            }
        }
        #endregion

        #region "IBasePropertiesForm Members"
        /// <summary>
        /// Returns true only when the dialog closes with OK; on any other result the edited object
        /// is left as it was. SQLContext is null until this call.
        /// </summary>
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            _sqlContext = sqlContext;
            _editedObject = obj;
            LoadProperties();
            // Blocks until the dialog closes, after OnClosing has validated a non-Cancel close.
            bool ok = ShowDialog() == DialogResult.OK;

            if (ok)
            {
                SaveProperties();
            }

            return ok;
        }
        #endregion

        private void chkTop_CheckedChanged(object sender, EventArgs e)
        {
            // Count, Percent and With Ties can only be edited while TOP is ticked; their values
            // stay in place when it is unticked.
            edtCount.Enabled = chkTop.Checked;
            chkPercent.Enabled = chkTop.Checked;
            chkWithTies.Enabled = chkTop.Checked;
        }

        private void chkInto_CheckedChanged(object sender, EventArgs e)
        {
            edtInto.Enabled = chkInto.Checked;
        }

        #region "Designer generated code"

        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl grpTop;
        private DevExpress.XtraEditors.TextEdit edtCount;
        private DevExpress.XtraEditors.CheckEdit chkTop;
        private DevExpress.XtraEditors.GroupControl grpSelect;
        private DevExpress.XtraEditors.CheckEdit chkSelectAll;
        private DevExpress.XtraEditors.CheckEdit chkSelectDistinct;
        private DevExpress.XtraEditors.CheckEdit chkSelectNone;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.GroupControl grpInto;
        private DevExpress.XtraEditors.TextEdit edtInto;
        private DevExpress.XtraEditors.CheckEdit chkInto;
        private DevExpress.XtraEditors.CheckEdit chkPercent;
        private DevExpress.XtraEditors.CheckEdit chkWithTies;
        private DevExpress.XtraEditors.GroupControl grpGroupBy;
        private DevExpress.XtraEditors.CheckEdit chkGroupByAll;
        private DevExpress.XtraEditors.LabelControl lblWith;
        private DevExpress.XtraEditors.ComboBoxEdit edtGroupWith;

        /// <summary>
        /// The Radio check style with RadioGroupIndex 0 makes the three select checks exclusive.
        /// DisableTextEditor limits edtGroupWith to its three items, which keeps SelectedIndex
        /// within what SaveProperties maps.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTop = new DevExpress.XtraEditors.GroupControl();
            this.chkWithTies = new DevExpress.XtraEditors.CheckEdit();
            this.chkPercent = new DevExpress.XtraEditors.CheckEdit();
            this.edtCount = new DevExpress.XtraEditors.TextEdit();
            this.chkTop = new DevExpress.XtraEditors.CheckEdit();
            this.grpSelect = new DevExpress.XtraEditors.GroupControl();
            this.chkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkSelectDistinct = new DevExpress.XtraEditors.CheckEdit();
            this.chkSelectNone = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpInto = new DevExpress.XtraEditors.GroupControl();
            this.edtInto = new DevExpress.XtraEditors.TextEdit();
            this.chkInto = new DevExpress.XtraEditors.CheckEdit();
            this.grpGroupBy = new DevExpress.XtraEditors.GroupControl();
            this.edtGroupWith = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblWith = new DevExpress.XtraEditors.LabelControl();
            this.chkGroupByAll = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).BeginInit();
            this.grpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWithTies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelect)).BeginInit();
            this.grpSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectDistinct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectNone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInto)).BeginInit();
            this.grpInto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtInto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGroupBy)).BeginInit();
            this.grpGroupBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtGroupWith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupByAll.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTop
            // 
            this.grpTop.Controls.Add(this.chkWithTies);
            this.grpTop.Controls.Add(this.chkPercent);
            this.grpTop.Controls.Add(this.edtCount);
            this.grpTop.Controls.Add(this.chkTop);
            this.grpTop.Location = new System.Drawing.Point(12, 115);
            this.grpTop.Name = "grpTop";
            this.grpTop.ShowCaption = false;
            this.grpTop.Size = new System.Drawing.Size(356, 30);
            this.grpTop.TabIndex = 1;
            // 
            // chkWithTies
            // 
            this.chkWithTies.Location = new System.Drawing.Point(206, 5);
            this.chkWithTies.Name = "chkWithTies";
            this.chkWithTies.Properties.Caption = "With Ties";
            this.chkWithTies.Size = new System.Drawing.Size(89, 19);
            this.chkWithTies.TabIndex = 3;
            // 
            // chkPercent
            // 
            this.chkPercent.Location = new System.Drawing.Point(126, 5);
            this.chkPercent.Name = "chkPercent";
            this.chkPercent.Properties.Caption = "Percent";
            this.chkPercent.Size = new System.Drawing.Size(74, 19);
            this.chkPercent.TabIndex = 2;
            // 
            // edtCount
            // 
            this.edtCount.Location = new System.Drawing.Point(60, 5);
            this.edtCount.Name = "edtCount";
            this.edtCount.Size = new System.Drawing.Size(51, 20);
            this.edtCount.TabIndex = 1;
            // 
            // chkTop
            // 
            this.chkTop.Location = new System.Drawing.Point(5, 5);
            this.chkTop.Name = "chkTop";
            this.chkTop.Properties.Caption = "Top:";
            this.chkTop.Size = new System.Drawing.Size(49, 19);
            this.chkTop.TabIndex = 0;
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.chkSelectAll);
            this.grpSelect.Controls.Add(this.chkSelectDistinct);
            this.grpSelect.Controls.Add(this.chkSelectNone);
            this.grpSelect.Location = new System.Drawing.Point(12, 12);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(356, 97);
            this.grpSelect.TabIndex = 0;
            this.grpSelect.Text = "SELECT";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Location = new System.Drawing.Point(5, 73);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Properties.Caption = "ALL";
            this.chkSelectAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSelectAll.Properties.RadioGroupIndex = 0;
            this.chkSelectAll.Size = new System.Drawing.Size(290, 19);
            this.chkSelectAll.TabIndex = 2;
            // 
            // chkSelectDistinct
            // 
            this.chkSelectDistinct.Location = new System.Drawing.Point(5, 48);
            this.chkSelectDistinct.Name = "chkSelectDistinct";
            this.chkSelectDistinct.Properties.Caption = "DISTINCT";
            this.chkSelectDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSelectDistinct.Properties.RadioGroupIndex = 0;
            this.chkSelectDistinct.Size = new System.Drawing.Size(290, 19);
            this.chkSelectDistinct.TabIndex = 1;
            // 
            // chkSelectNone
            // 
            this.chkSelectNone.Location = new System.Drawing.Point(5, 23);
            this.chkSelectNone.Name = "chkSelectNone";
            this.chkSelectNone.Properties.Caption = "(none)";
            this.chkSelectNone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSelectNone.Properties.RadioGroupIndex = 0;
            this.chkSelectNone.Size = new System.Drawing.Size(290, 19);
            this.chkSelectNone.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(212, 257);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(293, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // grpInto
            // 
            this.grpInto.Controls.Add(this.edtInto);
            this.grpInto.Controls.Add(this.chkInto);
            this.grpInto.Location = new System.Drawing.Point(12, 151);
            this.grpInto.Name = "grpInto";
            this.grpInto.ShowCaption = false;
            this.grpInto.Size = new System.Drawing.Size(356, 30);
            this.grpInto.TabIndex = 2;
            // 
            // edtInto
            // 
            this.edtInto.Location = new System.Drawing.Point(60, 5);
            this.edtInto.Name = "edtInto";
            this.edtInto.Size = new System.Drawing.Size(291, 20);
            this.edtInto.TabIndex = 1;
            // 
            // chkInto
            // 
            this.chkInto.Location = new System.Drawing.Point(5, 5);
            this.chkInto.Name = "chkInto";
            this.chkInto.Properties.Caption = "INTO";
            this.chkInto.Size = new System.Drawing.Size(56, 19);
            this.chkInto.TabIndex = 0;
            // 
            // grpGroupBy
            // 
            this.grpGroupBy.Controls.Add(this.edtGroupWith);
            this.grpGroupBy.Controls.Add(this.lblWith);
            this.grpGroupBy.Controls.Add(this.chkGroupByAll);
            this.grpGroupBy.Location = new System.Drawing.Point(12, 187);
            this.grpGroupBy.Name = "grpGroupBy";
            this.grpGroupBy.ShowCaption = false;
            this.grpGroupBy.Size = new System.Drawing.Size(356, 30);
            this.grpGroupBy.TabIndex = 3;
            // 
            // edtGroupWith
            // 
            this.edtGroupWith.Location = new System.Drawing.Point(113, 6);
            this.edtGroupWith.Name = "edtGroupWith";
            this.edtGroupWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtGroupWith.Properties.Items.AddRange(new object[] {
            "CUBE",
            "ROLLUP",
            "(none)"});
            this.edtGroupWith.Properties.PopupSizeable = true;
            this.edtGroupWith.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edtGroupWith.Size = new System.Drawing.Size(238, 20);
            this.edtGroupWith.TabIndex = 2;
            // 
            // lblWith
            // 
            this.lblWith.Location = new System.Drawing.Point(5, 9);
            this.lblWith.Name = "lblWith";
            this.lblWith.Size = new System.Drawing.Size(50, 13);
            this.lblWith.TabIndex = 0;
            this.lblWith.Text = "WITH:";
            // 
            // chkGroupByAll
            // 
            this.chkGroupByAll.Location = new System.Drawing.Point(61, 6);
            this.chkGroupByAll.Name = "chkGroupByAll";
            this.chkGroupByAll.Properties.Caption = "ALL";
            this.chkGroupByAll.Size = new System.Drawing.Size(46, 19);
            this.chkGroupByAll.TabIndex = 1;
            // 
            // DevExpressQueryPropertiesMSSQLForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "frmMSSQLData";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 292);
            this.Controls.Add(this.grpGroupBy);
            this.Controls.Add(this.grpInto);
            this.Controls.Add(this.grpTop);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevExpressQueryPropertiesMSSQLForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query (MS SQL Server) properties";
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).EndInit();
            this.grpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkWithTies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelect)).EndInit();
            this.grpSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectDistinct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectNone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInto)).EndInit();
            this.grpInto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtInto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGroupBy)).EndInit();
            this.grpGroupBy.ResumeLayout(false);
            this.grpGroupBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtGroupWith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupByAll.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
