using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// Edits the items of a MetadataFilter: the list of items with buttons to add and remove one,
/// boxes for the server, database, schema and package masks of the selected item (the database
/// and schema boxes offer the names in DatabaseList and SchemaList) and a grid with its other properties.
/// </summary>
[ToolboxItem(false)]
internal class MetadataFilterControl : UserControl
{
	private readonly ListBox itemsListBox;
	private readonly Button addButton;
	private readonly Button deleteButton;
	private readonly TableLayoutPanel maskPanel;
	private readonly ComboBox serverComboBox;
	private readonly ComboBox databaseComboBox;
	private readonly ComboBox schemaComboBox;
	private readonly ComboBox packageComboBox;
	private readonly PropertyGrid itemGrid;
	private MetadataFilter metadataFilter;
	private List<string> databaseList;
	private List<string> schemaList;
	private bool updating;

	public MetadataFilterControl()
	{
		itemsListBox = new ListBox();
		addButton = new Button();
		deleteButton = new Button();
		maskPanel = new TableLayoutPanel();
		serverComboBox = new ComboBox();
		databaseComboBox = new ComboBox();
		schemaComboBox = new ComboBox();
		packageComboBox = new ComboBox();
		itemGrid = new PropertyGrid();

		SuspendLayout();

		FlowLayoutPanel buttons = new FlowLayoutPanel();
		buttons.Dock = DockStyle.Top;
		buttons.Height = 30;
		addButton.Text = "Add";
		deleteButton.Text = "Delete";
		buttons.Controls.Add(addButton);
		buttons.Controls.Add(deleteButton);

		itemsListBox.Dock = DockStyle.Top;
		itemsListBox.Height = 90;
		itemsListBox.IntegralHeight = false;

		maskPanel.Dock = DockStyle.Top;
		maskPanel.ColumnCount = 2;
		maskPanel.AutoSize = true;
		maskPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		maskPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
		AddMaskRow("Server:", serverComboBox);
		AddMaskRow("Database:", databaseComboBox);
		AddMaskRow("Schema:", schemaComboBox);
		AddMaskRow("Package:", packageComboBox);

		itemGrid.Dock = DockStyle.Fill;
		itemGrid.ToolbarVisible = false;

		// Docked controls are laid out from the last added to the first, so buttons take the top
		// edge, then the list, then the mask panel, and the grid fills the rest.
		Controls.Add(itemGrid);
		Controls.Add(maskPanel);
		Controls.Add(itemsListBox);
		Controls.Add(buttons);

		addButton.Click += OnAddClick;
		deleteButton.Click += OnDeleteClick;
		itemsListBox.SelectedIndexChanged += OnSelectedItemChanged;
		itemGrid.PropertyValueChanged += OnGridValueChanged;
		serverComboBox.TextChanged += OnMaskChanged;
		databaseComboBox.TextChanged += OnMaskChanged;
		schemaComboBox.TextChanged += OnMaskChanged;
		packageComboBox.TextChanged += OnMaskChanged;

		ResumeLayout(false);
		// With no filter yet, this leaves every editor and both buttons disabled.
		UpdateControls();
	}

	private void AddMaskRow(string caption, ComboBox comboBox)
	{
		Label label = new Label();
		label.Text = caption;
		label.AutoSize = true;
		label.Anchor = AnchorStyles.Left;
		comboBox.Dock = DockStyle.Fill;
		maskPanel.Controls.Add(label);
		maskPanel.Controls.Add(comboBox);
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public MetadataFilter MetadataFilter
	{
		get { return metadataFilter; }
		set
		{
			metadataFilter = value;
			// Selects the first item when the filter has any, otherwise clears the editors.
			FillItems(0);
		}
	}

	public List<string> DatabaseList
	{
		get { return databaseList; }
		set
		{
			databaseList = value;
			FillNames(databaseComboBox, value);
		}
	}

	public List<string> SchemaList
	{
		get { return schemaList; }
		set
		{
			schemaList = value;
			FillNames(schemaComboBox, value);
		}
	}

	[DefaultValue(true)]
	public bool ShowServer
	{
		// Visible reads false while the control is not on screen, even when the row was never
		// hidden.
		get { return serverComboBox.Visible; }
		set { SetRowVisible(serverComboBox, value); }
	}

	[DefaultValue(true)]
	public bool ShowDatabase
	{
		get { return databaseComboBox.Visible; }
		set { SetRowVisible(databaseComboBox, value); }
	}

	[DefaultValue(true)]
	public bool ShowSchema
	{
		get { return schemaComboBox.Visible; }
		set { SetRowVisible(schemaComboBox, value); }
	}

	[DefaultValue(true)]
	public bool ShowPackage
	{
		get { return packageComboBox.Visible; }
		set { SetRowVisible(packageComboBox, value); }
	}

	private MetadataFilterItem SelectedItem
	{
		get { return itemsListBox.SelectedItem as MetadataFilterItem; }
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			addButton.Click -= OnAddClick;
			deleteButton.Click -= OnDeleteClick;
			itemsListBox.SelectedIndexChanged -= OnSelectedItemChanged;
			itemGrid.PropertyValueChanged -= OnGridValueChanged;
		}

		base.Dispose(disposing);
	}

	private void SetRowVisible(ComboBox comboBox, bool visible)
	{
		comboBox.Visible = visible;
		// AddMaskRow adds each label before its box in a two-column panel, so the label sits in
		// column 0 of the box's row.
		maskPanel.GetControlFromPosition(0, maskPanel.GetRow(comboBox)).Visible = visible;
	}

	private static void FillNames(ComboBox comboBox, List<string> names)
	{
		// The typed text is saved and restored so that replacing the suggestions keeps the mask
		// being edited.
		string text = comboBox.Text;
		comboBox.Items.Clear();
		if (names != null)
			foreach (string name in names)
				comboBox.Items.Add(name);
		comboBox.Text = text;
	}

	private void FillItems(int selectedIndex)
	{
		itemsListBox.Items.Clear();
		if (metadataFilter != null)
			foreach (MetadataFilterItem item in metadataFilter)
				itemsListBox.Items.Add(item);

		if (itemsListBox.Items.Count > 0)
			itemsListBox.SelectedIndex = Math.Min(Math.Max(selectedIndex, 0), itemsListBox.Items.Count - 1);

		UpdateControls();
	}

	private void UpdateControls()
	{
		MetadataFilterItem item = SelectedItem;

		// Stops OnMaskChanged from writing the loaded values back into the item; finally resets
		// the flag even if a setter throws.
		updating = true;
		try
		{
			serverComboBox.Text = item != null ? item.Server : "";
			databaseComboBox.Text = item != null ? item.Database : "";
			schemaComboBox.Text = item != null ? item.Schema : "";
			packageComboBox.Text = item != null ? item.Package : "";
		}
		finally
		{
			updating = false;
		}

		maskPanel.Enabled = item != null;
		itemGrid.SelectedObject = item;
		addButton.Enabled = metadataFilter != null;
		deleteButton.Enabled = item != null;
	}

	private void RefreshSelectedCaption()
	{
		int index = itemsListBox.SelectedIndex;
		if (index >= 0)
			itemsListBox.Items[index] = itemsListBox.Items[index];
	}

	private void OnAddClick(object sender, EventArgs e)
	{
		if (metadataFilter == null)
			return;

		metadataFilter.Add();
		// Add appends, so the new item is last and gets selected.
		FillItems(metadataFilter.Count - 1);
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		MetadataFilterItem item = SelectedItem;
		if (item == null)
			return;

		// Read before removal, so the next item moves into this position and is selected;
		// FillItems clamps when the last one was removed.
		int index = itemsListBox.SelectedIndex;
		metadataFilter.Remove(item);
		FillItems(index);
	}

	private void OnSelectedItemChanged(object sender, EventArgs e)
	{
		UpdateControls();
	}

	private void OnGridValueChanged(object s, PropertyValueChangedEventArgs e)
	{
		// A grid edit may change a mask, so the boxes are reloaded with the updating flag set.
		UpdateControls();
		RefreshSelectedCaption();
	}

	private void OnMaskChanged(object sender, EventArgs e)
	{
		MetadataFilterItem item = SelectedItem;
		if (updating || item == null)
			return;

		// Only the four mask boxes subscribe, so any sender other than the first three is the
		// package box.
		if (sender == serverComboBox)
			item.Server = serverComboBox.Text;
		else if (sender == databaseComboBox)
			item.Database = databaseComboBox.Text;
		else if (sender == schemaComboBox)
			item.Schema = schemaComboBox.Text;
		else
			item.Package = packageComboBox.Text;

		// Keeps the grid showing the mask just typed.
		itemGrid.Refresh();
		RefreshSelectedCaption();
	}
}
}
