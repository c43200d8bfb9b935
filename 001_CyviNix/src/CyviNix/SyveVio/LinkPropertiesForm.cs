/*
 * Dialog for editing a join link between two data sources: it shows both source names, an
 * outer-join check box for each side, and the link condition as SQL text. LoadProps takes the link
 * from InternalObject and fills the controls; on OK, CheckCanClose parses the typed text and
 * throws if it cannot be parsed. SaveProps writes the parsed condition and a join kind built from
 * the two check boxes back to the link, between the query builder's changing and changed events.
 * The reverse flag records whether the screen sides are swapped against the link's sides, and
 * SaveProps uses it to map the boxes back.
 */
namespace CyviNix.SyveVio
{
  using System;
  using System.Windows.Forms;

  #region LinkPropertiesForm
  public class LinkPropertiesForm : BasePropertiesForm
  {
    private Link _link;
    private bool reverse;
    private DataSourceBase leftDS;
    private DataSourceBase rightDS;
    private SQLExpressionItem linkExpression;
    private SQLExpressionItem parsedExpression;

    private System.ComponentModel.IContainer components;
    private Button btnOk;
    private Button btnCancel;
    private TableLayoutPanel layoutPanel;
    private Panel pnlExpression;
    private Label lblLinkExpression;
    private TextBox edLinkExpression;
    private Panel pnlRight;
    private Label lblRightTable;
    private CheckBox chkIsRightOuter;
    private TextBox tbxRightTable;
    private Panel pnlLeft;
    private Label lblLeftTable;
    private CheckBox chkIsLeftOuter;
    private TextBox tbxLeftTable;

    public LinkPropertiesForm()
    {
      InitializeComponent();

      Helpers.Localizer.LocalizeForm(this);

      // Runs after localization because the auto-sized label's width depends on its localized
      // text; this right-aligns the label with the check box.
      lblRightTable.Location = new System.Drawing.Point(chkIsRightOuter.Right - lblRightTable.Width, lblRightTable.Top);
      chkIsRightOuter.CheckedChanged += ChkIsRightOuter_CheckedChanged;
      chkIsLeftOuter.CheckedChanged += ChkIsLeftOuter_CheckedChanged;
    }

    protected override void Dispose(bool disposing)
    {
      // Handlers are detached before the components are disposed.
      chkIsRightOuter.CheckedChanged -= ChkIsRightOuter_CheckedChanged;
      chkIsLeftOuter.CheckedChanged -= ChkIsLeftOuter_CheckedChanged;

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    void ChkIsLeftOuter_CheckedChanged(object sender, EventArgs e)
    {
      // When a full join is not possible (link placed in WHERE, or no full ANSI join support), the
      // two outer boxes exclude each other.
      if (chkIsLeftOuter.Checked)
        if (_link.Place == LinkPlace.Where
            || !_link.SQLContext.SyntaxProvider.IsSupportFullANSIJoin())
          chkIsRightOuter.Checked = false;
    }

    void ChkIsRightOuter_CheckedChanged(object sender, EventArgs e)
    {
      if (chkIsRightOuter.Checked)
        if (_link.Place == LinkPlace.Where
            || !_link.SQLContext.SyntaxProvider.IsSupportFullANSIJoin())
          chkIsLeftOuter.Checked = false;
    }

    private void updateSides(bool aReverse)
    {
      reverse = aReverse;

      if (!aReverse)
      {
        leftDS = _link.LeftDatasource;
        rightDS = _link.RightDatasource;
        // Setting Checked fires the handlers. Example: with both link sides Outer and no full join
        // support, the left box is checked first, then checking the right box clears it, leaving
        // only the right box checked.
        chkIsLeftOuter.Checked = _link.LeftType == LinkSideType.Outer;
        chkIsRightOuter.Checked = _link.RightType == LinkSideType.Outer;
      }
      else
      {
        leftDS = _link.RightDatasource;
        rightDS = _link.LeftDatasource;
        chkIsLeftOuter.Checked = _link.RightType == LinkSideType.Outer;
        chkIsRightOuter.Checked = _link.LeftType == LinkSideType.Outer;
      }

      tbxLeftTable.Text = leftDS.DataSourceName;
      tbxRightTable.Text = rightDS.DataSourceName;

      // In WHERE placement the outer boxes are enabled only when usedAsHiddenFilter accepts the
      // link.
      if (_link.Place == LinkPlace.Where)
      {
        if (usedAsHiddenFilter())
        {
          chkIsLeftOuter.Enabled = true;
          chkIsRightOuter.Enabled = true;
        }
        else
        {
          chkIsLeftOuter.Enabled = false;
          chkIsRightOuter.Enabled = false;
        }
      }
      else
      {
        chkIsLeftOuter.Enabled = true;
        chkIsRightOuter.Enabled = true;
      }
    }

    protected override void LoadProps()
    {
      base.LoadProps();

      _link = (Link)InternalObject;
      linkExpression = _link.LinkExpression;

      updateSides(false);

      // With no expression the edit box keeps its designer text.
      if (linkExpression != null)
        edLinkExpression.Text = linkExpression.SimpleSQL(SQLContext.SQLBuilderExpression);

      // The condition can be edited only when link manipulations are allowed.
      edLinkExpression.Enabled = _link.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.Allow;

      this.ActiveControl = edLinkExpression;
    }

    protected override void SaveProps()
    {
      base.SaveProps();

      bool cancel = false;
      // A handler may set cancel, which leaves the link unchanged.
      _link.QueryBuilder.FireLinkChangingEvent(_link, ref cancel);
      if (cancel)
        return;

      // SaveProps writes whatever CheckCanClose parsed into parsedExpression.
      if (parsedExpression != null)
      {
        var positions = new System.Collections.ArrayList();
        var ownerStack = new System.Collections.ArrayList();
        // Collects the link's positions and owner stack so the new expression is prepared and
        // fixed up in the link's context before it is assigned.
        _link.GatherPrepareAndFixupContext(positions, ownerStack, true);

        parsedExpression.PrepareAndFixupRecursive(positions, ownerStack);
      }
      _link.LinkExpression = parsedExpression;

      Type joinKind = null;

      // Both boxes checked gives a full join, neither gives inner.
      if (!reverse)
      {
        if (chkIsLeftOuter.Checked)
        {
          if (chkIsRightOuter.Checked)
            joinKind = typeof(SQLJoinKindFull);
          else
            joinKind = typeof(SQLJoinKindLeft);
        }
        else
        {
          if (chkIsRightOuter.Checked)
            joinKind = typeof(SQLJoinKindRight);
          else
            joinKind = typeof(SQLJoinKindInner);
        }
      }
      else
      {
        // Swapped sides: the screen's left box stands for the link's right side. Example: only the
        // left box checked gives a right join.
        if (chkIsLeftOuter.Checked)
        {
          if (chkIsRightOuter.Checked)
            joinKind = typeof(SQLJoinKindFull);
          else
            joinKind = typeof(SQLJoinKindRight);
        }
        else
        {
          if (chkIsRightOuter.Checked)
            joinKind = typeof(SQLJoinKindLeft);
          else
            joinKind = typeof(SQLJoinKindInner);
        }
      }

      _link.SetJoinKindClass(joinKind);

      // The owner, when there is one, is told that its SQL changed.
      if (_link.DatasourceOwner != null)
        _link.DatasourceOwner.NotifySQLUpdated();

      _link.QueryBuilder.FireLinkChangedEvent(_link);
    }

    protected override void CheckCanClose()
    {
      base.CheckCanClose();

      if (DialogResult == DialogResult.OK)
      {
        // An empty or invalid condition yields null, and the exception keeps the dialog from
        // closing with that text.
        parsedExpression = _link.SQLContext.ParseLogicalExpression(edLinkExpression.Text, true);
        if (parsedExpression == null)
        {
          throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("strBadExpression", Helpers.strBadExpression), edLinkExpression.Text));
        }
      }
    }

    private bool usedAsHiddenFilter()
    {
      // Oracle join syntax always allows outer marking in WHERE.
      if (_link.QueryBuilder.SyntaxProvider.IsSupportOracleJoins())
        return true;

      if (_link.QueryBuilder.SyntaxProvider.IsSupportTransactSQLJoins())
      {
        // Brackets are stripped so that a condition such as (a = b) is still seen as a binary
        // operator.
        SQLExpressionItem expItem = Helpers.ExpressionRemoveBrackets(linkExpression);

        SQLExpressionItem binaryOperator = expItem;

        if (binaryOperator != null && binaryOperator is SQLExpressionOperatorBinary)
        {
          SQLExpressionOperatorBinary eob = (SQLExpressionOperatorBinary)binaryOperator;

          // Only the =, *= and =* operators qualify. Any other operator, a non-binary expression
          // or a null one returns false.
          if (eob.OperatorObj != null && (eob.OperatorObj.OperatorName == "=" ||
            eob.OperatorObj.OperatorName == "*="))
            return true;

          return eob.OperatorObj != null && eob.OperatorObj.OperatorName == "=*";
        }

        return false;
      }

      return false;
    }

    private void InitializeComponent()
    {
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.pnlExpression = new System.Windows.Forms.Panel();
      this.lblLinkExpression = new System.Windows.Forms.Label();
      this.edLinkExpression = new System.Windows.Forms.TextBox();
      this.pnlRight = new System.Windows.Forms.Panel();
      this.lblRightTable = new System.Windows.Forms.Label();
      this.chkIsRightOuter = new System.Windows.Forms.CheckBox();
      this.tbxRightTable = new System.Windows.Forms.TextBox();
      this.pnlLeft = new System.Windows.Forms.Panel();
      this.lblLeftTable = new System.Windows.Forms.Label();
      this.chkIsLeftOuter = new System.Windows.Forms.CheckBox();
      this.tbxLeftTable = new System.Windows.Forms.TextBox();
      this.layoutPanel.SuspendLayout();
      this.pnlExpression.SuspendLayout();
      this.pnlRight.SuspendLayout();
      this.pnlLeft.SuspendLayout();
      this.SuspendLayout();
      //
      // btnOk
      //
      this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnOk.AutoSize = true;
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(258, 159);
      this.btnOk.Name = ResourceStrings.Resolve("", 61337);
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = ResourceStrings.Resolve("", 57958);
      this.btnOk.UseVisualStyleBackColor = true;
      //
      // btnCancel
      //
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.AutoSize = true;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(343, 159);
      this.btnCancel.Name = ResourceStrings.Resolve("", 62826);
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 0;
      this.btnCancel.Text = ResourceStrings.Resolve("", 63669);
      this.btnCancel.UseVisualStyleBackColor = true;
      //
      // layoutPanel
      //
      this.layoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.layoutPanel.ColumnCount = 2;
      this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.layoutPanel.Controls.Add(this.pnlExpression, 0, 1);
      this.layoutPanel.Controls.Add(this.pnlRight, 1, 0);
      this.layoutPanel.Controls.Add(this.pnlLeft, 0, 0);
      this.layoutPanel.Location = new System.Drawing.Point(1, 1);
      this.layoutPanel.Name = ResourceStrings.Resolve("", 58649);
      this.layoutPanel.RowCount = 2;
      this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.layoutPanel.Size = new System.Drawing.Size(429, 152);
      this.layoutPanel.TabIndex = 3;
      //
      // pnlExpression
      //
      this.pnlExpression.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.layoutPanel.SetColumnSpan(this.pnlExpression, 2);
      this.pnlExpression.Controls.Add(this.lblLinkExpression);
      this.pnlExpression.Controls.Add(this.edLinkExpression);
      this.pnlExpression.Location = new System.Drawing.Point(3, 85);
      this.pnlExpression.Name = ResourceStrings.Resolve("", 61253);
      this.pnlExpression.Size = new System.Drawing.Size(423, 64);
      this.pnlExpression.TabIndex = 3;
      //
      // lblLinkExpression
      //
      this.lblLinkExpression.AutoSize = true;
      this.lblLinkExpression.Location = new System.Drawing.Point(12, 4);
      this.lblLinkExpression.Name = ResourceStrings.Resolve("", 61383);
      this.lblLinkExpression.Size = new System.Drawing.Size(80, 13);
      this.lblLinkExpression.TabIndex = 4;
      this.lblLinkExpression.Text = ResourceStrings.Resolve("", 60865);
      this.lblLinkExpression.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // edLinkExpression
      //
      this.edLinkExpression.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.edLinkExpression.Location = new System.Drawing.Point(12, 22);
      this.edLinkExpression.Name = ResourceStrings.Resolve("", 62283);
      this.edLinkExpression.Size = new System.Drawing.Size(399, 20);
      this.edLinkExpression.TabIndex = 0;
      //
      // pnlRight
      //
      this.pnlRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.pnlRight.Controls.Add(this.lblRightTable);
      this.pnlRight.Controls.Add(this.chkIsRightOuter);
      this.pnlRight.Controls.Add(this.tbxRightTable);
      this.pnlRight.Location = new System.Drawing.Point(217, 3);
      this.pnlRight.Name = ResourceStrings.Resolve("", 61713);
      this.pnlRight.Size = new System.Drawing.Size(209, 76);
      this.pnlRight.TabIndex = 2;
      //
      // lblRightTable
      //
      this.lblRightTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.lblRightTable.AutoSize = true;
      this.lblRightTable.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblRightTable.Location = new System.Drawing.Point(3, 6);
      this.lblRightTable.Name = ResourceStrings.Resolve("", 59380);
      this.lblRightTable.Size = new System.Drawing.Size(66, 13);
      this.lblRightTable.TabIndex = 3;
      this.lblRightTable.Text = ResourceStrings.Resolve("", 61034);
      this.lblRightTable.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // chkIsRightOuter
      //
      this.chkIsRightOuter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.chkIsRightOuter.AutoSize = true;
      this.chkIsRightOuter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkIsRightOuter.Location = new System.Drawing.Point(73, 50);
      this.chkIsRightOuter.Name = ResourceStrings.Resolve("", 61794);
      this.chkIsRightOuter.Size = new System.Drawing.Size(124, 17);
      this.chkIsRightOuter.TabIndex = 2;
      this.chkIsRightOuter.Text = ResourceStrings.Resolve("", 57739);
      this.chkIsRightOuter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkIsRightOuter.UseVisualStyleBackColor = true;
      //
      // tbxRightTable
      //
      this.tbxRightTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.tbxRightTable.Location = new System.Drawing.Point(3, 24);
      this.tbxRightTable.Name = ResourceStrings.Resolve("", 57638);
      this.tbxRightTable.ReadOnly = true;
      this.tbxRightTable.Size = new System.Drawing.Size(194, 20);
      this.tbxRightTable.TabIndex = 2;
      this.tbxRightTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // pnlLeft
      //
      this.pnlLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.pnlLeft.Controls.Add(this.lblLeftTable);
      this.pnlLeft.Controls.Add(this.chkIsLeftOuter);
      this.pnlLeft.Controls.Add(this.tbxLeftTable);
      this.pnlLeft.Location = new System.Drawing.Point(3, 3);
      this.pnlLeft.Name = ResourceStrings.Resolve("", 63087);
      this.pnlLeft.Size = new System.Drawing.Size(208, 76);
      this.pnlLeft.TabIndex = 1;
      //
      // lblLeftTable
      //
      this.lblLeftTable.AutoSize = true;
      this.lblLeftTable.Location = new System.Drawing.Point(12, 6);
      this.lblLeftTable.Name = ResourceStrings.Resolve("", 61700);
      this.lblLeftTable.Size = new System.Drawing.Size(59, 13);
      this.lblLeftTable.TabIndex = 2;
      this.lblLeftTable.Text = ResourceStrings.Resolve("", 62400);
      //
      // chkIsLeftOuter
      //
      this.chkIsLeftOuter.AutoSize = true;
      this.chkIsLeftOuter.Location = new System.Drawing.Point(12, 50);
      this.chkIsLeftOuter.Name = ResourceStrings.Resolve("", 57502);
      this.chkIsLeftOuter.Size = new System.Drawing.Size(117, 17);
      this.chkIsLeftOuter.TabIndex = 1;
      this.chkIsLeftOuter.Text = ResourceStrings.Resolve("", 63590);
      this.chkIsLeftOuter.UseVisualStyleBackColor = true;
      //
      // tbxLeftTable
      //
      this.tbxLeftTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.tbxLeftTable.Location = new System.Drawing.Point(12, 24);
      this.tbxLeftTable.Name = ResourceStrings.Resolve("", 59555);
      this.tbxLeftTable.ReadOnly = true;
      this.tbxLeftTable.Size = new System.Drawing.Size(192, 20);
      this.tbxLeftTable.TabIndex = 0;
      //
      // LinkPropertiesForm
      //
      this.AcceptButton = this.btnOk;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(430, 194);
      this.Controls.Add(this.layoutPanel);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = ResourceStrings.Resolve("", 62490);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = ResourceStrings.Resolve("", 60302);
      this.layoutPanel.ResumeLayout(false);
      this.pnlExpression.ResumeLayout(false);
      this.pnlExpression.PerformLayout();
      this.pnlRight.ResumeLayout(false);
      this.pnlRight.PerformLayout();
      this.pnlLeft.ResumeLayout(false);
      this.pnlLeft.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
  #endregion // LinkPropertiesForm
}
