using System.Windows.Forms;
namespace CyviNix.SyveVio
{

partial class QueryOptionsForm
{
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryOptionsForm));
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnCheckAll = new System.Windows.Forms.Button();
        this.lblTopLimit = new System.Windows.Forms.Label();
        this.numTopLimit = new System.Windows.Forms.NumericUpDown();
        this.chkTopLimitPercent = new System.Windows.Forms.CheckBox();
        this.chkTopLimitWithTies = new System.Windows.Forms.CheckBox();
        this.chkDistinct = new System.Windows.Forms.CheckBox();
        this.lblLimitOffset = new System.Windows.Forms.Label();
        this.numLimitOffset = new System.Windows.Forms.NumericUpDown();
        this.chkSearchCondition = new System.Windows.Forms.CheckBox();
        this.chkSortDir = new System.Windows.Forms.CheckBox();
        this.chkFunctionName = new System.Windows.Forms.CheckBox();
        this.chkArguments = new System.Windows.Forms.CheckBox();
        this.chkFunctionAlias = new System.Windows.Forms.CheckBox();
        this.numSortType = new System.Windows.Forms.NumericUpDown();
        this.lblSortType = new System.Windows.Forms.Label();
        this.lblCriteriaIndex = new System.Windows.Forms.Label();
        this.numCriteriaIndex = new System.Windows.Forms.NumericUpDown();
        this.chkTableExpression = new System.Windows.Forms.CheckBox();
        this.chkExprAlias = new System.Windows.Forms.CheckBox();
        this.panelMain = new System.Windows.Forms.Panel();
        this.panel = new System.Windows.Forms.Panel();
        this.panelFilter = new System.Windows.Forms.FlowLayoutPanel();
        this.lblClauses = new System.Windows.Forms.Label();
        this.llblColumn = new System.Windows.Forms.LinkLabel();
        this.llblSorting = new System.Windows.Forms.LinkLabel();
        this.lblSelectedOutput = new System.Windows.Forms.Label();
        this.llblOut = new System.Windows.Forms.LinkLabel();
        this.llblOrigin = new System.Windows.Forms.LinkLabel();
        this.llblGroup = new System.Windows.Forms.LinkLabel();
        this.llblDistinct = new System.Windows.Forms.LinkLabel();
        this.lblOperator = new System.Windows.Forms.Label();
        this.llblLimit = new System.Windows.Forms.LinkLabel();
        this.llblOffset = new System.Windows.Forms.LinkLabel();
        this.llblExpression = new System.Windows.Forms.LinkLabel();
        this.llblCriteria = new System.Windows.Forms.LinkLabel();
        this.panelDescr = new System.Windows.Forms.Panel();
        this.lblDescr = new System.Windows.Forms.Label();
        this.pbDescr = new System.Windows.Forms.PictureBox();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numTopLimit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numLimitOffset)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numSortType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numCriteriaIndex)).BeginInit();
        this.panelMain.SuspendLayout();
        this.panelFilter.SuspendLayout();
        this.panelDescr.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbDescr)).BeginInit();
        this.SuspendLayout();
        // panel1
        this.panel1.Controls.Add(this.btnOK);
        this.panel1.Controls.Add(this.btnCancel);
        this.panel1.Controls.Add(this.btnCheckAll);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 438);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(631, 39);
        this.panel1.TabIndex = 2;
        // btnOK
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.AutoSize = true;
        this.btnOK.Location = new System.Drawing.Point(547, 4);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 2;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // btnCancel
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.AutoSize = true;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnCancel.Location = new System.Drawing.Point(385, 4);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 0;
        this.btnCancel.Text = "btnApply";
        this.btnCancel.UseVisualStyleBackColor = true;
        // btnCheckAll
        this.btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCheckAll.AutoSize = true;
        this.btnCheckAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCheckAll.Location = new System.Drawing.Point(466, 4);
        this.btnCheckAll.Name = "btnCheckAll";
        this.btnCheckAll.Size = new System.Drawing.Size(75, 23);
        this.btnCheckAll.TabIndex = 1;
        this.btnCheckAll.Text = "btnCancel";
        this.btnCheckAll.UseVisualStyleBackColor = true;
        // lblTopLimit
        this.lblTopLimit.AutoSize = true;
        this.lblTopLimit.Location = new System.Drawing.Point(283, 20);
        this.lblTopLimit.Name = "lblTopLimit";
        this.lblTopLimit.Size = new System.Drawing.Size(127, 13);
        this.lblTopLimit.TabIndex = 5;
        this.lblTopLimit.Text = "lblTopLimit";
        // numTopLimit
        this.numTopLimit.Location = new System.Drawing.Point(416, 18);
        this.numTopLimit.Name = "numTopLimit";
        this.numTopLimit.Size = new System.Drawing.Size(45, 20);
        this.numTopLimit.TabIndex = 5;
        // chkTopLimitPercent
        this.chkTopLimitPercent.AutoSize = true;
        this.chkTopLimitPercent.Location = new System.Drawing.Point(6, 42);
        this.chkTopLimitPercent.Name = "chkTopLimitPercent";
        this.chkTopLimitPercent.Size = new System.Drawing.Size(248, 17);
        this.chkTopLimitPercent.TabIndex = 2;
        this.chkTopLimitPercent.Text = "chkTopLimitPercent";
        this.chkTopLimitPercent.UseVisualStyleBackColor = true;
        // chkTopLimitWithTies
        this.chkTopLimitWithTies.AutoSize = true;
        this.chkTopLimitWithTies.Location = new System.Drawing.Point(6, 19);
        this.chkTopLimitWithTies.Name = "chkTopLimitWithTies";
        this.chkTopLimitWithTies.Size = new System.Drawing.Size(238, 17);
        this.chkTopLimitWithTies.TabIndex = 1;
        this.chkTopLimitWithTies.Text = "chkTopLimitWithTies";
        this.chkTopLimitWithTies.UseVisualStyleBackColor = true;
        // chkDistinct
        this.chkDistinct.AutoSize = true;
        this.chkDistinct.Location = new System.Drawing.Point(6, 19);
        this.chkDistinct.Name = "chkDistinct";
        this.chkDistinct.Size = new System.Drawing.Size(212, 17);
        this.chkDistinct.TabIndex = 1;
        this.chkDistinct.Text = "chkDistinct";
        this.chkDistinct.UseVisualStyleBackColor = true;
        // lblLimitOffset
        this.lblLimitOffset.AutoSize = true;
        this.lblLimitOffset.Location = new System.Drawing.Point(283, 20);
        this.lblLimitOffset.Name = "lblLimitOffset";
        this.lblLimitOffset.Size = new System.Drawing.Size(127, 13);
        this.lblLimitOffset.TabIndex = 5;
        this.lblLimitOffset.Text = "lblTopLimit";
        // numLimitOffset
        this.numLimitOffset.Location = new System.Drawing.Point(416, 18);
        this.numLimitOffset.Name = "numLimitOffset";
        this.numLimitOffset.Size = new System.Drawing.Size(45, 20);
        this.numLimitOffset.TabIndex = 5;
        // chkSearchCondition
        this.chkSearchCondition.AutoSize = true;
        this.chkSearchCondition.Location = new System.Drawing.Point(6, 42);
        this.chkSearchCondition.Name = "chkSearchCondition";
        this.chkSearchCondition.Size = new System.Drawing.Size(248, 17);
        this.chkSearchCondition.TabIndex = 2;
        this.chkSearchCondition.Text = "chkTopLimitPercent";
        this.chkSearchCondition.UseVisualStyleBackColor = true;
        // chkSortDir
        this.chkSortDir.AutoSize = true;
        this.chkSortDir.Location = new System.Drawing.Point(6, 19);
        this.chkSortDir.Name = "chkSortDir";
        this.chkSortDir.Size = new System.Drawing.Size(238, 17);
        this.chkSortDir.TabIndex = 1;
        this.chkSortDir.Text = "chkTopLimitWithTies";
        this.chkSortDir.UseVisualStyleBackColor = true;
        // chkFunctionName
        this.chkFunctionName.AutoSize = true;
        this.chkFunctionName.Location = new System.Drawing.Point(6, 42);
        this.chkFunctionName.Name = "chkFunctionName";
        this.chkFunctionName.Size = new System.Drawing.Size(215, 17);
        this.chkFunctionName.TabIndex = 2;
        this.chkFunctionName.Text = "chkFunctionName";
        this.chkFunctionName.UseVisualStyleBackColor = true;
        // chkArguments
        this.chkArguments.AutoSize = true;
        this.chkArguments.Location = new System.Drawing.Point(6, 19);
        this.chkArguments.Name = "chkArguments";
        this.chkArguments.Size = new System.Drawing.Size(229, 17);
        this.chkArguments.TabIndex = 1;
        this.chkArguments.Text = "chkArguments";
        this.chkArguments.UseVisualStyleBackColor = true;
        // chkFunctionAlias
        this.chkFunctionAlias.AutoSize = true;
        this.chkFunctionAlias.Location = new System.Drawing.Point(6, 19);
        this.chkFunctionAlias.Name = "chkFunctionAlias";
        this.chkFunctionAlias.Size = new System.Drawing.Size(213, 17);
        this.chkFunctionAlias.TabIndex = 1;
        this.chkFunctionAlias.Text = "chkFunctionAlias";
        this.chkFunctionAlias.UseVisualStyleBackColor = true;
        // numSortType
        this.numSortType.Location = new System.Drawing.Point(308, 44);
        this.numSortType.Name = "numSortType";
        this.numSortType.Size = new System.Drawing.Size(45, 20);
        this.numSortType.TabIndex = 4;
        // lblSortType
        this.lblSortType.AutoSize = true;
        this.lblSortType.Location = new System.Drawing.Point(228, 46);
        this.lblSortType.Name = "lblSortType";
        this.lblSortType.Size = new System.Drawing.Size(61, 13);
        this.lblSortType.TabIndex = 3;
        this.lblSortType.Text = "lblSortType";
        // lblCriteriaIndex
        this.lblCriteriaIndex.AutoSize = true;
        this.lblCriteriaIndex.Location = new System.Drawing.Point(228, 20);
        this.lblCriteriaIndex.Name = "lblCriteriaIndex";
        this.lblCriteriaIndex.Size = new System.Drawing.Size(72, 13);
        this.lblCriteriaIndex.TabIndex = 1;
        this.lblCriteriaIndex.Text = "lblSortType";
        // numCriteriaIndex
        this.numCriteriaIndex.Location = new System.Drawing.Point(308, 18);
        this.numCriteriaIndex.Name = "numCriteriaIndex";
        this.numCriteriaIndex.Size = new System.Drawing.Size(45, 20);
        this.numCriteriaIndex.TabIndex = 1;
        // chkTableExpression
        this.chkTableExpression.AutoSize = true;
        this.chkTableExpression.Location = new System.Drawing.Point(6, 45);
        this.chkTableExpression.Name = "chkTableExpression";
        this.chkTableExpression.Size = new System.Drawing.Size(182, 17);
        this.chkTableExpression.TabIndex = 2;
        this.chkTableExpression.Text = "chkTableExpression";
        this.chkTableExpression.UseVisualStyleBackColor = true;
        // chkExprAlias
        this.chkExprAlias.AutoSize = true;
        this.chkExprAlias.Location = new System.Drawing.Point(6, 19);
        this.chkExprAlias.Name = "chkExprAlias";
        this.chkExprAlias.Size = new System.Drawing.Size(136, 17);
        this.chkExprAlias.TabIndex = 1;
        this.chkExprAlias.Text = "chkExprAlias";
        this.chkExprAlias.UseVisualStyleBackColor = true;
        // panelMain
        this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.panelMain.Controls.Add(this.panel);
        this.panelMain.Controls.Add(this.panelFilter);
        this.panelMain.Controls.Add(this.panelDescr);
        this.panelMain.Location = new System.Drawing.Point(12, 12);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new System.Drawing.Size(607, 420);
        this.panelMain.TabIndex = 3;
        // panel
        this.panel.AutoScroll = true;
        this.panel.BackColor = System.Drawing.Color.White;
        this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel.Location = new System.Drawing.Point(187, 60);
        this.panel.Margin = new System.Windows.Forms.Padding(0);
        this.panel.Name = "panel";
        this.panel.Padding = new System.Windows.Forms.Padding(10, 10, 6, 6);
        this.panel.Size = new System.Drawing.Size(420, 360);
        this.panel.TabIndex = 7;
        // panelFilter
        this.panelFilter.BackColor = System.Drawing.Color.White;
        this.panelFilter.Controls.Add(this.lblClauses);
        this.panelFilter.Controls.Add(this.llblColumn);
        this.panelFilter.Controls.Add(this.llblSorting);
        this.panelFilter.Controls.Add(this.lblSelectedOutput);
        this.panelFilter.Controls.Add(this.llblOut);
        this.panelFilter.Controls.Add(this.llblOrigin);
        this.panelFilter.Controls.Add(this.llblGroup);
        this.panelFilter.Controls.Add(this.llblDistinct);
        this.panelFilter.Controls.Add(this.lblOperator);
        this.panelFilter.Controls.Add(this.llblLimit);
        this.panelFilter.Controls.Add(this.llblOffset);
        this.panelFilter.Controls.Add(this.llblExpression);
        this.panelFilter.Controls.Add(this.llblCriteria);
        this.panelFilter.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelFilter.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.panelFilter.Location = new System.Drawing.Point(0, 60);
        this.panelFilter.Name = "panelFilter";
        this.panelFilter.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
        this.panelFilter.Size = new System.Drawing.Size(187, 360);
        this.panelFilter.TabIndex = 6;
        // lblClauses
        this.lblClauses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblClauses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblClauses.Location = new System.Drawing.Point(0, 10);
        this.lblClauses.Margin = new System.Windows.Forms.Padding(0);
        this.lblClauses.Name = "lblClauses";
        this.lblClauses.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
        this.lblClauses.Size = new System.Drawing.Size(185, 24);
        this.lblClauses.TabIndex = 0;
        this.lblClauses.Text = "Clauses:";
        this.lblClauses.UseCompatibleTextRendering = true;
        // llblColumn
        this.llblColumn.ForeColor = System.Drawing.Color.Black;
        this.llblColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblColumn.LinkColor = System.Drawing.Color.Black;
        this.llblColumn.Location = new System.Drawing.Point(0, 34);
        this.llblColumn.Margin = new System.Windows.Forms.Padding(0);
        this.llblColumn.Name = "llblColumn";
        this.llblColumn.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblColumn.Size = new System.Drawing.Size(185, 23);
        this.llblColumn.TabIndex = 3;
        this.llblColumn.TabStop = true;
        this.llblColumn.Text = "llblColumn";
        this.llblColumn.UseCompatibleTextRendering = true;
        this.llblColumn.VisitedLinkColor = System.Drawing.Color.Black;
        // llblSorting
        this.llblSorting.ForeColor = System.Drawing.Color.Black;
        this.llblSorting.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblSorting.LinkColor = System.Drawing.Color.Black;
        this.llblSorting.Location = new System.Drawing.Point(0, 57);
        this.llblSorting.Margin = new System.Windows.Forms.Padding(0);
        this.llblSorting.Name = "llblSorting";
        this.llblSorting.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblSorting.Size = new System.Drawing.Size(185, 23);
        this.llblSorting.TabIndex = 4;
        this.llblSorting.TabStop = true;
        this.llblSorting.Text = "llblSorting";
        this.llblSorting.UseCompatibleTextRendering = true;
        this.llblSorting.VisitedLinkColor = System.Drawing.Color.Black;
        // lblSelectedOutput
        this.lblSelectedOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblSelectedOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblSelectedOutput.Location = new System.Drawing.Point(0, 80);
        this.lblSelectedOutput.Margin = new System.Windows.Forms.Padding(0);
        this.lblSelectedOutput.Name = "lblSelectedOutput";
        this.lblSelectedOutput.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
        this.lblSelectedOutput.Size = new System.Drawing.Size(185, 24);
        this.lblSelectedOutput.TabIndex = 5;
        this.lblSelectedOutput.Text = "lblSelectedOutput";
        this.lblSelectedOutput.UseCompatibleTextRendering = true;
        // llblOut
        this.llblOut.ForeColor = System.Drawing.Color.Black;
        this.llblOut.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblOut.LinkColor = System.Drawing.Color.Black;
        this.llblOut.Location = new System.Drawing.Point(0, 104);
        this.llblOut.Margin = new System.Windows.Forms.Padding(0);
        this.llblOut.Name = "llblOut";
        this.llblOut.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblOut.Size = new System.Drawing.Size(185, 23);
        this.llblOut.TabIndex = 6;
        this.llblOut.TabStop = true;
        this.llblOut.Text = "llblOut";
        this.llblOut.UseCompatibleTextRendering = true;
        this.llblOut.VisitedLinkColor = System.Drawing.Color.Black;
        // llblOrigin
        this.llblOrigin.ForeColor = System.Drawing.Color.Black;
        this.llblOrigin.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblOrigin.LinkColor = System.Drawing.Color.Black;
        this.llblOrigin.Location = new System.Drawing.Point(0, 127);
        this.llblOrigin.Margin = new System.Windows.Forms.Padding(0);
        this.llblOrigin.Name = "llblOrigin";
        this.llblOrigin.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblOrigin.Size = new System.Drawing.Size(185, 23);
        this.llblOrigin.TabIndex = 7;
        this.llblOrigin.TabStop = true;
        this.llblOrigin.Text = "llblOrigin";
        this.llblOrigin.UseCompatibleTextRendering = true;
        this.llblOrigin.VisitedLinkColor = System.Drawing.Color.Black;
        // llblGroup
        this.llblGroup.ForeColor = System.Drawing.Color.Black;
        this.llblGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblGroup.LinkColor = System.Drawing.Color.Black;
        this.llblGroup.Location = new System.Drawing.Point(0, 150);
        this.llblGroup.Margin = new System.Windows.Forms.Padding(0);
        this.llblGroup.Name = "llblGroup";
        this.llblGroup.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblGroup.Size = new System.Drawing.Size(185, 23);
        this.llblGroup.TabIndex = 8;
        this.llblGroup.TabStop = true;
        this.llblGroup.Text = "llblGroup";
        this.llblGroup.UseCompatibleTextRendering = true;
        this.llblGroup.VisitedLinkColor = System.Drawing.Color.Black;
        // llblDistinct
        this.llblDistinct.ForeColor = System.Drawing.Color.Black;
        this.llblDistinct.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblDistinct.LinkColor = System.Drawing.Color.Black;
        this.llblDistinct.Location = new System.Drawing.Point(0, 173);
        this.llblDistinct.Margin = new System.Windows.Forms.Padding(0);
        this.llblDistinct.Name = "llblDistinct";
        this.llblDistinct.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblDistinct.Size = new System.Drawing.Size(185, 23);
        this.llblDistinct.TabIndex = 9;
        this.llblDistinct.TabStop = true;
        this.llblDistinct.Text = "llblDistinct";
        this.llblDistinct.UseCompatibleTextRendering = true;
        this.llblDistinct.VisitedLinkColor = System.Drawing.Color.Black;
        // lblOperator
        this.lblOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblOperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblOperator.Location = new System.Drawing.Point(0, 196);
        this.lblOperator.Margin = new System.Windows.Forms.Padding(0);
        this.lblOperator.Name = "lblOperator";
        this.lblOperator.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
        this.lblOperator.Size = new System.Drawing.Size(185, 24);
        this.lblOperator.TabIndex = 10;
        this.lblOperator.Text = "lblOperator";
        this.lblOperator.UseCompatibleTextRendering = true;
        // llblLimit
        this.llblLimit.ForeColor = System.Drawing.Color.Black;
        this.llblLimit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblLimit.LinkColor = System.Drawing.Color.Black;
        this.llblLimit.Location = new System.Drawing.Point(0, 220);
        this.llblLimit.Margin = new System.Windows.Forms.Padding(0);
        this.llblLimit.Name = "llblLimit";
        this.llblLimit.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblLimit.Size = new System.Drawing.Size(185, 23);
        this.llblLimit.TabIndex = 11;
        this.llblLimit.TabStop = true;
        this.llblLimit.Text = "llblLimit";
        this.llblLimit.UseCompatibleTextRendering = true;
        this.llblLimit.VisitedLinkColor = System.Drawing.Color.Black;
        // llblOffset
        this.llblOffset.ForeColor = System.Drawing.Color.Black;
        this.llblOffset.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblOffset.LinkColor = System.Drawing.Color.Black;
        this.llblOffset.Location = new System.Drawing.Point(0, 243);
        this.llblOffset.Margin = new System.Windows.Forms.Padding(0);
        this.llblOffset.Name = "llblOffset";
        this.llblOffset.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblOffset.Size = new System.Drawing.Size(185, 23);
        this.llblOffset.TabIndex = 12;
        this.llblOffset.TabStop = true;
        this.llblOffset.Text = "llblOffset";
        this.llblOffset.UseCompatibleTextRendering = true;
        this.llblOffset.VisitedLinkColor = System.Drawing.Color.Black;
        // llblExpression
        this.llblExpression.ForeColor = System.Drawing.Color.Black;
        this.llblExpression.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblExpression.LinkColor = System.Drawing.Color.Black;
        this.llblExpression.Location = new System.Drawing.Point(0, 266);
        this.llblExpression.Margin = new System.Windows.Forms.Padding(0);
        this.llblExpression.Name = "llblExpression";
        this.llblExpression.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblExpression.Size = new System.Drawing.Size(185, 23);
        this.llblExpression.TabIndex = 13;
        this.llblExpression.TabStop = true;
        this.llblExpression.Text = "llblExpression";
        this.llblExpression.UseCompatibleTextRendering = true;
        this.llblExpression.VisitedLinkColor = System.Drawing.Color.Black;
        // llblCriteria
        this.llblCriteria.ForeColor = System.Drawing.Color.Black;
        this.llblCriteria.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llblCriteria.LinkColor = System.Drawing.Color.Black;
        this.llblCriteria.Location = new System.Drawing.Point(0, 289);
        this.llblCriteria.Margin = new System.Windows.Forms.Padding(0);
        this.llblCriteria.Name = "llblCriteria";
        this.llblCriteria.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.llblCriteria.Size = new System.Drawing.Size(185, 23);
        this.llblCriteria.TabIndex = 14;
        this.llblCriteria.TabStop = true;
        this.llblCriteria.Text = "llblCriteria";
        this.llblCriteria.UseCompatibleTextRendering = true;
        this.llblCriteria.VisitedLinkColor = System.Drawing.Color.Black;
        // panelDescr
        this.panelDescr.BackColor = System.Drawing.Color.White;
        this.panelDescr.Controls.Add(this.lblDescr);
        this.panelDescr.Controls.Add(this.pbDescr);
        this.panelDescr.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelDescr.Location = new System.Drawing.Point(0, 0);
        this.panelDescr.Name = "panelDescr";
        this.panelDescr.Size = new System.Drawing.Size(607, 60);
        this.panelDescr.TabIndex = 8;
        // lblDescr
        this.lblDescr.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblDescr.ForeColor = System.Drawing.Color.CornflowerBlue;
        this.lblDescr.Location = new System.Drawing.Point(0, 0);
        this.lblDescr.Margin = new System.Windows.Forms.Padding(0);
        this.lblDescr.Name = "lblDescr";
        this.lblDescr.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        this.lblDescr.Size = new System.Drawing.Size(546, 60);
        this.lblDescr.TabIndex = 1;
        this.lblDescr.Text = "Pro";
        this.lblDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // pbDescr
        this.pbDescr.Dock = System.Windows.Forms.DockStyle.Right;
        this.pbDescr.Image = ((System.Drawing.Image)(resources.GetObject("pbDescr.Image")));
        this.pbDescr.Location = new System.Drawing.Point(546, 0);
        this.pbDescr.Name = "pbDescr";
        this.pbDescr.Size = new System.Drawing.Size(61, 60);
        this.pbDescr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbDescr.TabIndex = 0;
        this.pbDescr.TabStop = false;
        // PropertiesForm
        this.AcceptButton = this.btnCancel;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCheckAll;
        this.ClientSize = new System.Drawing.Size(631, 477);
        this.Controls.Add(this.panelMain);
        this.Controls.Add(this.panel1);
        this.Name = "PropertiesForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "lblProperties";
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numTopLimit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numLimitOffset)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numSortType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numCriteriaIndex)).EndInit();
        this.panelMain.ResumeLayout(false);
        this.panelFilter.ResumeLayout(false);
        this.panelDescr.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbDescr)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
}
