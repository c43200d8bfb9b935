/*
 * Two option panels copy settings from a QueryBuilder into their controls when built, and copy the
 * controls back only when asked. The first panel covers tree grouping, field display, sorting and
 * the default expand level. The second covers the add-object list view style and the design pane
 * link style. In each panel, one event handler sets a shared Modified flag on any edit.
 * ApplyOptions or ApplyViewOptions then writes values back only if that flag is set, so they are
 * meant to be called after the user has finished editing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
internal class SchemaTreeOptionsPanel : UserControl
{
	/// <summary>
	/// Source of the initial control values and target of ApplyOptions.
	/// </summary>
	private readonly QueryBuilder FBuilder;
	/// <summary>
	/// Set to true by Control_Modified and by the Modified setter; nothing in this class resets it
	/// to false.
	/// </summary>
	private bool FVisualControlModified;

    private IContainer components;
    private Label label1;
    private CheckBox checkBoxGroupByServers;
    private CheckBox checkBoxGroupByDatabases;
    private CheckBox checkBoxGroupBySchemas;
    private CheckBox checkBoxGroupByTypes;
    private CheckBox checkBoxShowFields;
    private Label label2;
    private ComboBox comboBoxSortingType;
    private ComboBox comboBoxExpandLevel;
    private Label label3;
    private Label label6;

	/// <summary>
	/// Detaches the change handlers before the designer components and the base control are
	/// disposed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		this.checkBoxGroupByServers.CheckedChanged -= this.Control_Modified;
		this.checkBoxGroupByDatabases.CheckedChanged -= this.Control_Modified;
		this.checkBoxGroupBySchemas.CheckedChanged -= this.Control_Modified;
		this.checkBoxGroupByTypes.CheckedChanged -= this.Control_Modified;
		this.checkBoxShowFields.CheckedChanged -= this.Control_Modified;
		this.comboBoxSortingType.SelectedIndexChanged -= this.Control_Modified;
        this.comboBoxExpandLevel.SelectedIndexChanged -= this.Control_Modified;
        
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// The controls are filled before the handlers are attached at the end, so loading the current
	/// settings does not mark the panel as modified.
	/// </summary>
	public SchemaTreeOptionsPanel(QueryBuilder builder)
	{
		FBuilder = builder;

		InitializeComponent();

	    Helpers.Localizer.LocalizeUserControl(this);
        
        checkBoxGroupByServers.Checked = builder.MetadataStructure.Options.GroupByServers;
		checkBoxGroupByDatabases.Checked = builder.MetadataStructure.Options.GroupByDatabases;
		checkBoxGroupBySchemas.Checked = builder.MetadataStructure.Options.GroupBySchemas;
        checkBoxGroupByTypes.Checked = builder.MetadataStructure.Options.GroupByTypes;
        checkBoxShowFields.Checked = builder.MetadataStructure.Options.ShowFields;
        
		// The order of these five items must match the ObjectsSortingType values, because the
		// selected index is cast to and from that enum.
		comboBoxSortingType.Items.Add(Helpers.Localizer.GetString("StrSortByName", Constants.strSortByName));
		comboBoxSortingType.Items.Add(Helpers.Localizer.GetString("StrSortByTypeName", Constants.strSortByTypeName));
		comboBoxSortingType.Items.Add(Helpers.Localizer.GetString("StrSortByNameExceptFields", Constants.strSortByNameExceptFields));
		comboBoxSortingType.Items.Add(Helpers.Localizer.GetString("StrSortByTypeNameExceptFields", Constants.strSortByTypeNameExceptFields));
		comboBoxSortingType.Items.Add(Helpers.Localizer.GetString("StrNoSorting", Constants.strNoSorting));
		// SortingType must map to an index from 0 to 4, since a ComboBox throws
		// ArgumentOutOfRangeException for any other index.
		comboBoxSortingType.SelectedIndex = (int)builder.DatabaseSchemaTreeOptions.SortingType;

		// The expand-level box is editable, not a drop-down list, so it is set through Text and
		// can hold values outside the 0 to 5 items.
		comboBoxExpandLevel.Text = builder.DatabaseSchemaTreeOptions.DefaultExpandLevel.ToString(CultureInfo.InvariantCulture);
		
		checkBoxGroupByServers.CheckedChanged += this.Control_Modified;
		checkBoxGroupByDatabases.CheckedChanged += this.Control_Modified;
		checkBoxGroupBySchemas.CheckedChanged += this.Control_Modified;
		checkBoxGroupByTypes.CheckedChanged += this.Control_Modified;
		checkBoxShowFields.CheckedChanged += this.Control_Modified;
		comboBoxSortingType.SelectedIndexChanged += this.Control_Modified;
		comboBoxExpandLevel.SelectedIndexChanged += this.Control_Modified;
	}

	public bool Modified
	{
		get { return FVisualControlModified; }
		set { FVisualControlModified = value; }
	}

	/// <summary>
	/// Does nothing unless a control has raised a change event since construction or since Modified
	/// was last set to false.
	/// </summary>
	public void ApplyOptions()
	{
	    if (!Modified)
	        return;

        // The assignments run inside a using block over an UpdateRegion for the options object,
        // which is disposed after the last assignment even if one of them throws.
        using (new UpdateRegion(FBuilder.MetadataStructure.Options))
		{
			FBuilder.MetadataStructure.Options.GroupByServers = checkBoxGroupByServers.Checked;
			FBuilder.MetadataStructure.Options.GroupByDatabases = checkBoxGroupByDatabases.Checked;
			FBuilder.MetadataStructure.Options.GroupBySchemas = checkBoxGroupBySchemas.Checked;
			FBuilder.MetadataStructure.Options.GroupByTypes = checkBoxGroupByTypes.Checked;
			FBuilder.MetadataStructure.Options.ShowFields = checkBoxShowFields.Checked;
			FBuilder.DatabaseSchemaTreeOptions.SortingType = (ObjectsSortingType)comboBoxSortingType.SelectedIndex;

			var newValue = 0;
			// The text is parsed with the invariant culture and only a leading sign allowed: "3"
			// gives 3 and "-1" gives -1, while "", "abc" or " 3" fail and leave DefaultExpandLevel
			// unchanged.
			if (int.TryParse(comboBoxExpandLevel.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out newValue))
				FBuilder.DatabaseSchemaTreeOptions.DefaultExpandLevel = newValue;
		}
	}

	/// <summary>
	/// Shared by every checkbox and combo box in the panel; it ignores the sender and only marks
	/// the panel as changed.
	/// </summary>
	private void Control_Modified(object sender, EventArgs e)
	{
		Modified = true;
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.checkBoxGroupByServers = new System.Windows.Forms.CheckBox();
		this.checkBoxGroupByDatabases = new System.Windows.Forms.CheckBox();
		this.checkBoxGroupBySchemas = new System.Windows.Forms.CheckBox();
		this.checkBoxGroupByTypes = new System.Windows.Forms.CheckBox();
		this.checkBoxShowFields = new System.Windows.Forms.CheckBox();
		this.label2 = new System.Windows.Forms.Label();
		this.comboBoxSortingType = new System.Windows.Forms.ComboBox();
        this.comboBoxExpandLevel = new System.Windows.Forms.ComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
		this.SuspendLayout();
        
        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.label1.Location = new System.Drawing.Point(3, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(394, 17);
        this.label1.TabIndex = 13;
        this.label1.Text = "Group all objects in the tree by:";
        this.label1.UseCompatibleTextRendering = true;
        this.checkBoxGroupByServers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxGroupByServers.Location = new System.Drawing.Point(27, 29);
        this.checkBoxGroupByServers.Name = "checkBoxGroupByServers";
        this.checkBoxGroupByServers.Size = new System.Drawing.Size(359, 17);
        this.checkBoxGroupByServers.TabIndex = 0;
        this.checkBoxGroupByServers.Text = "Servers";
        this.checkBoxGroupByServers.UseVisualStyleBackColor = true;
        this.checkBoxGroupByDatabases.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxGroupByDatabases.Location = new System.Drawing.Point(27, 52);
        this.checkBoxGroupByDatabases.Name = "checkBoxGroupByDatabases";
        this.checkBoxGroupByDatabases.Size = new System.Drawing.Size(359, 17);
        this.checkBoxGroupByDatabases.TabIndex = 1;
        this.checkBoxGroupByDatabases.Text = "Databases";
        this.checkBoxGroupByDatabases.UseVisualStyleBackColor = true;
        this.checkBoxGroupBySchemas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxGroupBySchemas.Location = new System.Drawing.Point(27, 75);
        this.checkBoxGroupBySchemas.Name = "checkBoxGroupBySchemas";
        this.checkBoxGroupBySchemas.Size = new System.Drawing.Size(359, 17);
        this.checkBoxGroupBySchemas.TabIndex = 2;
        this.checkBoxGroupBySchemas.Text = "Schemas";
        this.checkBoxGroupBySchemas.UseVisualStyleBackColor = true;
        this.checkBoxGroupByTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxGroupByTypes.Location = new System.Drawing.Point(27, 98);
        this.checkBoxGroupByTypes.Name = "checkBoxGroupByTypes";
        this.checkBoxGroupByTypes.Size = new System.Drawing.Size(359, 17);
        this.checkBoxGroupByTypes.TabIndex = 3;
        this.checkBoxGroupByTypes.Text = "Type";
        this.checkBoxGroupByTypes.UseVisualStyleBackColor = true;
        this.checkBoxShowFields.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxShowFields.Location = new System.Drawing.Point(4, 128);
        this.checkBoxShowFields.Name = "checkBoxShowFields";
        this.checkBoxShowFields.Size = new System.Drawing.Size(382, 17);
        this.checkBoxShowFields.TabIndex = 4;
        this.checkBoxShowFields.Text = "Show fields";
        this.checkBoxShowFields.UseVisualStyleBackColor = true;
        this.label2.Location = new System.Drawing.Point(3, 156);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(130, 17);
        this.label2.TabIndex = 19;
        this.label2.Text = "Sort objects in the tree by:";
        this.label2.UseCompatibleTextRendering = true;
        
		this.comboBoxSortingType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.comboBoxSortingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxSortingType.FormattingEnabled = true;
		this.comboBoxSortingType.Location = new System.Drawing.Point(186, 153);
		this.comboBoxSortingType.Name = "comboBoxSortingType";
		this.comboBoxSortingType.Size = new System.Drawing.Size(200, 21);
		this.comboBoxSortingType.TabIndex = 5;

        this.comboBoxExpandLevel.FormattingEnabled = true;
        this.comboBoxExpandLevel.Items.AddRange(new object[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5"});
        this.comboBoxExpandLevel.Location = new System.Drawing.Point(186, 180);
        this.comboBoxExpandLevel.Name = "comboBoxExpandLevel";
        this.comboBoxExpandLevel.Size = new System.Drawing.Size(42, 21);
        this.comboBoxExpandLevel.TabIndex = 20;
        this.label3.Location = new System.Drawing.Point(3, 183);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(130, 17);
        this.label3.TabIndex = 21;
        this.label3.Text = "Default expand level:";
        this.label3.UseCompatibleTextRendering = true;
        this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.label6.Location = new System.Drawing.Point(234, 183);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(163, 17);
        this.label6.TabIndex = 22;
        this.label6.Text = "(Use zero to expand all levels)";
        this.label6.UseCompatibleTextRendering = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.label6);
        this.Controls.Add(this.comboBoxExpandLevel);
        this.Controls.Add(this.label3);
		this.Controls.Add(this.comboBoxSortingType);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.checkBoxShowFields);
		this.Controls.Add(this.checkBoxGroupByTypes);
		this.Controls.Add(this.checkBoxGroupBySchemas);
		this.Controls.Add(this.checkBoxGroupByDatabases);
		this.Controls.Add(this.checkBoxGroupByServers);
		this.Controls.Add(this.label1);
		this.Name = "SchemaTreeOptionsControl";
		this.Size = new System.Drawing.Size(400, 314);
		this.ResumeLayout(false);

	}
	#endregion
}



[ToolboxItem(false)]
internal class ViewStylePanel : UserControl
{
	/// <summary>
	/// Source of the initial view styles and target of ApplyViewOptions.
	/// </summary>
	private QueryBuilder FBuilder;
	private bool FVisualControlModified;

    private IContainer components;
    private Label label6;
    private ComboBox comboBoxDatabaseSchemaViewStyle;
    private Label label5;
    private ComboBox comboBoxDesignPaneViewStyle;

	protected override void Dispose(bool disposing)
	{
		this.comboBoxDatabaseSchemaViewStyle.SelectedIndexChanged -= this.Control_Modified;
		this.comboBoxDesignPaneViewStyle.SelectedIndexChanged -= this.Control_Modified;

		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Selections are made before the handlers are attached, so the initial state does not count as
	/// a change.
	/// </summary>
	public ViewStylePanel(QueryBuilder builder)
	{
		FBuilder = builder;

		InitializeComponent();

	    Helpers.Localizer.LocalizeUserControl(this);
		
		// Item indexes 0, 1 and 2 are the simple, Access-style and MSSQL-style link painters,
		// which the constructor and the switch in ApplyViewOptions both rely on.
		comboBoxDatabaseSchemaViewStyle.Items.Add(Helpers.Localizer.GetString("StrSimpleStyle", Constants.strSimpleStyle));
        comboBoxDatabaseSchemaViewStyle.Items.Add(Helpers.Localizer.GetString("StrMSAccessStyle", Constants.strMSAccessStyle));
        comboBoxDatabaseSchemaViewStyle.Items.Add(Helpers.Localizer.GetString("StrSQLServerEnterpiseManagerStyle", Constants.strSQLServerEnterpiseManagerStyle));

		// The order LargeIcons, Details, SmallIcons, List, Tiles follows the
		// System.Windows.Forms.View values 0 to 4, so the index casts straight to and from View.
		comboBoxDesignPaneViewStyle.Items.Add(Helpers.Localizer.GetString("StrLargeIcons", Constants.strLargeIcons));
		comboBoxDesignPaneViewStyle.Items.Add(Helpers.Localizer.GetString("StrDetails", Constants.strDetails));
		comboBoxDesignPaneViewStyle.Items.Add(Helpers.Localizer.GetString("StrSmallIcons", Constants.strSmallIcons));
		comboBoxDesignPaneViewStyle.Items.Add(Helpers.Localizer.GetString("StrList", Constants.strList));
		comboBoxDesignPaneViewStyle.Items.Add(Helpers.Localizer.GetString("StrTiles", Constants.strTiles));

		comboBoxDesignPaneViewStyle.SelectedIndex = (int)builder.AddObjectFormOptions.ListViewStyle;

        // If LinkStyle is none of the three painter types, no index is set and the box stays with
        // no selection.
        if (builder.DesignPaneOptions.LinkStyle is LinkPainterSimple)
        {
            comboBoxDatabaseSchemaViewStyle.SelectedIndex = 0;
        }
        else if (builder.DesignPaneOptions.LinkStyle is LinkPainterAccess) 
        {
            comboBoxDatabaseSchemaViewStyle.SelectedIndex = 1;
        }
        else if (builder.DesignPaneOptions.LinkStyle is LinkPainterMSSQL) 
        {
            comboBoxDatabaseSchemaViewStyle.SelectedIndex = 2;
        }

		comboBoxDesignPaneViewStyle.SelectedIndexChanged += this.Control_Modified;
        comboBoxDatabaseSchemaViewStyle.SelectedIndexChanged += this.Control_Modified;
	}

	public bool Modified
	{
		get { return FVisualControlModified; }
		set { FVisualControlModified = value; }
	}

	public void ApplyViewOptions()
	{
	    if (!Modified)
	        return;

        // The selected index is cast to View, so the item order above must stay aligned with that
        // enum.
        FBuilder.AddObjectFormOptions.ListViewStyle = (View)comboBoxDesignPaneViewStyle.SelectedIndex;
        switch (comboBoxDatabaseSchemaViewStyle.SelectedIndex)
        {
            case 0: FBuilder.DesignPaneOptions.LinkStyle = new LinkPainterSimple(null); break;
            case 2: FBuilder.DesignPaneOptions.LinkStyle = new LinkPainterMSSQL(null); break;
            // Index 1, and any other index such as -1 for no selection, produces the Access-style
            // painter.
            default: FBuilder.DesignPaneOptions.LinkStyle = new LinkPainterAccess(null); break;
        }
	}

	private void Control_Modified(object sender, EventArgs e)
	{
		Modified = true;
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.label6 = new System.Windows.Forms.Label();
        this.comboBoxDatabaseSchemaViewStyle = new System.Windows.Forms.ComboBox();
        this.label5 = new System.Windows.Forms.Label();
        this.comboBoxDesignPaneViewStyle = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        
        label6.Location = new System.Drawing.Point(3, 6);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(192, 17);
        label6.TabIndex = 8;
        label6.Text = "Database diagram view style";
        label6.UseCompatibleTextRendering = true;
        comboBoxDatabaseSchemaViewStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxDatabaseSchemaViewStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxDatabaseSchemaViewStyle.FormattingEnabled = true;
        comboBoxDatabaseSchemaViewStyle.Location = new System.Drawing.Point(201, 3);
        comboBoxDatabaseSchemaViewStyle.Name = "comboBoxDatabaseSchemaViewStyle";
        comboBoxDatabaseSchemaViewStyle.Size = new System.Drawing.Size(159, 21);
        comboBoxDatabaseSchemaViewStyle.TabIndex = 7;
        label5.Location = new System.Drawing.Point(3, 33);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(192, 35);
        label5.TabIndex = 6;
        label5.Text = "Design pane view style";
        label5.UseCompatibleTextRendering = true;
        comboBoxDesignPaneViewStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxDesignPaneViewStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxDesignPaneViewStyle.FormattingEnabled = true;
        comboBoxDesignPaneViewStyle.Location = new System.Drawing.Point(201, 30);
        comboBoxDesignPaneViewStyle.Name = "comboBoxDesignPaneViewStyle";
        comboBoxDesignPaneViewStyle.Size = new System.Drawing.Size(159, 21);
        comboBoxDesignPaneViewStyle.TabIndex = 5;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.label6);
        this.Controls.Add(this.comboBoxDatabaseSchemaViewStyle);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.comboBoxDesignPaneViewStyle);
		this.Name = "AddObjectFormOptionsControl";
		this.Size = new System.Drawing.Size(363, 155);
		this.ResumeLayout(false);

	}
	#endregion
}
}
