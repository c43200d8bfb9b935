/*
 * A Windows Forms settings page that mirrors seven pane visibility and layout options of a
 * QueryBuilder's PanesConfigurationOptions in checkboxes. The constructor copies the current
 * values into the boxes before wiring the change handler, so that initial load does not count as a
 * change. Any later toggle sets the pending flag. ApplyPaneOptions writes all seven values back
 * only when that flag is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

[System.ComponentModel.ToolboxItem(false)]
internal class PaneOptionsPanel : UserControl
{
	private QueryBuilder Builder;
	/// <summary>
	/// Set by Any_CheckedChanged on every toggle, even one that restores the original value. It can
	/// also be set or cleared from outside through HasPendingChanges.
	/// </summary>
	private bool _modified = false;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox chkQueryColumns;
	private System.Windows.Forms.CheckBox chkRightTree;
	private System.Windows.Forms.CheckBox chkLeftTree;
	private System.Windows.Forms.CheckBox chkDesign;
	private System.Windows.Forms.CheckBox chkSwapTrees;
	private System.Windows.Forms.CheckBox chkUnion;
	private System.Windows.Forms.CheckBox chkSubQueryTabs;

	public bool HasPendingChanges
	{
		get
		{
			return _modified;
		}
		set
		{
			_modified = value;
		}
	}

	public PaneOptionsPanel(QueryBuilder Builder)
	{
		this.Builder = Builder;

		InitializeComponent();

		CyviNix.SyveVio.Helpers.Localizer.LocalizeUserControl(this);

		chkDesign.Checked = Builder.PanesConfigurationOptions.DesignPaneVisible;
		chkQueryColumns.Checked = Builder.PanesConfigurationOptions.QueryColumnsPaneVisible;
		chkLeftTree.Checked = Builder.PanesConfigurationOptions.LeftTreePaneVisible;
		chkRightTree.Checked =  Builder.PanesConfigurationOptions.RightTreePaneVisible;
		chkSwapTrees.Checked = Builder.PanesConfigurationOptions.SwapTrees;
		chkUnion.Checked = Builder.PanesConfigurationOptions.UnionNavBarVisible;
		chkSubQueryTabs.Checked = Builder.PanesConfigurationOptions.SubQueryTabsVisible;

		chkDesign.CheckedChanged += new EventHandler(Any_CheckedChanged);
		chkQueryColumns.CheckedChanged += new EventHandler(Any_CheckedChanged);
		chkRightTree.CheckedChanged += new EventHandler(Any_CheckedChanged);
		chkLeftTree.CheckedChanged += new EventHandler(Any_CheckedChanged);
		chkSwapTrees.CheckedChanged += new EventHandler(Any_CheckedChanged);
		chkUnion.CheckedChanged += new EventHandler(Any_CheckedChanged);
		chkSubQueryTabs.CheckedChanged += new EventHandler(Any_CheckedChanged);
	}

	protected override void Dispose(bool disposing)
	{
		// Removing with a fresh delegate instance works because delegates compare equal when their
		// target and method match.
		chkDesign.CheckedChanged -= new EventHandler(Any_CheckedChanged);
		chkQueryColumns.CheckedChanged -= new EventHandler(Any_CheckedChanged);
		chkRightTree.CheckedChanged -= new EventHandler(Any_CheckedChanged);
		chkLeftTree.CheckedChanged -= new EventHandler(Any_CheckedChanged);
		chkSwapTrees.CheckedChanged -= new EventHandler(Any_CheckedChanged);
		chkUnion.CheckedChanged -= new EventHandler(Any_CheckedChanged);
		chkSubQueryTabs.CheckedChanged -= new EventHandler(Any_CheckedChanged);

		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose( disposing );
	}

	private void Any_CheckedChanged(object sender, EventArgs e)
	{
		// Keeps at least one of Design and Query Columns checked. For example, with Query Columns
		// off, unchecking Design re-checks Query Columns. That raises this handler again for
		// chkQueryColumns, but it is now checked, so nothing more changes.
		if (sender == chkDesign)
		{
			if (!chkQueryColumns.Checked && !chkDesign.Checked)
				chkQueryColumns.Checked = true;
		}
		else
			if ((sender == chkQueryColumns) && !chkDesign.Checked && !chkQueryColumns.Checked)
				chkDesign.Checked = true;

		HasPendingChanges = true;
	}

	public void ApplyPaneOptions()
	{
		if (!HasPendingChanges)
			return;

		// All seven assignments run inside the using block, and the region is disposed even if an
		// assignment throws.
		using (new UpdateRegion(Builder.PanesConfigurationOptions))
		{
			Builder.PanesConfigurationOptions.DesignPaneVisible = chkDesign.Checked;
			Builder.PanesConfigurationOptions.QueryColumnsPaneVisible = chkQueryColumns.Checked;
			Builder.PanesConfigurationOptions.LeftTreePaneVisible = chkLeftTree.Checked;
			Builder.PanesConfigurationOptions.RightTreePaneVisible = chkRightTree.Checked;
			Builder.PanesConfigurationOptions.SwapTrees = chkSwapTrees.Checked;
			Builder.PanesConfigurationOptions.UnionNavBarVisible = chkUnion.Checked;
			Builder.PanesConfigurationOptions.SubQueryTabsVisible = chkSubQueryTabs.Checked;
		}
	}

	/// <summary>
	/// Stacks the checkboxes at x = 3 and anchors them top, left and right, so they stretch with
	/// the panel's width.
	/// </summary>
	private void InitializeComponent()
	{
		this.chkQueryColumns = new System.Windows.Forms.CheckBox();
		this.chkRightTree = new System.Windows.Forms.CheckBox();
		this.chkLeftTree = new System.Windows.Forms.CheckBox();
		this.chkDesign = new System.Windows.Forms.CheckBox();
		this.chkSwapTrees = new System.Windows.Forms.CheckBox();
		this.chkUnion = new System.Windows.Forms.CheckBox();
		this.chkSubQueryTabs = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		// 
		// chkQueryColumns
		// 
		this.chkQueryColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkQueryColumns.Location = new System.Drawing.Point(3, 27);
		this.chkQueryColumns.Name = "chkQueryColumns";
		this.chkQueryColumns.Size = new System.Drawing.Size(312, 17);
		this.chkQueryColumns.TabIndex = 6;
		this.chkQueryColumns.Text = "Print Quer&y Columns panel";
		this.chkQueryColumns.UseVisualStyleBackColor = true;
		// 
		// chkRightTree
		// 
		this.chkRightTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkRightTree.Location = new System.Drawing.Point(3, 81);
		this.chkRightTree.Name = "chkRightTree";
		this.chkRightTree.Size = new System.Drawing.Size(312, 17);
		this.chkRightTree.TabIndex = 5;
		this.chkRightTree.Text = "Display Right &Tree panel";
		this.chkRightTree.UseVisualStyleBackColor = true;
		// 
		// chkLeftTree
		// 
		this.chkLeftTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkLeftTree.Location = new System.Drawing.Point(3, 58);
		this.chkLeftTree.Name = "chkLeftTree";
		this.chkLeftTree.Size = new System.Drawing.Size(312, 17);
		this.chkLeftTree.TabIndex = 4;
		this.chkLeftTree.Text = "Display Le&ft Tree panel";
		this.chkLeftTree.UseVisualStyleBackColor = true;
		// 
		// chkDesign
		// 
		this.chkDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkDesign.Location = new System.Drawing.Point(3, 4);
		this.chkDesign.Name = "chkDesign";
		this.chkDesign.Size = new System.Drawing.Size(312, 17);
		this.chkDesign.TabIndex = 7;
		this.chkDesign.Text = "Print Design panel";
		this.chkDesign.UseVisualStyleBackColor = true;
		// 
		// chkSwapTrees
		// 
		this.chkSwapTrees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkSwapTrees.Location = new System.Drawing.Point(3, 104);
		this.chkSwapTrees.Name = "chkSwapTrees";
		this.chkSwapTrees.Size = new System.Drawing.Size(312, 17);
		this.chkSwapTrees.TabIndex = 8;
		this.chkSwapTrees.Text = "&Swap panels positions";
		this.chkSwapTrees.UseVisualStyleBackColor = true;
		// 
		// chkUnion
		// 
		this.chkUnion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkUnion.Location = new System.Drawing.Point(3, 135);
		this.chkUnion.Name = "chkUnion";
		this.chkUnion.Size = new System.Drawing.Size(312, 17);
		this.chkUnion.TabIndex = 9;
		this.chkUnion.Text = "Display &Union Nav Bar";
		this.chkUnion.UseVisualStyleBackColor = true;
		// 
		// chkSubQueryTabs
		// 
		this.chkSubQueryTabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.chkSubQueryTabs.Location = new System.Drawing.Point(3, 158);
		this.chkSubQueryTabs.Name = "chkSubQueryTabs";
		this.chkSubQueryTabs.Size = new System.Drawing.Size(312, 17);
		this.chkSubQueryTabs.TabIndex = 10;
		this.chkSubQueryTabs.Text = "Print S&ubquery tabs";
		this.chkSubQueryTabs.UseVisualStyleBackColor = true;
		// 
		// PaneOptionsPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.chkSubQueryTabs);
		this.Controls.Add(this.chkUnion);
		this.Controls.Add(this.chkSwapTrees);
		this.Controls.Add(this.chkDesign);
		this.Controls.Add(this.chkQueryColumns);
		this.Controls.Add(this.chkRightTree);
		this.Controls.Add(this.chkLeftTree);
		this.Name = "SettingsPageControl";
		this.Size = new System.Drawing.Size(318, 194);
		this.ResumeLayout(false);

	}
}
}
