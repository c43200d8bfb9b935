/*
 * Dialog that edits a Sybase query's select mode (none, ALL or DISTINCT) and its TOP or SKIP
 * clause. LoadProps reads the UnionSubQuery's tree and its Sybase extender into the radio buttons
 * and text boxes. CheckCanClose parses the numeric text, and SaveProps writes the choices back
 * into the same tree objects. OnControlChanged enables the TOP count and START AT inputs only
 * while TOP is chosen. LoadProps must run before SaveProps, because it caches the statement and
 * extender that SaveProps changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Summary description for QueryPropertiesSybaseForm.
    /// </summary>
    public class QueryPropertiesSybaseForm : BasePropertiesForm
    {
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioSelectModeAll;
        private System.Windows.Forms.RadioButton radioSelectModeDistinct;
        private System.Windows.Forms.RadioButton radioSelectModeNotSpecified;

        private System.Windows.Forms.TextBox edSybaseTopRows;
        private System.Windows.Forms.CheckBox edSybaseTopStart;
        private System.Windows.Forms.TextBox edSybaseTopStartRow;
        private System.Windows.Forms.RadioButton radiobtn_SybaseTopRows;
        private System.Windows.Forms.RadioButton radiobtn_SybaseSkipFirst;
        private System.Windows.Forms.RadioButton radiobtn_SybaseTopStartNone;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public QueryPropertiesSybaseForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);

            // Handlers are attached after InitializeComponent, because the controls must exist
            // first.
            edSybaseTopStart.CheckedChanged += new EventHandler(OnControlChanged);
            radiobtn_SybaseTopRows.CheckedChanged += new EventHandler(OnControlChanged);
            radiobtn_SybaseSkipFirst.CheckedChanged += new EventHandler(OnControlChanged);
            radiobtn_SybaseTopStartNone.CheckedChanged += new EventHandler(OnControlChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // A new delegate for the same instance method compares equal to the one that was
            // added, so these lines detach the handlers from the constructor.
            this.edSybaseTopStart.CheckedChanged -= new EventHandler(OnControlChanged);
            this.radiobtn_SybaseTopRows.CheckedChanged -= new EventHandler(OnControlChanged);
            this.radiobtn_SybaseSkipFirst.CheckedChanged -= new EventHandler(OnControlChanged);
            this.radiobtn_SybaseTopStartNone.CheckedChanged -= new EventHandler(OnControlChanged);

            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioSelectModeAll = new System.Windows.Forms.RadioButton();
            this.radioSelectModeDistinct = new System.Windows.Forms.RadioButton();
            this.radioSelectModeNotSpecified = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edSybaseTopRows = new System.Windows.Forms.TextBox();
            this.edSybaseTopStart = new System.Windows.Forms.CheckBox();
            this.edSybaseTopStartRow = new System.Windows.Forms.TextBox();
            this.radiobtn_SybaseTopRows = new System.Windows.Forms.RadioButton();
            this.radiobtn_SybaseSkipFirst = new System.Windows.Forms.RadioButton();
            this.radiobtn_SybaseTopStartNone = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(156, 219);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 219);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radioSelectModeAll);
            this.groupBox1.Controls.Add(this.radioSelectModeDistinct);
            this.groupBox1.Controls.Add(this.radioSelectModeNotSpecified);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 92);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select mode";
            // 
            // radioSelectModeAll
            // 
            this.radioSelectModeAll.AutoSize = true;
            this.radioSelectModeAll.Location = new System.Drawing.Point(11, 65);
            this.radioSelectModeAll.Name = "radioSelectModeAll";
            this.radioSelectModeAll.Size = new System.Drawing.Size(44, 17);
            this.radioSelectModeAll.TabIndex = 2;
            this.radioSelectModeAll.TabStop = true;
            this.radioSelectModeAll.Text = "ALL";
            this.radioSelectModeAll.UseVisualStyleBackColor = true;
            // 
            // radioSelectModeDistinct
            // 
            this.radioSelectModeDistinct.AutoSize = true;
            this.radioSelectModeDistinct.Location = new System.Drawing.Point(11, 42);
            this.radioSelectModeDistinct.Name = "radioSelectModeDistinct";
            this.radioSelectModeDistinct.Size = new System.Drawing.Size(75, 17);
            this.radioSelectModeDistinct.TabIndex = 1;
            this.radioSelectModeDistinct.TabStop = true;
            this.radioSelectModeDistinct.Text = "DISTINCT";
            this.radioSelectModeDistinct.UseVisualStyleBackColor = true;
            // 
            // radioSelectModeNotSpecified
            // 
            this.radioSelectModeNotSpecified.AutoSize = true;
            this.radioSelectModeNotSpecified.Location = new System.Drawing.Point(11, 19);
            this.radioSelectModeNotSpecified.Name = "radioSelectModeNotSpecified";
            this.radioSelectModeNotSpecified.Size = new System.Drawing.Size(59, 17);
            this.radioSelectModeNotSpecified.TabIndex = 0;
            this.radioSelectModeNotSpecified.TabStop = true;
            this.radioSelectModeNotSpecified.Text = "(None)";
            this.radioSelectModeNotSpecified.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.edSybaseTopRows);
            this.groupBox2.Controls.Add(this.edSybaseTopStart);
            this.groupBox2.Controls.Add(this.edSybaseTopStartRow);
            this.groupBox2.Controls.Add(this.radiobtn_SybaseTopRows);
            this.groupBox2.Controls.Add(this.radiobtn_SybaseSkipFirst);
            this.groupBox2.Controls.Add(this.radiobtn_SybaseTopStartNone);
            this.groupBox2.Location = new System.Drawing.Point(12, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 97);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TOP / SKIP clauses";
            // 
            // edSybaseTopRows
            // 
            this.edSybaseTopRows.Location = new System.Drawing.Point(64, 64);
            this.edSybaseTopRows.Name = "edSybaseTopRows";
            this.edSybaseTopRows.Size = new System.Drawing.Size(46, 20);
            this.edSybaseTopRows.TabIndex = 4;
            // 
            // edSybaseTopStart
            // 
            this.edSybaseTopStart.AutoSize = true;
            this.edSybaseTopStart.Location = new System.Drawing.Point(123, 66);
            this.edSybaseTopStart.Name = "edSybaseTopStart";
            this.edSybaseTopStart.Size = new System.Drawing.Size(98, 17);
            this.edSybaseTopStart.TabIndex = 7;
            this.edSybaseTopStart.Text = "START AT row:";
            this.edSybaseTopStart.UseVisualStyleBackColor = true;
            // 
            // edSybaseTopStartRow
            // 
            this.edSybaseTopStartRow.Location = new System.Drawing.Point(227, 64);
            this.edSybaseTopStartRow.Name = "edSybaseTopStartRow";
            this.edSybaseTopStartRow.Size = new System.Drawing.Size(52, 20);
            this.edSybaseTopStartRow.TabIndex = 6;
            // 
            // radiobtn_SybaseTopRows
            // 
            this.radiobtn_SybaseTopRows.AutoSize = true;
            this.radiobtn_SybaseTopRows.Location = new System.Drawing.Point(11, 65);
            this.radiobtn_SybaseTopRows.Name = "radiobtn_SybaseTopRows";
            this.radiobtn_SybaseTopRows.Size = new System.Drawing.Size(47, 17);
            this.radiobtn_SybaseTopRows.TabIndex = 5;
            this.radiobtn_SybaseTopRows.TabStop = true;
            this.radiobtn_SybaseTopRows.Text = "TOP";
            this.radiobtn_SybaseTopRows.UseVisualStyleBackColor = true;
            // 
            // radiobtn_SybaseSkipFirst
            // 
            this.radiobtn_SybaseSkipFirst.AutoSize = true;
            this.radiobtn_SybaseSkipFirst.Location = new System.Drawing.Point(11, 42);
            this.radiobtn_SybaseSkipFirst.Name = "radiobtn_SybaseSkipFirst";
            this.radiobtn_SybaseSkipFirst.Size = new System.Drawing.Size(56, 17);
            this.radiobtn_SybaseSkipFirst.TabIndex = 4;
            this.radiobtn_SybaseSkipFirst.TabStop = true;
            this.radiobtn_SybaseSkipFirst.Text = "SKIP";
            this.radiobtn_SybaseSkipFirst.UseVisualStyleBackColor = true;
            // 
            // radiobtn_SybaseTopStartNone
            // 
            this.radiobtn_SybaseTopStartNone.AutoSize = true;
            this.radiobtn_SybaseTopStartNone.Location = new System.Drawing.Point(11, 19);
            this.radiobtn_SybaseTopStartNone.Name = "radiobtn_SybaseTopStartNone";
            this.radiobtn_SybaseTopStartNone.Size = new System.Drawing.Size(74, 17);
            this.radiobtn_SybaseTopStartNone.TabIndex = 3;
            this.radiobtn_SybaseTopStartNone.TabStop = true;
            this.radiobtn_SybaseTopStartNone.Text = "(Nothing)";
            this.radiobtn_SybaseTopStartNone.UseVisualStyleBackColor = true;
            // 
            // QueryPropertiesSybaseForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 254);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryPropertiesSybaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query Properties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These are set by LoadProps and edited in place by SaveProps.
        /// </summary>
        private UnionSubQuery _unionSubQuery;
        private SQLSubQuerySelectExpression _selectStatement;
        private SybaseSubQuerySelectExpressionExtender _selectStatementExtender;

        protected override void LoadProps()
        {
            base.LoadProps();

            // The cast throws if InternalObject is not a UnionSubQuery.
            _unionSubQuery = (UnionSubQuery)InternalObject;
            _selectStatement = _unionSubQuery.QueryAST;

            // A null mode and any mode type other than ALL or DISTINCT both show as (None).
            if (_selectStatement.SelectMode == null)
                radioSelectModeNotSpecified.Checked = true;
            else if (_selectStatement.SelectMode is SQLSubQuerySelectModeAll)
                radioSelectModeAll.Checked = true;
            else if (_selectStatement.SelectMode is SQLSubQuerySelectModeDistinct)
                radioSelectModeDistinct.Checked = true;
            else
                radioSelectModeNotSpecified.Checked = true;

            // The cast throws if the statement's extender is not the Sybase one.
            _selectStatementExtender = (SybaseSubQuerySelectExpressionExtender)_selectStatement.Extender;
            // Each Top type maps to one radio button. A null Top or an unknown type falls back to
            // (Nothing).
            if (_selectStatementExtender.Top == null)
                radiobtn_SybaseTopStartNone.Checked = true;
            else if (_selectStatementExtender.Top is SQLSubQueryFirstSkipClause)
                radiobtn_SybaseSkipFirst.Checked = true;
            else if (_selectStatementExtender.Top is SQLSubQueryTopRows)
                radiobtn_SybaseTopRows.Checked = true;
            else
                radiobtn_SybaseTopStartNone.Checked = true;

            // Only TOP carries values that the dialog shows. Choosing SKIP leaves the text boxes
            // empty.
            if (radiobtn_SybaseTopRows.Checked)
            {
                // The Count expression is shown as SQL text, so a count of 10 appears as "10".
                edSybaseTopRows.Text = ((SQLSubQueryTopRows)_selectStatementExtender.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                edSybaseTopStart.Enabled = true;
                // The START AT box is ticked only when the TOP clause has a Starting token.
                edSybaseTopStart.Checked = (((SQLSubQueryTopRows)_selectStatementExtender.Top).Starting != null);
                if (edSybaseTopStart.Checked)
                    edSybaseTopStartRow.Text = ((SQLSubQueryTopRows)_selectStatementExtender.Top).Starting.Token;
            }

            // Setting Checked from code raises CheckedChanged only if the value changes, so the
            // enabled states are synced once here.
            OnControlChanged(this, EventArgs.Empty);
        }

        protected override void SaveProps()
        {
            base.SaveProps();

            // Each save creates a new mode object instead of reusing the old one.
            if (radioSelectModeAll.Checked)
                _selectStatement.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            else if (radioSelectModeDistinct.Checked)
                _selectStatement.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            else
                _selectStatement.SelectMode = null;

            if (radiobtn_SybaseTopStartNone.Checked)
                _selectStatementExtender.Top = null;
            else if (radiobtn_SybaseTopRows.Checked)
            {
                // An existing Top of another type is dropped so that a TopRows is created. An
                // existing TopRows is reused, which keeps its other contents.
                if (_selectStatementExtender.Top != null && !(_selectStatementExtender.Top is SQLSubQueryTopRows))
                    _selectStatementExtender.Top = null;

                if (_selectStatementExtender.Top == null)
                    _selectStatementExtender.Top = new SQLSubQueryTopRows(SQLContext);

                ((SQLSubQueryTopRows)_selectStatementExtender.Top).Count = SQLContext.ParseExpression(edSybaseTopRows.Text);
                // For example, TOP "10" with START AT "5" sets Count to the parsed expression 10
                // and the Starting token to "5".
                if (edSybaseTopStart.Checked)
                {
                    // An existing Starting token is kept and only its text is replaced.
                    if (((SQLSubQueryTopRows)_selectStatementExtender.Top).Starting == null)
                        ((SQLSubQueryTopRows)_selectStatementExtender.Top).Starting = new AstTokenNumber(SQLContext, edSybaseTopStartRow.Text);
                    else
                        ((SQLSubQueryTopRows)_selectStatementExtender.Top).Starting.Token = edSybaseTopStartRow.Text;
                }
                else
                    ((SQLSubQueryTopRows)_selectStatementExtender.Top).Starting = null;
            }
            else if (radiobtn_SybaseSkipFirst.Checked)
            {
                // The SKIP branch only makes sure a FirstSkipClause exists. It reads no values
                // from the dialog.
                if (_selectStatementExtender.Top != null && !(_selectStatementExtender.Top is SQLSubQueryFirstSkipClause))
                    _selectStatementExtender.Top = null;

                if (_selectStatementExtender.Top == null)
                    _selectStatementExtender.Top = new SQLSubQueryFirstSkipClause(SQLContext);
            }
        }

        protected override void CheckCanClose()
        {
            base.CheckCanClose();

            // Only the TOP inputs are parsed. SKIP and (Nothing) have nothing to check.
            if (radiobtn_SybaseTopRows.Checked)
            {
                // The result is discarded; int.Parse is used only to throw on text such as "" or
                // "abc" or on values outside the int range.
                int.Parse(edSybaseTopRows.Text);
                // The start row is parsed only when START AT is ticked, matching the condition in
                // SaveProps.
                if (edSybaseTopStart.Checked)
                    int.Parse(edSybaseTopStartRow.Text);
            }
        }

        /// <summary>
        /// This runs on every checkbox and radio change and once at the end of LoadProps.
        /// </summary>
        private void OnControlChanged(object sender, EventArgs e)
        {
            edSybaseTopRows.Enabled = radiobtn_SybaseTopRows.Checked;
            edSybaseTopStart.Enabled = radiobtn_SybaseTopRows.Checked;
            // The start row box needs both TOP chosen and START AT ticked.
            edSybaseTopStartRow.Enabled = radiobtn_SybaseTopRows.Checked && edSybaseTopStart.Checked;
        }
    }
}
