/*
 * A modal dialog that edits the select mode and the fetch-first row count of a union subquery's
 * select expression. Edit stores the object and context, and LoadProps copies the AST state into
 * the radio options and the count box. SaveProps writes the choices back only after an OK result,
 * disposing any nodes it replaces. OnClosing runs CheckCanClose for every result except Cancel,
 * and keeps the dialog open with the exception message when the count is not a valid integer.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    public class DevExpressQueryPropertiesDB2Form : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
    {
      #region Construction

      public DevExpressQueryPropertiesDB2Form()
      {
        InitializeComponent();

        Localizer.LocalizeForm(this);

        _chkFetchFirst.CheckedChanged += _chkFetchFirst_CheckedChanged;
      }

      protected override void Dispose(bool disposing)
      {
          _chkFetchFirst.CheckedChanged -= _chkFetchFirst_CheckedChanged;
          if (disposing)
          {
              if (components != null)
                  components.Dispose();
          }

          base.Dispose(disposing);
      }
      #endregion

      #region Private Fields
      private BaseSQLContext _sqlContext;
      protected object _object;

      UnionSubQuery _unionSubQuery;
      SQLSubQuerySelectExpression _selectExpression;
      DB2SubQuerySelectExpressionExtender _selectExpressionExtender;

      private System.ComponentModel.IContainer components;
      private DevExpress.XtraEditors.SimpleButton _btnOk;
      private DevExpress.XtraEditors.SimpleButton _btnCancel;
      private DevExpress.XtraEditors.GroupControl _grpSelectMode;
      private DevExpress.XtraEditors.CheckEdit _chkAll;
      private DevExpress.XtraEditors.CheckEdit _chkDistinct;
      private DevExpress.XtraEditors.CheckEdit _chkDefault;
      private DevExpress.XtraEditors.GroupControl _grpFetchFirst;
      private DevExpress.XtraEditors.TextEdit _txtFetchFirstCount;
      private DevExpress.XtraEditors.CheckEdit _chkFetchFirst;
      #endregion

      #region Public and Protected Methods
      public BaseSQLContext SQLContext
      {
        get
        {
          return _sqlContext;
        }
      }

      /// <summary>
      /// A close with any result other than Cancel is validated first, so typing "abc" and pressing
      /// OK shows the parse error and leaves the form open for correction.
      /// </summary>
      protected override void OnClosing(System.ComponentModel.CancelEventArgs cea)
      {
        if (DialogResult != DialogResult.Cancel)
        {
          try
          {
            CheckCanClose();
            cea.Cancel = false;
          }
          catch (Exception exception)
          {
            cea.Cancel = true;
            MessageBox.Show(exception.Message);
          }
        }

        base.OnClosing(cea);
      }

      protected void LoadProps()
      {
        // Precondition: _object must be a UnionSubQuery whose extender is a
        // DB2SubQuerySelectExpressionExtender, or these casts throw before the dialog is shown.
        _unionSubQuery = (UnionSubQuery)_object;

        _selectExpression = _unionSubQuery.QueryAST;
        _selectExpressionExtender = (DB2SubQuerySelectExpressionExtender)_selectExpression.Extender;

        // A null mode, or any mode that is neither All nor Distinct, selects the Default option.
        if (_selectExpression.SelectMode != null)
        {
          if (_selectExpression.SelectMode is SQLSubQuerySelectModeAll)
            _chkAll.Checked = true;
          else
          if (_selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
            _chkDistinct.Checked = true;
          else
            _chkDefault.Checked = true;
        }
        else
          _chkDefault.Checked = true;


        if (_selectExpressionExtender.FetchFirst != null)
        {
          _chkFetchFirst.Checked = true;
          // The count is rendered as SQL text through the context's builder, so SQLContext must
          // already be set, as Edit does before calling this.
          _txtFetchFirstCount.Text = _selectExpressionExtender.FetchFirst.Count.SimpleSQL(SQLContext.SQLBuilderExpression);
        }
        else
          _chkFetchFirst.Checked = false;
        // Called explicitly so the count box's enabled state matches the check box whether or not
        // the assignment above raised CheckedChanged.
        _chkFetchFirst_CheckedChanged(this, System.EventArgs.Empty);
      }

      protected void SaveProps()
      {
        if (_chkFetchFirst.Checked)
        {
          if (_selectExpressionExtender.FetchFirst == null)
            _selectExpressionExtender.FetchFirst = new SQLFetchFirst(SQLContext);
          // The old count token is disposed before it is replaced; the text was already checked as
          // an integer, so "10" becomes a new number token for 10.
          if (_selectExpressionExtender.FetchFirst.Count != null)
            _selectExpressionExtender.FetchFirst.Count.Dispose();
          _selectExpressionExtender.FetchFirst.Count = new AstTokenNumber(SQLContext, _txtFetchFirstCount.Text);
        }
        else
          if (_selectExpressionExtender.FetchFirst != null)
          {
            _selectExpressionExtender.FetchFirst.Dispose();
            _selectExpressionExtender.FetchFirst = null;
          }

        // The existing mode is always discarded, and Default leaves SelectMode null, matching how
        // LoadProps reads a null mode.
        if (_selectExpression.SelectMode != null)
        {
          _selectExpression.SelectMode.Dispose();
          _selectExpression.SelectMode = null;
        }
        if (_chkDistinct.Checked)
          _selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
        else
          if (_chkAll.Checked)
            _selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
      }

      /// <summary>
      /// int.Parse throws for text such as "", "abc" or a value beyond Int32 range; OnClosing turns
      /// that into a message. An unchecked box skips the check.
      /// </summary>
      protected void CheckCanClose()
      {
        if (_chkFetchFirst.Checked)
          int.Parse(_txtFetchFirstCount.Text);
      }

      /// <summary>
      /// Returns true only on OK; on Cancel the AST is left exactly as it was.
      /// </summary>
      public bool Edit(object obj, BaseSQLContext sqlContext)
      {
        _object = obj;
        _sqlContext = sqlContext;

        LoadProps();

        if (ShowDialog() == DialogResult.OK)
        {
          SaveProps();
          return true;
        }
        else
          return false;
      }
      #endregion

      #region Private Methods

      private void _chkFetchFirst_CheckedChanged(object sender, System.EventArgs e)
      {
        _txtFetchFirstCount.Enabled = _chkFetchFirst.Checked;
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// The three select-mode edits share RadioGroupIndex 0, so they act as one exclusive radio
      /// group; OK and Cancel are the form's Accept and Cancel buttons.
      /// </summary>
      private void InitializeComponent()
      {
        _btnOk = new DevExpress.XtraEditors.SimpleButton();
        _btnCancel = new DevExpress.XtraEditors.SimpleButton();
        _grpSelectMode = new DevExpress.XtraEditors.GroupControl();
        _chkAll = new DevExpress.XtraEditors.CheckEdit();
        _chkDistinct = new DevExpress.XtraEditors.CheckEdit();
        _chkDefault = new DevExpress.XtraEditors.CheckEdit();
        _grpFetchFirst = new DevExpress.XtraEditors.GroupControl();
        _txtFetchFirstCount = new DevExpress.XtraEditors.TextEdit();
        _chkFetchFirst = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)_grpSelectMode).BeginInit();
        _grpSelectMode.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkAll.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_chkDistinct.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_chkDefault.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_grpFetchFirst).BeginInit();
        _grpFetchFirst.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_txtFetchFirstCount.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_chkFetchFirst.Properties).BeginInit();
        SuspendLayout();
        //
        // _btnOk
        //
        _btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        _btnOk.DialogResult = DialogResult.OK;
        _btnOk.Location = new System.Drawing.Point(156, 178);
        _btnOk.Name = global::ResourceText.DecodeString("", 63532);
        _btnOk.Size = new System.Drawing.Size(75, 23);
        _btnOk.TabIndex = 2;
        _btnOk.Text = global::ResourceText.DecodeString("", 57964);
        //
        // _btnCancel
        //
        _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        _btnCancel.DialogResult = DialogResult.Cancel;
        _btnCancel.Location = new System.Drawing.Point(237, 178);
        _btnCancel.Name = global::ResourceText.DecodeString("", 60562);
        _btnCancel.Size = new System.Drawing.Size(75, 23);
        _btnCancel.TabIndex = 3;
        _btnCancel.Text = global::ResourceText.DecodeString("", 58256);
        //
        // _grpSelectMode
        //
        _grpSelectMode.Controls.Add(_chkAll);
        _grpSelectMode.Controls.Add(_chkDistinct);
        _grpSelectMode.Controls.Add(_chkDefault);
        _grpSelectMode.Location = new System.Drawing.Point(12, 12);
        _grpSelectMode.Name = global::ResourceText.DecodeString("", 60862);
        _grpSelectMode.Size = new System.Drawing.Size(300, 97);
        _grpSelectMode.TabIndex = 0;
        _grpSelectMode.Text = global::ResourceText.DecodeString("", 60768);
        //
        // _chkAll
        //
        _chkAll.Location = new System.Drawing.Point(5, 73);
        _chkAll.Name = global::ResourceText.DecodeString("", 60872);
        _chkAll.Properties.Caption = global::ResourceText.DecodeString("", 59507);
        _chkAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        _chkAll.Properties.RadioGroupIndex = 0;
        _chkAll.Size = new System.Drawing.Size(290, 19);
        _chkAll.TabIndex = 2;
        //
        // _chkDistinct
        //
        _chkDistinct.Location = new System.Drawing.Point(5, 48);
        _chkDistinct.Name = global::ResourceText.DecodeString("", 61502);
        _chkDistinct.Properties.Caption = global::ResourceText.DecodeString("", 57895);
        _chkDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        _chkDistinct.Properties.RadioGroupIndex = 0;
        _chkDistinct.Size = new System.Drawing.Size(290, 19);
        _chkDistinct.TabIndex = 1;
        //
        // _chkDefault
        //
        _chkDefault.Location = new System.Drawing.Point(5, 23);
        _chkDefault.Name = global::ResourceText.DecodeString("", 61605);
        _chkDefault.Properties.Caption = global::ResourceText.DecodeString("", 62723);
        _chkDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        _chkDefault.Properties.RadioGroupIndex = 0;
        _chkDefault.Size = new System.Drawing.Size(290, 19);
        _chkDefault.TabIndex = 0;
        //
        // _grpFetchFirst
        //
        _grpFetchFirst.Controls.Add(_txtFetchFirstCount);
        _grpFetchFirst.Controls.Add(_chkFetchFirst);
        _grpFetchFirst.Location = new System.Drawing.Point(12, 115);
        _grpFetchFirst.Name = global::ResourceText.DecodeString("", 57857);
        _grpFetchFirst.ShowCaption = false;
        _grpFetchFirst.Size = new System.Drawing.Size(300, 30);
        _grpFetchFirst.TabIndex = 1;
        //
        // _txtFetchFirstCount
        //
        _txtFetchFirstCount.Location = new System.Drawing.Point(102, 5);
        _txtFetchFirstCount.Name = global::ResourceText.DecodeString("", 58460);
        _txtFetchFirstCount.Size = new System.Drawing.Size(51, 20);
        _txtFetchFirstCount.TabIndex = 1;
        //
        // _chkFetchFirst
        //
        _chkFetchFirst.Location = new System.Drawing.Point(5, 5);
        _chkFetchFirst.Name = global::ResourceText.DecodeString("", 59635);
        _chkFetchFirst.Properties.Caption = global::ResourceText.DecodeString("", 59755);
        _chkFetchFirst.Size = new System.Drawing.Size(91, 19);
        _chkFetchFirst.TabIndex = 0;
        //
        // DevExpressQueryPropertiesDB2Form
        //
        AcceptButton = _btnOk;
        AccessibleName = global::ResourceText.DecodeString("", 57564);
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = _btnCancel;
        ClientSize = new System.Drawing.Size(324, 213);
        Controls.Add(_grpFetchFirst);
        Controls.Add(_grpSelectMode);
        Controls.Add(_btnOk);
        Controls.Add(_btnCancel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = global::ResourceText.DecodeString("", 59041);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = global::ResourceText.DecodeString("", 63062);
        ((System.ComponentModel.ISupportInitialize)_grpSelectMode).EndInit();
        _grpSelectMode.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)_chkAll.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_chkDistinct.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_chkDefault.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_grpFetchFirst).EndInit();
        _grpFetchFirst.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)_txtFetchFirstCount.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_chkFetchFirst.Properties).EndInit();
        ResumeLayout(false);
      }

      #endregion
    }
}
