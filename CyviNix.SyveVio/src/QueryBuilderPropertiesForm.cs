using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// Shows the options of a QueryBuilder in property grids, one tab per options object: the
/// non-visual options, the visual options and the options of an SQL builder, as the flags ask.
/// Changes apply at once.
/// </summary>
[ToolboxItem(false)]
internal class QueryBuilderPropertiesForm : Form
{
	private readonly TabControl tabControl;
	private readonly Button closeButton;

	public QueryBuilderPropertiesForm(QueryBuilder queryBuilder, string title, QueryBuilderProperties flags, BaseSQLBuilder builder)
	{
		tabControl = new TabControl();
		closeButton = new Button();

		SuspendLayout();

		// Each flag is tested separately, so any mix of the three groups can be shown. With no
		// flag set, the form opens with no tabs.
		if ((flags & QueryBuilderProperties.NonVisual) != 0)
		{
			AddPage("BehaviorOptions", queryBuilder.BehaviorOptions);
			AddPage("SQLGenerationOptions", queryBuilder.SQLGenerationOptions);
		}

		if ((flags & QueryBuilderProperties.Visual) != 0)
		{
			AddPage("PanesConfigurationOptions", queryBuilder.PanesConfigurationOptions);
			AddPage("VisualOptions", queryBuilder.VisualOptions);
			AddPage("DesignPaneOptions", queryBuilder.DesignPaneOptions);
			AddPage("DataSourceOptions", queryBuilder.DataSourceOptions);
			AddPage("QueryColumnListOptions", queryBuilder.QueryColumnListOptions);
			AddPage("DatabaseSchemaTreeOptions", queryBuilder.DatabaseSchemaTreeOptions);
			// A null options object would only give an empty grid, so its tab is left out.
			if (queryBuilder.QueryStructureTreeOptions != null)
				AddPage("QueryStructureTreeOptions", queryBuilder.QueryStructureTreeOptions);
		}

		if ((flags & QueryBuilderProperties.SqlBuilder) != 0 && builder != null)
			AddPage(builder.GetType().Name, builder);

		tabControl.Dock = DockStyle.Fill;

		closeButton.Text = "OK";
		closeButton.DialogResult = DialogResult.OK;
		closeButton.Dock = DockStyle.Bottom;

		// The fill control is added before the bottom-docked button. Docking then places the
		// button first, and the tab control takes the space that remains.
		Controls.Add(tabControl);
		Controls.Add(closeButton);
		AcceptButton = closeButton;
		// Enter and Escape both close with OK, because grid edits already apply to the live
		// objects and there is nothing to cancel.
		CancelButton = closeButton;
		ClientSize = new Size(420, 480);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		MinimizeBox = false;
		MaximizeBox = false;
		Text = title;

		ResumeLayout(false);
	}

	private void AddPage(string caption, object options)
	{
		PropertyGrid grid = new PropertyGrid();
		grid.Dock = DockStyle.Fill;
		grid.SelectedObject = options;

		TabPage page = new TabPage(caption);
		page.Controls.Add(grid);
		tabControl.TabPages.Add(page);
	}
}
}
