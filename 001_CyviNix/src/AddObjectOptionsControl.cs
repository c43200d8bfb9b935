/*
 * Options panel for choosing how relation links are drawn in the diagram and how the add-object
 * dialog lists its objects. The constructor fills both drop-downs with localized entries and
 * selects the ones that match the query builder's current settings. Only after that does it attach
 * the change handlers, so the initial selections do not mark the panel as changed. ApplyOptions
 * writes the choices back only when something changed, then repaints the diagram.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
internal class AddObjectOptionsControl : System.Windows.Forms.UserControl
{
	private QueryBuilder queryBuilder;
	/// <summary>
	/// Set by any selection change after construction; while it is false, ApplyOptions does
	/// nothing.
	/// </summary>
	private bool isDirty;
	private System.ComponentModel.IContainer components;

	public bool IsDirty
	{
		get { return isDirty; }
		set { isDirty = value; }
	}

	public AddObjectOptionsControl(QueryBuilder qb)
	{
		queryBuilder = qb;
		InitializeComponent();
		Localizer.LocalizeUserControl(this);
		comboRelationsStyle.Items.Add(Localizer.GetString("strSimpleStyle", Localizer.strSimpleStyle));
		comboRelationsStyle.Items.Add(Localizer.GetString("strMSAccessStyle", Localizer.strMSAccessStyle));
		comboRelationsStyle.Items.Add(Localizer.GetString("strSQLServerEnterpiseManager", Localizer.strSQLServerEnterpiseManagerStyle));

        // The entry order must follow the View enum (LargeIcon 0, Details 1, SmallIcon 2, List 3,
        // Tile 4), because the index is cast to and from View.
        cmbObjectsView.Items.Add(Localizer.GetString("strLargeIcons", Localizer.strLargeIcons));
        cmbObjectsView.Items.Add(Localizer.GetString("strDetails", Localizer.strDetails));
        cmbObjectsView.Items.Add(Localizer.GetString("strSmallIcons", Localizer.strSmallIcons));
        cmbObjectsView.Items.Add(Localizer.GetString("strList", Localizer.strList));
        cmbObjectsView.Items.Add(Localizer.GetString("strTiles", Localizer.strTiles));

		cmbObjectsView.SelectedIndex = (int)queryBuilder.AddObjectFormOptions.ListViewStyle;

		// If the current painter is none of these three types, no entry is selected and
		// SelectedIndex stays -1.
		if (queryBuilder.LinkStyle is LinkPainterSimple)
			comboRelationsStyle.SelectedIndex = 0;
		else if (queryBuilder.LinkStyle is LinkPainterAccess)
			comboRelationsStyle.SelectedIndex = 1;
		else if (queryBuilder.LinkStyle is LinkPainterMSSQL)
			comboRelationsStyle.SelectedIndex = 2;

		// These handlers are attached only after the initial indexes are set, so that setup does
		// not flip IsDirty.
		cmbObjectsView.SelectedIndexChanged += new EventHandler(OnOptionChanged);
		comboRelationsStyle.SelectedIndexChanged += new EventHandler(OnOptionChanged);
	}

	protected override void Dispose(bool disposing)
	{
        // A new delegate with the same target and method compares equal, so this removes the
        // handler attached in the constructor.
        cmbObjectsView.SelectedIndexChanged -= new EventHandler(OnOptionChanged);
        comboRelationsStyle.SelectedIndexChanged -= new EventHandler(OnOptionChanged);

		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public void ApplyOptions()
	{
		if (IsDirty)
		{
            queryBuilder.AddObjectFormOptions.ListViewStyle = (View)cmbObjectsView.SelectedIndex;

			// Indexes follow the order of the entries added in the constructor; -1 or any other
			// value falls to the Access painter.
			switch (comboRelationsStyle.SelectedIndex)
			{
				case 0:
					queryBuilder.LinkStyle = new LinkPainterSimple(queryBuilder);
					break;
				case 1:
				default:
					queryBuilder.LinkStyle = new LinkPainterAccess(queryBuilder);
					break;

				case 2:
					queryBuilder.LinkStyle = new LinkPainterMSSQL(queryBuilder);
					break;
			}
			queryBuilder.RepaintDiagramPane();
		}
	}

	private void OnOptionChanged(object sender, System.EventArgs e)
	{
        IsDirty = true;
	}
	#region Component Designer generated code

	private void InitializeComponent()
	{
        this.labelRelations = new System.Windows.Forms.Label();
        this.comboRelationsStyle = new System.Windows.Forms.ComboBox();
        this.labelObjects = new System.Windows.Forms.Label();
        this.cmbObjectsView = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // 
        // labelRelations
        // 
        this.labelRelations.Location = new System.Drawing.Point(3, 6);
        this.labelRelations.Name = "labelRelations";
        this.labelRelations.Size = new System.Drawing.Size(192, 17);
        this.labelRelations.TabIndex = 8;
        this.labelRelations.Text = "Choose how you want relations between tables to be displayed.";
        this.labelRelations.UseCompatibleTextRendering = true;
        // 
        // comboRelationsStyle
        // 
        this.comboRelationsStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        this.comboRelationsStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboRelationsStyle.FormattingEnabled = true;
        this.comboRelationsStyle.Location = new System.Drawing.Point(201, 3);
        this.comboRelationsStyle.Name = "comboRelationsStyle";
        this.comboRelationsStyle.Size = new System.Drawing.Size(159, 21);
        this.comboRelationsStyle.TabIndex = 7;
        // 
        // labelObjects
        // 
        this.labelObjects.Location = new System.Drawing.Point(3, 33);
        this.labelObjects.Name = "labelObjects";
        this.labelObjects.Size = new System.Drawing.Size(192, 35);
        this.labelObjects.TabIndex = 6;
        this.labelObjects.Text = "The view of the object list in the \"Add object table\" dialog.";
        this.labelObjects.UseCompatibleTextRendering = true;
        // 
        // cmbObjectsView
        // 
        this.cmbObjectsView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        this.cmbObjectsView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbObjectsView.FormattingEnabled = true;
        this.cmbObjectsView.Location = new System.Drawing.Point(201, 30);
        this.cmbObjectsView.Name = "cmbObjectsView";
        this.cmbObjectsView.Size = new System.Drawing.Size(159, 21);
        this.cmbObjectsView.TabIndex = 5;
        // 
        // AddObjectOptionsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.labelRelations);
        this.Controls.Add(this.comboRelationsStyle);
        this.Controls.Add(this.labelObjects);
        this.Controls.Add(this.cmbObjectsView);
        this.Name = "AddObjectOptionsControl";
        this.Size = new System.Drawing.Size(363, 155);
        this.ResumeLayout(false);

	}

    private System.Windows.Forms.Label labelRelations;
    private ComboBox comboRelationsStyle;
    private System.Windows.Forms.Label labelObjects;
    private System.Windows.Forms.ComboBox cmbObjectsView;

	#endregion
}
}
