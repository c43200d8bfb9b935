/*
 * Edits the PostgreSQL-specific properties of one SELECT in a union sub-query through a fixed
 * dialog: the select modifier, the LIMIT and OFFSET values, and a SELECT INTO target table.
 * LoadProps reads the sub-query's select expression and its root query's statement, through their
 * PostgreSQL extenders, into the controls. CheckCanClose validates the text fields, and SaveProps
 * writes the controls back by creating, replacing or disposing AST nodes. Three CheckedChanged
 * handlers enable each input only while its check box is ticked, and LoadProps calls them directly
 * so the enabled state matches the loaded values.
 */
namespace CyviNix.SyveVio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class QueryPropertiesPostgreSQLForm : BasePropertiesForm
    {
        private IContainer components;
        /// <summary>
        /// Set by LoadProps from InternalObject; the select expression, root query and extenders
        /// below are all read from it, so SaveProps and CheckCanClose rely on LoadProps having run
        /// first.
        /// </summary>
        private UnionSubQuery unionSubQuery;
        private SQLSubQuerySelectExpression selectExpression;
        private SubQuery rootQuery;
        private SQLSubSelectStatement subSelectStatement;
        /// <summary>
        /// PostgreSQL extension of the root query's statement; holds the LIMIT and OFFSET nodes
        /// that SaveProps creates or disposes.
        /// </summary>
        private PostgreSQLSubSelectStatementExtender statementExtender;
        /// <summary>
        /// PostgreSQL extension of this sub-query's select expression; holds the INTO clause.
        /// </summary>
        private PostgreSQLSubQuerySelectExpressionExtender expressionExtender;
        private CheckBox cbLimit;
        private CheckBox cbOffset;
        private Button btOk;
        private Button btCancel;
        private GroupBox gbModifier;
        private RadioButton rbAll;
        private RadioButton rbDistinct;
        private RadioButton rbNone;
        private TextBox edLimit;
        private TextBox edOffset;
        private GroupBox gbInto;
        private CheckBox cbTemporary;
        private Label lbTableName;
        private TextBox edTableName;
        private CheckBox cbInto;
        private GroupBox gbLimit;

        public QueryPropertiesPostgreSQLForm()
        {
            this.InitializeComponent();
            // Follows InitializeComponent so the controls already exist when the form is
            // localized.
            Helpers.Localizer.LocalizeForm(this);
            this.cbLimit.CheckedChanged += new EventHandler(this.cbLimit_CheckedChanged);
            this.cbOffset.CheckedChanged += new EventHandler(this.cbOffset_CheckedChanged);
            this.cbInto.CheckedChanged += new EventHandler(this.cbInto_CheckedChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers attached in the constructor are detached before the base class disposes
            // the form.
            this.cbLimit.CheckedChanged -= new EventHandler(this.cbLimit_CheckedChanged);
            this.cbOffset.CheckedChanged -= new EventHandler(this.cbOffset_CheckedChanged);
            this.cbInto.CheckedChanged -= new EventHandler(this.cbInto_CheckedChanged);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbLimit = new CheckBox();
            this.cbOffset = new CheckBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.gbModifier = new GroupBox();
            this.rbAll = new RadioButton();
            this.rbDistinct = new RadioButton();
            this.rbNone = new RadioButton();
            this.gbLimit = new GroupBox();
            this.edLimit = new TextBox();
            this.edOffset = new TextBox();
            this.gbInto = new GroupBox();
            this.cbTemporary = new CheckBox();
            this.lbTableName = new Label();
            this.edTableName = new TextBox();
            this.cbInto = new CheckBox();
            this.gbModifier.SuspendLayout();
            this.gbLimit.SuspendLayout();
            this.gbInto.SuspendLayout();
            base.SuspendLayout();
            this.cbLimit.AutoSize = true;
            this.cbLimit.Location = new System.Drawing.Point(9, 15);
            this.cbLimit.Name = "cbLimit";
            this.cbLimit.Size = new Size(54, 0x11);
            this.cbLimit.TabIndex = 0;
            this.cbLimit.Text = "Limit";
            this.cbLimit.UseVisualStyleBackColor = true;
            this.cbOffset.AutoSize = true;
            this.cbOffset.Location = new System.Drawing.Point(9, 0x29);
            this.cbOffset.Name = "cbOffset";
            this.cbOffset.Size = new Size(0x43, 0x11);
            this.cbOffset.TabIndex = 2;
            this.cbOffset.Text = "Offset";
            this.cbOffset.UseVisualStyleBackColor = true;
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(0xc2, 0x111);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(0x4b, 0x17);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(0x113, 0x111);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x4b, 0x17);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.gbModifier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbModifier.Controls.Add(this.rbAll);
            this.gbModifier.Controls.Add(this.rbDistinct);
            this.gbModifier.Controls.Add(this.rbNone);
            this.gbModifier.Location = new System.Drawing.Point(12, 12);
            this.gbModifier.Name = "gbModifier";
            this.gbModifier.Size = new Size(0x152, 90);
            this.gbModifier.TabIndex = 0;
            this.gbModifier.TabStop = false;
            this.gbModifier.Text = "Modifier";
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(9, 0x41);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new Size(0x2c, 0x11);
            this.rbAll.TabIndex = 2;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbDistinct.AutoSize = true;
            this.rbDistinct.Location = new System.Drawing.Point(9, 0x2a);
            this.rbDistinct.Name = "rbDistinct";
            this.rbDistinct.Size = new Size(0x4b, 0x11);
            this.rbDistinct.TabIndex = 1;
            this.rbDistinct.TabStop = true;
            this.rbDistinct.Text = "DISTINCT";
            this.rbDistinct.UseVisualStyleBackColor = true;
            this.rbNone.Location = new System.Drawing.Point(9, 0x13);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new Size(0xb2, 0x11);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = @".DISTINCT (.ON(e1 [, e2] ...))";
            this.rbNone.UseVisualStyleBackColor = true;
            this.gbLimit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbLimit.Controls.Add(this.edLimit);
            this.gbLimit.Controls.Add(this.edOffset);
            this.gbLimit.Controls.Add(this.cbOffset);
            this.gbLimit.Controls.Add(this.cbLimit);
            this.gbLimit.Location = new System.Drawing.Point(12, 0x6c);
            this.gbLimit.Name = "gbModifier";
            this.gbLimit.Size = new Size(0x152, 0x44);
            this.gbLimit.TabIndex = 1;
            this.gbLimit.TabStop = false;
            this.edLimit.Location = new System.Drawing.Point(0x52, 13);
            this.edLimit.Name = "edLimit";
            this.edLimit.Size = new Size(0x34, 20);
            this.edLimit.TabIndex = 1;
            this.edOffset.Location = new System.Drawing.Point(0x52, 0x27);
            this.edOffset.Name = "edOffset";
            this.edOffset.Size = new Size(0x34, 20);
            this.edOffset.TabIndex = 3;
            this.gbInto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbInto.Controls.Add(this.cbTemporary);
            this.gbInto.Controls.Add(this.lbTableName);
            this.gbInto.Controls.Add(this.edTableName);
            this.gbInto.Controls.Add(this.cbInto);
            this.gbInto.Location = new System.Drawing.Point(12, 182);
            this.gbInto.Name = "gbUpdatedTable";
            this.gbInto.Size = new Size(0x152, 72);
            this.gbInto.TabIndex = 5;
            this.gbInto.TabStop = false;
            this.cbTemporary.AutoSize = true;
            this.cbTemporary.Location = new System.Drawing.Point(0x43, 15);
            this.cbTemporary.Name = "cbTemporary";
            this.cbTemporary.Size = new Size(0x5e, 0x11);
            this.cbTemporary.TabIndex = 3;
            this.cbTemporary.Text = "TEMPORARY";
            this.cbTemporary.UseVisualStyleBackColor = true;
            this.lbTableName.AutoSize = true;
            this.lbTableName.Location = new System.Drawing.Point(6, 0x29);
            this.lbTableName.Name = "lbTableName";
            this.lbTableName.Size = new Size(0x29, 13);
            this.lbTableName.TabIndex = 2;
            this.lbTableName.Text = "Name:";
            this.edTableName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edTableName.Location = new System.Drawing.Point(0x35, 0x26);
            this.edTableName.Name = "edUpdatedTable";
            this.edTableName.Size = new Size(0xcc, 20);
            this.edTableName.TabIndex = 1;
            this.cbInto.AutoSize = true;
            this.cbInto.Location = new System.Drawing.Point(9, 15);
            this.cbInto.Name = "cbTable";
            this.cbInto.Size = new Size(0x34, 0x11);
            this.cbInto.TabIndex = 0;
            this.cbInto.Text = "INTO";
            this.cbInto.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x16a, 0x134);
            base.Controls.Add(this.gbInto);
            base.Controls.Add(this.gbLimit);
            base.Controls.Add(this.gbModifier);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOk);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "QueryPropertiesPostgreSQLForm2.3";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SELECT properties";
            this.gbModifier.ResumeLayout(false);
            this.gbModifier.PerformLayout();
            this.gbLimit.ResumeLayout(false);
            this.gbLimit.PerformLayout();
            this.gbInto.ResumeLayout(false);
            this.gbInto.PerformLayout();
            base.ResumeLayout(false);
        }

        protected override void LoadProps()
        {
            base.LoadProps();
            // These casts throw InvalidCastException if the object or either extender is of
            // another type.
            this.unionSubQuery = (UnionSubQuery) InternalObject;
            this.selectExpression = this.unionSubQuery.QueryAST;
            this.expressionExtender = (PostgreSQLSubQuerySelectExpressionExtender) this.selectExpression.Extender;
            this.rootQuery = this.unionSubQuery.RootQuery;
            this.subSelectStatement = this.rootQuery.SubQueryAST;
            this.statementExtender = (PostgreSQLSubSelectStatementExtender) this.subSelectStatement.Extender;
            // A null select mode and a mode that is neither ALL nor DISTINCT both check rbNone.
            if (this.selectExpression.SelectMode != null)
            {
                if (this.selectExpression.SelectMode is SQLSubQuerySelectModeAll)
                {
                    this.rbAll.Checked = true;
                }
                else if (this.selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                {
                    this.rbDistinct.Checked = true;
                }
                else
                {
                    this.rbNone.Checked = true;
                }
            }
            else
            {
                this.rbNone.Checked = true;
            }
            // A null Limit node means no LIMIT clause; when unchecked, edLimit keeps whatever text
            // it already had.
            if (this.statementExtender.Limit != null)
            {
                this.cbLimit.Checked = true;
                this.edLimit.Text = this.statementExtender.Limit.Limit.ToString();
            }
            else
            {
                this.cbLimit.Checked = false;
            }
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged; e.g. an unchecked cbLimit set to false again would leave edLimit at
            // its default Enabled value of true.
            this.cbLimit_CheckedChanged(this, EventArgs.Empty);
            if (this.statementExtender.Offset != null)
            {
                this.cbOffset.Checked = true;
                this.edOffset.Text = this.statementExtender.Offset.Offset.ToString();
            }
            else
            {
                this.cbOffset.Checked = false;
            }
            this.cbOffset_CheckedChanged(this, EventArgs.Empty);
            // When the syntax provider denies INTO, the whole group is disabled and the INTO
            // controls keep their initial values.
            if (!base.SQLContext.SyntaxProvider.DenyIntoClause)
            {
                if (this.expressionExtender.IntoClause != null)
                {
                    this.cbInto.Checked = true;
                    this.cbTemporary.Checked = this.expressionExtender.IntoClause.Temporary;
                    if (this.expressionExtender.IntoClause.TableName != null)
                    {
                        // The table name is rendered back to SQL text with the context's
                        // expression builder, the same text SaveProps later parses.
                        this.edTableName.Text = this.expressionExtender.IntoClause.TableName.SimpleSQL(base.SQLContext.SQLBuilderExpression);
                    }
                    else
                    {
                        this.edTableName.Text = "";
                    }
                }
                else
                {
                    this.cbInto.Checked = false;
                    this.cbTemporary.Checked = false;
                    this.edTableName.Text = "";
                }
                this.cbInto_CheckedChanged(this, EventArgs.Empty);
            }
            else
            {
                this.gbInto.Enabled = false;
            }
        }

        protected override void SaveProps()
        {
            SQLLimit limit;
            base.SaveProps();
            // An existing LIMIT node is reused and only its value replaced; unchecking disposes
            // the node and clears the reference so no disposed node stays attached.
            if (this.cbLimit.Checked)
            {
                limit = this.statementExtender.Limit;
                if (limit == null)
                {
                    this.statementExtender.Limit = new SQLLimit(base.SQLContext);
                }
                // int.Parse throws on empty or non-numeric text or a value outside the Int32
                // range; CheckCanClose performs the same parse.
                this.statementExtender.Limit.Limit = int.Parse(this.edLimit.Text);
            }
            else if (this.statementExtender.Limit != null)
            {
                this.statementExtender.Limit.Dispose();
                this.statementExtender.Limit = null;
            }
            if (this.cbOffset.Checked)
            {
                if (this.statementExtender.Offset == null)
                {
                    this.statementExtender.Offset = new SQLOffset(base.SQLContext);
                }
                this.statementExtender.Offset.Offset = int.Parse(this.edOffset.Text);
            }
            else if (this.statementExtender.Offset != null)
            {
                this.statementExtender.Offset.Dispose();
                this.statementExtender.Offset = null;
            }
            // The old mode is always disposed and a new node built only for DISTINCT or ALL; with
            // rbNone checked SelectMode stays null, so a mode that LoadProps showed as rbNone is
            // not kept.
            if (this.selectExpression.SelectMode != null)
            {
                this.selectExpression.SelectMode.Dispose();
                this.selectExpression.SelectMode = null;
            }
            if (this.rbDistinct.Checked)
            {
                if (this.selectExpression.SelectMode != null)
                {
                    this.selectExpression.SelectMode.Dispose();
                    this.selectExpression.SelectMode = null;
                }
                this.selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(base.SQLContext);
            }
            else if (this.rbAll.Checked)
            {
                this.selectExpression.SelectMode = new SQLSubQuerySelectModeAll(base.SQLContext);
            }
            // The INTO clause is rebuilt on every save rather than edited in place. When LoadProps
            // disabled the INTO group, cbInto is still unchecked, so any existing clause is
            // disposed in the else branch.
            if (this.cbInto.Checked)
            {
                if (this.expressionExtender.IntoClause != null)
                {
                    this.expressionExtender.IntoClause.Dispose();
                    this.expressionExtender.IntoClause = null;
                }
                this.expressionExtender.IntoClause = new PostgreSQLSelectIntoClause(base.SQLContext);
                this.expressionExtender.IntoClause.Temporary = this.cbTemporary.Checked;
                // CheckCanClose rejects the text for which this parse returns null.
                this.expressionExtender.IntoClause.TableName = base.SQLContext.ParseQualifiedNameQuoteIfNeed(this.edTableName.Text);
            }
            else if (this.expressionExtender.IntoClause != null)
            {
                this.expressionExtender.IntoClause.Dispose();
                this.expressionExtender.IntoClause = null;
            }
        }

        /// <summary>
        /// Validates by running the same parses SaveProps uses and letting them throw; e.g. Limit
        /// text "10a" makes int.Parse throw FormatException, so the exception leaves this method.
        /// </summary>
        protected override void CheckCanClose()
        {
            base.CheckCanClose();
            if (this.cbLimit.Checked)
            {
                int.Parse(this.edLimit.Text);
            }
            if (this.cbOffset.Checked)
            {
                int.Parse(this.edOffset.Text);
            }
            if (this.cbInto.Checked)
            {
                SQLQualifiedName name = base.SQLContext.ParseQualifiedNameQuoteIfNeed(this.edTableName.Text);
                if (name == null)
                {
                    throw new QueryBuilderException("Cancel changes," + Helpers.Localizer.GetString("InvalidObjectNameClick", Helpers.strBadObjectName));
                }
                // The parsed name serves only as a check, so it is disposed here; SaveProps parses
                // the text again.
                name.Dispose();
            }
        }

        /// <summary>
        /// Each of these handlers ties the related inputs' Enabled state to its check box.
        /// </summary>
        private void cbLimit_CheckedChanged(object sender, EventArgs e)
        {
            this.edLimit.Enabled = this.cbLimit.Checked;
        }

        private void cbOffset_CheckedChanged(object sender, EventArgs e)
        {
            this.edOffset.Enabled = this.cbOffset.Checked;
        }

        private void cbInto_CheckedChanged(object sender, EventArgs e)
        {
            this.cbTemporary.Enabled = this.cbInto.Checked;
            this.edTableName.Enabled = this.cbInto.Checked;
        }
    }
}
