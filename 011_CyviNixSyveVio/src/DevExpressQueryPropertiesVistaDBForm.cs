/*
 * Dialog that edits the select mode and TOP row count of a union subquery. Edit stores the object
 * and SQL context, LoadProps copies the subquery's select mode and its extender's Top into the
 * radio checks and text box, and ShowDialog runs. Only an OK result makes SaveProps write the
 * controls back. Closing with any result other than Cancel first runs CheckCanClose, and any
 * exception it throws keeps the dialog open and shows its message.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;

#endregion

namespace CyviNix.SyveVio
{
  public class DevExpressQueryPropertiesVistaDBForm:DevExpress.XtraEditors.XtraForm, IBasePropertiesForm, IDisposable
  {
    protected object _object;
    private SQLSubQuerySelectExpression m_select;
    private BaseSQLContext m_sqlContext;
    private UnionSubQuery m_union;

    private MSSQLSubQuerySelectExpressionExtender m_extender;
    private IContainer components;
    private DevExpress.XtraEditors.SimpleButton buttonOK;
    private DevExpress.XtraEditors.SimpleButton buttonCancel;
    private DevExpress.XtraEditors.GroupControl groupSelectMode;
    private DevExpress.XtraEditors.CheckEdit checkModeAll;
    private DevExpress.XtraEditors.CheckEdit checkModeDistinct;
    private DevExpress.XtraEditors.CheckEdit checkModeDefault;

    private DevExpress.XtraEditors.GroupControl p3;
    private DevExpress.XtraEditors.CheckEdit checkTop;
    private DevExpress.XtraEditors.TextEdit txtTop;

    #region Constructors/Destructors

    public DevExpressQueryPropertiesVistaDBForm()
    {
      InitializeComponent();

      Helpers.Localizer.LocalizeForm(this);

      checkTop.CheckedChanged += new System.EventHandler(SelectTopChanged);
    }
    #endregion

    #region Methods

    protected override void Dispose(bool disposing)
    {
      checkTop.CheckedChanged -= new System.EventHandler(this.SelectTopChanged);

      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // Cancel skips validation, so the dialog can always be dismissed even with invalid input.
      if (DialogResult != DialogResult.Cancel)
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


    protected void LoadProps()
    {
      // The edited object must be a UnionSubQuery and its extender an
      // MSSQLSubQuerySelectExpressionExtender, otherwise the casts throw before the dialog is
      // shown.
      m_union = (UnionSubQuery) _object;
      m_select = m_union.QueryAST;

      // A null mode or any mode other than ALL or DISTINCT is shown as Default.
      if (m_select.SelectMode == null)
        checkModeDefault.Checked = true;
      else if (m_select.SelectMode is SQLSubQuerySelectModeAll)
        checkModeAll.Checked = true;
      else if (m_select.SelectMode is SQLSubQuerySelectModeDistinct)
        checkModeDistinct.Checked = true;
      else
        checkModeDefault.Checked = true;

      m_extender = ((MSSQLSubQuerySelectExpressionExtender) m_select.Extender);

      checkTop.Checked = m_extender.Top != null;
      if (m_extender.Top != null)
        txtTop.Text = ((SQLSubQueryTopRows) m_extender.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);

      // Setting Checked raises CheckedChanged only when the value changes, so this call syncs the
      // text box's enabled state either way.
      SelectTopChanged(this, EventArgs.Empty);
    }

    protected void SaveProps()
    {
      // The Default radio maps back to a null select mode.
      if (checkModeDistinct.Checked)
        m_select.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
      else if (checkModeAll.Checked)
        m_select.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
      else
        m_select.SelectMode = null;

      if (checkTop.Checked)
      {
          SQLSubQueryTopRows sqlSubQueryTopRows = new SQLSubQueryTopRows(SQLContext);
          sqlSubQueryTopRows.Count = SQLContext.ParseExpression(txtTop.Text);

        // An existing Top of the same type is updated in place through Assign, keeping that
        // object; otherwise it is replaced.
        if (m_extender.Top == null || m_extender.Top.GetType() != sqlSubQueryTopRows.GetType())
          m_extender.Top = sqlSubQueryTopRows;
        else
          m_extender.Top.Assign(sqlSubQueryTopRows);
      }
      else
        m_extender.Top = null;
    }

    protected void CheckCanClose()
    {
      // The parsed value is discarded and only the throw matters: "10" passes, while "" or "ten"
      // throws and OnClosing cancels the close.
      if (checkTop.Checked)
        int.Parse(txtTop.Text);
    }

    public bool Edit(object obj, BaseSQLContext sqlContext)
    {
      _object = obj;

      // The context must be set before LoadProps, which formats the Top count through SQLContext.
      m_sqlContext = sqlContext;
      LoadProps();
      bool result = ShowDialog() == DialogResult.OK;
      // On Cancel the query object is left unchanged.
      if (result)
        SaveProps();

      return result;
    }

    private void InitializeComponent()
    {
        this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
        this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.groupSelectMode = new DevExpress.XtraEditors.GroupControl();
        this.checkModeAll = new DevExpress.XtraEditors.CheckEdit();
        this.checkModeDistinct = new DevExpress.XtraEditors.CheckEdit();
        this.checkModeDefault = new DevExpress.XtraEditors.CheckEdit();
        this.p3 = new DevExpress.XtraEditors.GroupControl();
        this.txtTop = new DevExpress.XtraEditors.TextEdit();
        this.checkTop = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.groupSelectMode)).BeginInit();
        this.groupSelectMode.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkModeAll.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkModeDistinct.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkModeDefault.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.p3)).BeginInit();
        this.p3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtTop.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkTop.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // buttonOK
        // 
        this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.buttonOK.Location = new System.Drawing.Point(30, 161);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new System.Drawing.Size(75, 23);
        this.buttonOK.TabIndex = 4;
        this.buttonOK.Text = "OK";
        // 
        // buttonCancel
        // 
        this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location = new System.Drawing.Point(111, 161);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(75, 23);
        this.buttonCancel.TabIndex = 5;
        this.buttonCancel.Text = "Cancel";
        // 
        // groupSelectMode
        // 
        this.groupSelectMode.Controls.Add(this.checkModeAll);
        this.groupSelectMode.Controls.Add(this.checkModeDistinct);
        this.groupSelectMode.Controls.Add(this.checkModeDefault);
        this.groupSelectMode.Location = new System.Drawing.Point(12, 12);
        this.groupSelectMode.Name = "groupSelectMode";
        this.groupSelectMode.Size = new System.Drawing.Size(174, 98);
        this.groupSelectMode.TabIndex = 6;
        this.groupSelectMode.Text = "Select Mode";
        // 
        // checkModeAll
        // 
        this.checkModeAll.Location = new System.Drawing.Point(5, 73);
        this.checkModeAll.Name = "checkModeAll";
        this.checkModeAll.Properties.Caption = "ALL";
        this.checkModeAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.checkModeAll.Properties.RadioGroupIndex = 0;
        this.checkModeAll.Size = new System.Drawing.Size(75, 19);
        this.checkModeAll.TabIndex = 2;
        this.checkModeAll.TabStop = false;
        // 
        // checkModeDistinct
        // 
        this.checkModeDistinct.Location = new System.Drawing.Point(5, 48);
        this.checkModeDistinct.Name = "checkModeDistinct";
        this.checkModeDistinct.Properties.Caption = "DISTINCT";
        this.checkModeDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.checkModeDistinct.Properties.RadioGroupIndex = 0;
        this.checkModeDistinct.Size = new System.Drawing.Size(75, 19);
        this.checkModeDistinct.TabIndex = 1;
        this.checkModeDistinct.TabStop = false;
        // 
        // checkModeDefault
        // 
        this.checkModeDefault.Location = new System.Drawing.Point(5, 23);
        this.checkModeDefault.Name = "checkModeDefault";
        this.checkModeDefault.Properties.Caption = "Default";
        this.checkModeDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.checkModeDefault.Properties.RadioGroupIndex = 0;
        this.checkModeDefault.Size = new System.Drawing.Size(75, 19);
        this.checkModeDefault.TabIndex = 0;
        this.checkModeDefault.TabStop = false;
        // 
        // p3
        // 
        this.p3.AccessibleName = "";
        this.p3.Controls.Add(this.checkTop);
        this.p3.Controls.Add(this.txtTop);
        this.p3.Location = new System.Drawing.Point(12, 116);
        this.p3.Name = "p3";
        this.p3.ShowCaption = false;
        this.p3.Size = new System.Drawing.Size(174, 30);
        this.p3.TabIndex = 7;
        this.p3.Text = "Select Columns";
        // 
        // txtTop
        // 
        this.txtTop.Location = new System.Drawing.Point(61, 5);
        this.txtTop.Name = "txtTop";
        this.txtTop.Size = new System.Drawing.Size(108, 20);
        this.txtTop.TabIndex = 0;
        // 
        // checkTop
        // 
        this.checkTop.Location = new System.Drawing.Point(5, 5);
        this.checkTop.Name = "checkTop";
        this.checkTop.Properties.Caption = "Top";
        this.checkTop.Size = new System.Drawing.Size(50, 19);
        this.checkTop.TabIndex = 1;
        // 
        // DevExpressQueryPropertiesVistaDBForm
        // 
        this.AcceptButton = this.buttonOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(198, 196);
        this.Controls.Add(this.p3);
        this.Controls.Add(this.groupSelectMode);
        this.Controls.Add(this.buttonOK);
        this.Controls.Add(this.buttonCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DevExpressQueryPropertiesVistaDBForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Union Properties";
        ((System.ComponentModel.ISupportInitialize)(this.groupSelectMode)).EndInit();
        this.groupSelectMode.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkModeAll.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkModeDistinct.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkModeDefault.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.p3)).EndInit();
        this.p3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtTop.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkTop.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    #region Properties
    
    public BaseSQLContext SQLContext
    {
      get
      {
            return m_sqlContext;
      }
    }
    #endregion

    #region Event handlers

    private void SelectTopChanged(object sender, EventArgs e)
    {
        txtTop.Enabled = checkTop.Checked;
    }
    #endregion
}
}
