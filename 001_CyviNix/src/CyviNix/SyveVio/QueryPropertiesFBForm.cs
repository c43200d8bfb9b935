/*
 * Edits the Firebird-specific parts of a SELECT statement: the ALL/DISTINCT mode and the
 * FIRST/SKIP clause. LoadProps takes the query from InternalObject, caches it and its Firebird
 * extender in fields, and fills the controls. SaveProps writes the controls back into those same
 * cached objects, so it depends on LoadProps having run first. CheckCanClose rejects non-integer
 * counts, and UpdateControlsState makes the Skip controls usable only while First is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents the form for Firebird SQL SELECT statement properties editor.
    /// </summary>
    public class QueryPropertiesFBForm : BasePropertiesForm
    {
        private UnionSubQuery unionSubQuery;
        private SQLSubQuerySelectExpression selectExpression;
        private FirebirdSQLSubQuerySelectExpressionExtender extender;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbxPredicate;
        private System.Windows.Forms.RadioButton rbnAll;
        private System.Windows.Forms.RadioButton rbnDistinct;
        private System.Windows.Forms.RadioButton rbnDefault;
        private System.Windows.Forms.GroupBox gbxFirstSkip;
        private System.Windows.Forms.CheckBox cbxFirst;
        private System.Windows.Forms.TextBox tbxSkip;
        private System.Windows.Forms.CheckBox cbxSkip;
        private System.Windows.Forms.TextBox tbxFirst;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Initializes the form.
        /// </summary>
        public QueryPropertiesFBForm()
        {
            InitializeComponent();

            Helpers.Localizer.LocalizeForm(this);

            // Toggling either check box re-evaluates which dependent controls are enabled.
            cbxSkip.CheckedChanged += new EventHandler(UpdateControlsState);
            cbxFirst.CheckedChanged += new EventHandler(UpdateControlsState);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            cbxSkip.CheckedChanged -= new EventHandler(UpdateControlsState);
            cbxFirst.CheckedChanged -= new EventHandler(UpdateControlsState);
            
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the property values from the Editing object and displays them on the form.
        /// </summary>
        protected override void LoadProps()
        {
            base.LoadProps();

            unionSubQuery = (UnionSubQuery)InternalObject;
            selectExpression = unionSubQuery.QueryAST;

            // The cast throws InvalidCastException if the query carries a non-Firebird extender.
            extender = (FirebirdSQLSubQuerySelectExpressionExtender)selectExpression.Extender;

            // A null SelectMode and any mode other than All or Distinct both display as Default.
            if (selectExpression.SelectMode != null)
            {
                if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
                    rbnAll.Checked = true;
                else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                    rbnDistinct.Checked = true;
                else
                    rbnDefault.Checked = true;
            }
            else
                rbnDefault.Checked = true;

            if (extender.First != null)
            {
                this.cbxFirst.Checked = true;
                this.tbxFirst.Text = extender.First.Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                this.cbxSkip.Enabled = true;
                this.cbxSkip.Checked = extender.First.Skip != null;
                // Skip is read only when it exists, because it may be null even when First is set.
                this.tbxSkip.Text = cbxSkip.Checked ? extender.First.Skip.SimpleSQL(SQLContext.SQLBuilderExpression) : "";
            }
            else
            {
                // When there is no FIRST clause, both text boxes keep whatever text they already
                // held.
                this.cbxFirst.Checked = false;
            }

            // Called directly because assigning Checked its current value raises no
            // CheckedChanged, e.g. cbxFirst already false.
            UpdateControlsState(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the query with the property values from this form.
        /// </summary>
        protected override void SaveProps()
        {
            base.SaveProps();

            // Unchecking First frees the whole clause, which drops any SKIP value along with it.
            if (this.cbxFirst.Checked)
            {
                // An existing clause is reused, so only its Count and Skip expressions are
                // replaced.
                SQLSubQueryFirstSkipClause temp = extender.First;
                if (temp == null)
                    extender.First = new SQLSubQueryFirstSkipClause(SQLContext);

                // The old expression is disposed before the newly parsed one replaces it.
                if (extender.First.Count != null)
                    extender.First.Count.Dispose();
                            
                extender.First.Count = SQLContext.ParseExpression(this.tbxFirst.Text);

                // With Skip unchecked, only the Skip expression is freed and Count stays.
                if (this.cbxSkip.Checked)
                {
                    if (extender.First.Skip != null)
                        extender.First.Skip.Dispose();
                    
                    extender.First.Skip = SQLContext.ParseExpression(this.tbxSkip.Text);
                }
                else
                    Helpers.Free(ref extender.First.Skip);
            }
            else
                Helpers.Free(ref extender.First);

            // Any existing mode is freed first; Default leaves SelectMode freed with no
            // replacement.
            if (this.rbnDistinct.Checked)
            {
                Helpers.Free(ref this.selectExpression.SelectMode);
                this.selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            }
            else if (this.rbnAll.Checked)
            {
                Helpers.Free(ref this.selectExpression.SelectMode);
                this.selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            }
            else
                Helpers.Free(ref this.selectExpression.SelectMode);
        }

        /// <summary>
        /// Tests if this form can be closed in its current state.
        /// </summary>
        protected override void CheckCanClose()
        {
            base.CheckCanClose();

            if (this.cbxFirst.Checked)
            {
                // int.Parse throws FormatException for text that is not a 32-bit integer, e.g.
                // "10a"; the result is discarded, so it serves only as a check.
                int.Parse(tbxFirst.Text);

                if (this.cbxSkip.Checked)
                    int.Parse(tbxSkip.Text);
            }
        }

        private void UpdateControlsState(object sender, EventArgs e)
        {
            this.tbxFirst.Enabled = this.cbxFirst.Checked;
            this.cbxSkip.Enabled = this.cbxFirst.Checked;
            // Example: First checked and Skip unchecked enables tbxFirst and cbxSkip but disables
            // tbxSkip.
            this.tbxSkip.Enabled = this.cbxFirst.Checked && this.cbxSkip.Checked;
        }

        /// <summary>
        /// The DialogResult values on btnOK and btnCancel, together with AcceptButton and
        /// CancelButton, let Enter and Esc close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxPredicate = new System.Windows.Forms.GroupBox();
            this.rbnAll = new System.Windows.Forms.RadioButton();
            this.rbnDistinct = new System.Windows.Forms.RadioButton();
            this.rbnDefault = new System.Windows.Forms.RadioButton();
            this.gbxFirstSkip = new System.Windows.Forms.GroupBox();
            this.tbxSkip = new System.Windows.Forms.TextBox();
            this.cbxSkip = new System.Windows.Forms.CheckBox();
            this.tbxFirst = new System.Windows.Forms.TextBox();
            this.cbxFirst = new System.Windows.Forms.CheckBox();
            this.gbxPredicate.SuspendLayout();
            this.gbxFirstSkip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(156, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbxPredicate
            // 
            this.gbxPredicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxPredicate.Controls.Add(this.rbnAll);
            this.gbxPredicate.Controls.Add(this.rbnDistinct);
            this.gbxPredicate.Controls.Add(this.rbnDefault);
            this.gbxPredicate.Location = new System.Drawing.Point(12, 12);
            this.gbxPredicate.Name = "gbxPredicate";
            this.gbxPredicate.Size = new System.Drawing.Size(300, 92);
            this.gbxPredicate.TabIndex = 2;
            this.gbxPredicate.TabStop = false;
            this.gbxPredicate.Text = "Select Predicate";
            // 
            // rbnPredicateNone
            // 
            this.rbnAll.AutoSize = true;
            this.rbnAll.Location = new System.Drawing.Point(16, 65);
            this.rbnAll.Name = "rbnPredicateNone";
            this.rbnAll.Size = new System.Drawing.Size(44, 17);
            this.rbnAll.TabIndex = 2;
            this.rbnAll.TabStop = true;
            this.rbnAll.Text = "&ALL";
            this.rbnAll.UseVisualStyleBackColor = true;
            // 
            // rbnPredicateDistinct
            // 
            this.rbnDistinct.AutoSize = true;
            this.rbnDistinct.Location = new System.Drawing.Point(16, 42);
            this.rbnDistinct.Name = "rbnPredicateDistinct";
            this.rbnDistinct.Size = new System.Drawing.Size(75, 17);
            this.rbnDistinct.TabIndex = 1;
            this.rbnDistinct.TabStop = true;
            this.rbnDistinct.Text = "&DISTINCT";
            this.rbnDistinct.UseVisualStyleBackColor = true;
            // 
            // rbnPredicateAll
            // 
            this.rbnDefault.AutoSize = true;
            this.rbnDefault.Location = new System.Drawing.Point(16, 19);
            this.rbnDefault.Name = "rbnPredicateAll";
            this.rbnDefault.Size = new System.Drawing.Size(59, 17);
            this.rbnDefault.TabIndex = 0;
            this.rbnDefault.TabStop = true;
            this.rbnDefault.Text = "&Default";
            this.rbnDefault.UseVisualStyleBackColor = true;
            // 
            // gbxPredicateFB
            // 
            this.gbxFirstSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFirstSkip.Controls.Add(this.tbxSkip);
            this.gbxFirstSkip.Controls.Add(this.cbxSkip);
            this.gbxFirstSkip.Controls.Add(this.tbxFirst);
            this.gbxFirstSkip.Controls.Add(this.cbxFirst);
            this.gbxFirstSkip.Location = new System.Drawing.Point(12, 110);
            this.gbxFirstSkip.Name = "gbxPredicateFB";
            this.gbxFirstSkip.Size = new System.Drawing.Size(300, 48);
            this.gbxFirstSkip.TabIndex = 3;
            this.gbxFirstSkip.TabStop = false;
            // 
            // tbxSkip
            // 
            this.tbxSkip.Location = new System.Drawing.Point(218, 17);
            this.tbxSkip.Name = "tbxSkip";
            this.tbxSkip.Size = new System.Drawing.Size(64, 20);
            this.tbxSkip.TabIndex = 3;
            // 
            // cbxSkip
            // 
            this.cbxSkip.AutoSize = true;
            this.cbxSkip.Location = new System.Drawing.Point(162, 19);
            this.cbxSkip.Name = "cbxSkip";
            this.cbxSkip.Size = new System.Drawing.Size(50, 17);
            this.cbxSkip.TabIndex = 2;
            this.cbxSkip.Text = "Skip";
            this.cbxSkip.UseVisualStyleBackColor = true;
            // 
            // tbxFirst
            // 
            this.tbxFirst.Location = new System.Drawing.Point(79, 17);
            this.tbxFirst.Name = "tbxFirst";
            this.tbxFirst.Size = new System.Drawing.Size(64, 20);
            this.tbxFirst.TabIndex = 1;
            // 
            // cbxFirst
            // 
            this.cbxFirst.AutoSize = true;
            this.cbxFirst.Location = new System.Drawing.Point(16, 19);
            this.cbxFirst.Name = "cbxFirst";
            this.cbxFirst.Size = new System.Drawing.Size(57, 17);
            this.cbxFirst.TabIndex = 0;
            this.cbxFirst.Text = "First";
            this.cbxFirst.UseVisualStyleBackColor = true;
            // 
            // FBSQLBuilderQueryProps
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 213);
            this.Controls.Add(this.gbxFirstSkip);
            this.Controls.Add(this.gbxPredicate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FBSQLBuilderQueryProps";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Statement Properties";
            this.gbxPredicate.ResumeLayout(false);
            this.gbxPredicate.PerformLayout();
            this.gbxFirstSkip.ResumeLayout(false);
            this.gbxFirstSkip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
