/*
 * Modal dialog that edits the select mode and optimizer hint text of a union subquery. LoadProps
 * casts the base class's InternalObject to a UnionSubQuery, caches its query AST and Oracle
 * extender in fields, copies the query builder's right-to-left settings, and fills one radio
 * button and the hints box. SaveProps relies on those cached fields, so LoadProps must run first.
 * It writes the chosen mode back as a new mode object and stores the trimmed hint text.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    public class QueryPropertiesOracleForm : BasePropertiesForm
    {
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set in LoadProps and read in SaveProps; they stay null until LoadProps has run.
        /// </summary>
        private UnionSubQuery FUnionSubQuery;
        private SQLSubQuerySelectExpression FSQLUnionSubQuery;
        private OracleSQLSubQueryExtender FOracleSelect;

        private Button btnOk;
        private GroupBox gbSelectMode;
        private RadioButton rbAll;
        private RadioButton rbDistinct;
        private RadioButton rbDefault;
        private RadioButton rbUnique;
        private TabControl tabControl1;
        private TabPage tsSelectMode;
        private TabPage tsOptHints;
        private TextBox tbOptimizerHints;
        private Button btnCancel;

		public QueryPropertiesOracleForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSelectMode = new System.Windows.Forms.GroupBox();
            this.rbUnique = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbDistinct = new System.Windows.Forms.RadioButton();
            this.rbDefault = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tsSelectMode = new System.Windows.Forms.TabPage();
            this.tsOptHints = new System.Windows.Forms.TabPage();
            this.tbOptimizerHints = new System.Windows.Forms.TextBox();
            this.gbSelectMode.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tsSelectMode.SuspendLayout();
            this.tsOptHints.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(174, 177);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 177);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbSelectMode
            // 
            this.gbSelectMode.Controls.Add(this.rbUnique);
            this.gbSelectMode.Controls.Add(this.rbAll);
            this.gbSelectMode.Controls.Add(this.rbDistinct);
            this.gbSelectMode.Controls.Add(this.rbDefault);
            this.gbSelectMode.Location = new System.Drawing.Point(6, 6);
            this.gbSelectMode.Name = "gbSelectMode";
            this.gbSelectMode.Size = new System.Drawing.Size(300, 119);
            this.gbSelectMode.TabIndex = 0;
            this.gbSelectMode.TabStop = false;
            this.gbSelectMode.Text = "Select mode";
            // 
            // rbUnique
            // 
            this.rbUnique.AutoSize = true;
            this.rbUnique.Location = new System.Drawing.Point(12, 88);
            this.rbUnique.Name = "rbUnique";
            this.rbUnique.Size = new System.Drawing.Size(67, 17);
            this.rbUnique.TabIndex = 3;
            this.rbUnique.TabStop = true;
            this.rbUnique.Text = "UNIQUE";
            this.rbUnique.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(12, 65);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(44, 17);
            this.rbAll.TabIndex = 2;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "ALL";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // rbDistinct
            // 
            this.rbDistinct.AutoSize = true;
            this.rbDistinct.Location = new System.Drawing.Point(12, 42);
            this.rbDistinct.Name = "rbDistinct";
            this.rbDistinct.Size = new System.Drawing.Size(75, 17);
            this.rbDistinct.TabIndex = 1;
            this.rbDistinct.TabStop = true;
            this.rbDistinct.Text = "DISTINCT";
            this.rbDistinct.UseVisualStyleBackColor = true;
            // 
            // rbDefault
            // 
            this.rbDefault.AutoSize = true;
            this.rbDefault.Location = new System.Drawing.Point(12, 19);
            this.rbDefault.Name = "rbDefault";
            this.rbDefault.Size = new System.Drawing.Size(59, 17);
            this.rbDefault.TabIndex = 0;
            this.rbDefault.TabStop = true;
            this.rbDefault.Text = "Default";
            this.rbDefault.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tsSelectMode);
            this.tabControl1.Controls.Add(this.tsOptHints);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(320, 157);
            this.tabControl1.TabIndex = 0;
            // 
            // tsSelectMode
            // 
            this.tsSelectMode.Controls.Add(this.gbSelectMode);
            this.tsSelectMode.Location = new System.Drawing.Point(4, 22);
            this.tsSelectMode.Name = "tsSelectMode";
            this.tsSelectMode.Padding = new System.Windows.Forms.Padding(3);
            this.tsSelectMode.Size = new System.Drawing.Size(312, 131);
            this.tsSelectMode.TabIndex = 0;
            this.tsSelectMode.Text = "Select mode";
            this.tsSelectMode.UseVisualStyleBackColor = true;
            // 
            // tsOptHints
            // 
            this.tsOptHints.Controls.Add(this.tbOptimizerHints);
            this.tsOptHints.Location = new System.Drawing.Point(4, 22);
            this.tsOptHints.Name = "tsOptHints";
            this.tsOptHints.Padding = new System.Windows.Forms.Padding(3);
            this.tsOptHints.Size = new System.Drawing.Size(312, 131);
            this.tsOptHints.TabIndex = 1;
            this.tsOptHints.Text = "Optimizer hints";
            this.tsOptHints.UseVisualStyleBackColor = true;
            // 
            // tbOptimizerHints
            // 
            this.tbOptimizerHints.Location = new System.Drawing.Point(6, 6);
            this.tbOptimizerHints.Multiline = true;
            this.tbOptimizerHints.Name = "tbOptimizerHints";
            this.tbOptimizerHints.Size = new System.Drawing.Size(300, 119);
            this.tbOptimizerHints.TabIndex = 0;
            // 
            // QueryPropertiesOracleForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 212);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryPropertiesOracleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query Properties";
            this.gbSelectMode.ResumeLayout(false);
            this.gbSelectMode.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tsSelectMode.ResumeLayout(false);
            this.tsOptHints.ResumeLayout(false);
            this.tsOptHints.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion

        protected override void LoadProps()
        {
            base.LoadProps();

            // These casts throw InvalidCastException if InternalObject or the AST's Extender is of
            // another type.
            FUnionSubQuery = (UnionSubQuery)InternalObject;
            FSQLUnionSubQuery = FUnionSubQuery.QueryAST;
            FOracleSelect = (OracleSQLSubQueryExtender)FSQLUnionSubQuery.Extender;

            RightToLeft = FUnionSubQuery.QueryBuilder.RightToLeft;
            RightToLeftLayout = FUnionSubQuery.QueryBuilder.RightToLeftLayout;

            // A null mode, or one not of the three known classes, checks Default.
            if (FSQLUnionSubQuery.SelectMode != null)
            {
                if (FSQLUnionSubQuery.SelectMode is SQLSubQuerySelectModeAll)
                    rbAll.Checked = true;
                else
	                if (FSQLUnionSubQuery.SelectMode is SQLSubQuerySelectModeDistinct)
                        rbDistinct.Checked = true;
                    else
                    if(FSQLUnionSubQuery.SelectMode is SQLSubQuerySelectModeUnique)
                        rbUnique.Checked = true;
                    else 
                        rbDefault.Checked = true;
            }
            else
                rbDefault.Checked = true;

            tbOptimizerHints.Text = FOracleSelect.OptimizerHints;
	    }

        protected override void SaveProps()
        {
            base.SaveProps();

            // Default saves SelectMode as null, so a mode of an unrecognised class that is loaded
            // and saved again comes back as null.
            if (rbDistinct.Checked)
                FSQLUnionSubQuery.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            else if (rbAll.Checked)
                FSQLUnionSubQuery.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            else if (rbUnique.Checked)
                FSQLUnionSubQuery.SelectMode = new SQLSubQuerySelectModeUnique(SQLContext);
            else
                FSQLUnionSubQuery.SelectMode = null;

            // Surrounding whitespace and line breaks are dropped, e.g. "  abc \r\n" is stored as
            // "abc".
            FOracleSelect.OptimizerHints = tbOptimizerHints.Text.Trim();
		}
    }
}
