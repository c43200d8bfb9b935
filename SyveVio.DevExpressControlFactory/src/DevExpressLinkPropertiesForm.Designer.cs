namespace CyviNix.SyveVio
{
    using System.ComponentModel;
    using System.Windows.Forms;
	using DevExpress.XtraEditors;
    public class DevExpressLinkPropertiesForm :
		DevExpress.XtraEditors.XtraForm,
		IBasePropertiesForm
    {
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.PanelControl pnProps;
        private DevExpress.XtraEditors.PanelControl pnPseudoTables;
        private DevExpress.XtraEditors.PanelControl pnPseudoTable2;
        private DevExpress.XtraEditors.PanelControl pnPseudoTable1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit edPseudoTable2;
        private DevExpress.XtraEditors.CheckEdit cbRightOuter;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit edPseudoTable1;
        private DevExpress.XtraEditors.CheckEdit cbLeftOuter;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit edCondition;
        public BaseSQLContext SQLContext
        {
            get { return fSQLContext; }
        }
        public DevExpressLinkPropertiesForm()
        {
            this.InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);
            cbRightOuter.CheckedChanged += new System.EventHandler(cbRightOuter_CheckedChanged);
            cbLeftOuter.CheckedChanged += new System.EventHandler(cbLeftOuter_CheckedChanged);
        }
        protected override void Dispose(bool disposing)
        {
            cbRightOuter.CheckedChanged -= new System.EventHandler(cbRightOuter_CheckedChanged);
            cbLeftOuter.CheckedChanged -= new System.EventHandler(cbLeftOuter_CheckedChanged);

			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
        private void cbLeftOuter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbLeftOuter.Checked)
            {
                if ((fLink.Place == LinkPlace.Where) && fLink.QueryBuilder.SyntaxProvider.IsSupportOracleJoins())
                    cbRightOuter.Checked = false;
            }
        }
        private void cbRightOuter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbRightOuter.Checked)
            {
                if ((fLink.Place == LinkPlace.Where) && fLink.QueryBuilder.SyntaxProvider.IsSupportOracleJoins())
                    cbLeftOuter.Checked = false;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    e.Cancel = false;
                }
                catch (System.Exception ex)
                {
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            base.OnClosing(e);
        }

        private void ParseTables(bool straightJoin)
        {
            fStraightJoin = straightJoin;
            if (!straightJoin)
            {
                fPseudoTable1 = fLink.LeftDatasource;
                fPseudoTable2 = fLink.RightDatasource;
                cbLeftOuter.Checked = fLink.LeftType == LinkSideType.Outer;
                cbRightOuter.Checked = fLink.RightType == LinkSideType.Outer;
            }
            else
            {
                fPseudoTable1 = fLink.RightDatasource;
                fPseudoTable2 = fLink.LeftDatasource;
                cbLeftOuter.Checked = fLink.RightType == LinkSideType.Outer;
                cbRightOuter.Checked = fLink.LeftType == LinkSideType.Outer;
            }

            this.edPseudoTable1.Text = fPseudoTable1.DataSourceName;
            this.edPseudoTable2.Text = fPseudoTable2.DataSourceName;

            if (fLink.Place == LinkPlace.Where)
            {
                if (fLink.QueryBuilder.SyntaxProvider.IsSupportOracleJoins())
                {
                    this.cbLeftOuter.Enabled = true;
                    this.cbRightOuter.Enabled = true;
                }
                else
                {
                    this.cbLeftOuter.Enabled = false;
                    this.cbRightOuter.Enabled = false;
                }
            }
            else
            {
                this.cbLeftOuter.Enabled = true;
                this.cbRightOuter.Enabled = true;
            }
        }

        protected void LoadProps()
        {
            fLink = (Link)this.fObj;
            fCondition = fLink.LinkExpression;
            ParseTables(false);
            if (fCondition != null)
                edCondition.Text = fCondition.GetSQL(SQLContext.SQLBuilderExpression);
            this.ActiveControl = edCondition;
        }

        protected void SaveProps()
        {
            if (fParsedCondition != null)
            {
                System.Type kind;

                System.Collections.ArrayList prepareAndFixupTablesList = new System.Collections.ArrayList();
                System.Collections.ArrayList prepareAndFixupCaptionsList = new System.Collections.ArrayList();
                fLink.GatherPrepareAndFixupContext(prepareAndFixupTablesList, prepareAndFixupCaptionsList, true);
                fParsedCondition.PrepareAndFixupRecursive(prepareAndFixupTablesList, prepareAndFixupCaptionsList, true);

                fLink.LinkExpression = fParsedCondition;
                if (!fStraightJoin)
                {
                    if (cbLeftOuter.Checked && cbRightOuter.Checked)
                        kind = typeof(SQLJoinKindFull);
                    else if (cbLeftOuter.Checked)
                        kind = typeof(SQLJoinKindLeft);
                    else if (cbRightOuter.Checked)
                        kind = typeof(SQLJoinKindRight);
                    else
                        kind = typeof(SQLJoinKindInner);
                }
                else
                {
                    if (cbLeftOuter.Checked && cbRightOuter.Checked)
                        kind = typeof(SQLJoinKindFull);
                    else if (cbLeftOuter.Checked)
                        kind = typeof(SQLJoinKindRight);
                    else if (cbRightOuter.Checked)
                        kind = typeof(SQLJoinKindLeft);
                    else
                        kind = typeof(SQLJoinKindInner);
                }
                fLink.SetJoinKindClass(kind);
                if (fLink.DatasourceOwner != null)
                    fLink.DatasourceOwner.NotifySQLUpdated();
            }
        }

        protected void CheckCanClose()
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.fParsedCondition = fLink.SQLContext.ParseLogicalExpression(this.edCondition.Text, true);
                if (fParsedCondition == null)
                    throw new QueryBuilderException(string.Format(CyviNix.SyveVio.Helpers.Localizer.GetString("BadExpression", Constants.strBadExpression), edCondition.Text));
            }
        }

        #region public
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            fObj = obj;
            fSQLContext = sqlContext;
            LoadProps();
            bool result = (this.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            if (result)
                SaveProps();
            return result;
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnProps = new DevExpress.XtraEditors.PanelControl();
            this.pnPseudoTable2 = new DevExpress.XtraEditors.PanelControl();
            this.cbRightOuter = new DevExpress.XtraEditors.CheckEdit();
            this.edPseudoTable2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pnPseudoTable1 = new DevExpress.XtraEditors.PanelControl();
            this.cbLeftOuter = new DevExpress.XtraEditors.CheckEdit();
            this.edPseudoTable1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pnPseudoTables = new DevExpress.XtraEditors.PanelControl();
            this.edCondition = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnProps)).BeginInit();
            this.pnProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnPseudoTable2)).BeginInit();
            this.pnPseudoTable2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRightOuter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPseudoTable2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnPseudoTable1)).BeginInit();
            this.pnPseudoTable1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLeftOuter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPseudoTable1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnPseudoTables)).BeginInit();
            this.pnPseudoTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCondition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btCancel
            //
            this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btCancel.Location = new System.Drawing.Point(196, 150);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "OK";
            // 
            // btOK
            // 
            this.btOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btOK.Location = new System.Drawing.Point(277, 150);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "Cancel";
            // 
            // pnProps
            // 
            this.pnProps.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnProps.Controls.Add(this.pnPseudoTable2);
            this.pnProps.Controls.Add(this.pnPseudoTable1);
            this.pnProps.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnProps.Location = new System.Drawing.Point(0, 0);
            this.pnProps.Name = "pnProps";
            this.pnProps.Size = new System.Drawing.Size(364, 73);
            this.pnProps.TabIndex = 0;
            // 
            // pnPseudoTable2
            // 
            this.pnPseudoTable2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnPseudoTable2.Controls.Add(this.cbRightOuter);
            this.pnPseudoTable2.Controls.Add(this.edPseudoTable2);
            this.pnPseudoTable2.Controls.Add(this.labelControl3);
            this.pnPseudoTable2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPseudoTable2.Location = new System.Drawing.Point(184, 0);
            this.pnPseudoTable2.Name = "pnPseudoTable2";
            this.pnPseudoTable2.Size = new System.Drawing.Size(180, 73);
            this.pnPseudoTable2.TabIndex = 1;
            // 
            // cbRightOuter
            // 
            this.cbRightOuter.Location = new System.Drawing.Point(3, 48);
            this.cbRightOuter.Name = "cbRightOuter";
            this.cbRightOuter.Properties.Appearance.Options.UseTextOptions = true;
            this.cbRightOuter.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbRightOuter.Properties.Caption = "*=";
            this.cbRightOuter.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbRightOuter.Size = new System.Drawing.Size(160, 19);
            this.cbRightOuter.TabIndex = 1;
            // 
            // edPseudoTable2
            // 
            this.edPseudoTable2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edPseudoTable2.Location = new System.Drawing.Point(3, 22);
            this.edPseudoTable2.Name = "edPseudoTable2";
            this.edPseudoTable2.Properties.ReadOnly = true;
            this.edPseudoTable2.Size = new System.Drawing.Size(165, 20);
            this.edPseudoTable2.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(1, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(167, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Table who includes all rows";
            // 
            // pnPseudoTable1
            // 
            this.pnPseudoTable1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnPseudoTable1.Controls.Add(this.cbLeftOuter);
            this.pnPseudoTable1.Controls.Add(this.edPseudoTable1);
            this.pnPseudoTable1.Controls.Add(this.labelControl4);
            this.pnPseudoTable1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnPseudoTable1.Location = new System.Drawing.Point(0, 0);
            this.pnPseudoTable1.Name = "pnPseudoTable1";
            this.pnPseudoTable1.Size = new System.Drawing.Size(180, 73);
            this.pnPseudoTable1.TabIndex = 0;
            // 
            // cbLeftOuter
            // 
            this.cbLeftOuter.Location = new System.Drawing.Point(10, 48);
            this.cbLeftOuter.Name = "cbLeftOuter";
            this.cbLeftOuter.Properties.Caption = "=*";
            this.cbLeftOuter.Size = new System.Drawing.Size(162, 19);
            this.cbLeftOuter.TabIndex = 1;
            // 
            // edPseudoTable1
            // 
            this.edPseudoTable1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edPseudoTable1.Location = new System.Drawing.Point(12, 22);
            this.edPseudoTable1.Name = "edPseudoTable1";
            this.edPseudoTable1.Properties.ReadOnly = true;
            this.edPseudoTable1.Size = new System.Drawing.Size(165, 20);
            this.edPseudoTable1.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(12, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(160, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Table who includes all rows";
            // 
            // pnPseudoTables
            // 
            this.pnPseudoTables.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnPseudoTables.Controls.Add(this.edCondition);
            this.pnPseudoTables.Controls.Add(this.labelControl5);
            this.pnPseudoTables.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPseudoTables.Location = new System.Drawing.Point(0, 73);
            this.pnPseudoTables.Name = "pnPseudoTables";
            this.pnPseudoTables.Size = new System.Drawing.Size(364, 54);
            this.pnPseudoTables.TabIndex = 1;
            // 
            // edCondition
            // 
            this.edCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edCondition.Location = new System.Drawing.Point(12, 25);
            this.edCondition.Name = "edCondition";
            this.edCondition.Size = new System.Drawing.Size(340, 20);
            this.edCondition.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(12, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(340, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "= (standart join type) ";
            // 
            // DevExpressLinkPropertiesForm
            // 
            this.AcceptButton = this.btCancel;
            this.AccessibleName = "propertyForm";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(364, 185);
            this.Controls.Add(this.pnPseudoTables);
            this.Controls.Add(this.pnProps);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "properties_form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Link properties";
            ((System.ComponentModel.ISupportInitialize)(this.pnProps)).EndInit();
            this.pnProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnPseudoTable2)).EndInit();
            this.pnPseudoTable2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbRightOuter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPseudoTable2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnPseudoTable1)).EndInit();
            this.pnPseudoTable1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbLeftOuter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPseudoTable1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnPseudoTables)).EndInit();
            this.pnPseudoTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edCondition.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        // Private declarations
        private object fObj;
        private Link fLink;
        private SQLExpressionItem fCondition;
        private DataSourceBase fPseudoTable1, fPseudoTable2;
        private SQLExpressionItem fParsedCondition;
        private bool fStraightJoin;
        private System.ComponentModel.IContainer components;
		BaseSQLContext fSQLContext;
    }
}
