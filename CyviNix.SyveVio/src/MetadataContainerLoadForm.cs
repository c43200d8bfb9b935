using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// Loads the metadata of a container from the database through the metadata provider of its
/// SQL context. The loading options can be changed before loading; with clearBeforeLoad the
/// container is emptied first.
/// </summary>
[ToolboxItem(false)]
internal class MetadataContainerLoadForm : Form
{
	private readonly MetadataContainer metadataContainer;
	private readonly bool clearBeforeLoad;
	private readonly Label providerLabel;
	private readonly PropertyGrid optionsGrid;
	private readonly Button loadButton;
	private readonly Button cancelButton;

	public MetadataContainerLoadForm(MetadataContainer metadataContainer, bool clearBeforeLoad)
	{
		this.metadataContainer = metadataContainer;
		this.clearBeforeLoad = clearBeforeLoad;

		providerLabel = new Label();
		optionsGrid = new PropertyGrid();
		loadButton = new Button();
		cancelButton = new Button();

		SuspendLayout();

		BaseSQLContext sqlContext = metadataContainer.SQLContext;
		providerLabel.Dock = DockStyle.Top;
		providerLabel.Height = 40;
		providerLabel.Padding = new Padding(6);
		providerLabel.Text = string.Format("{0}\n{1}",
			sqlContext.SyntaxProvider != null ? sqlContext.SyntaxProvider.GetType().Name : "-",
			sqlContext.MetadataProvider != null ? sqlContext.MetadataProvider.GetType().Name : "-");

		optionsGrid.Dock = DockStyle.Fill;
		// The grid edits the container's LoadingOptions in place, so changes remain even if the
		// dialog is cancelled.
		optionsGrid.SelectedObject = metadataContainer.LoadingOptions;

		FlowLayoutPanel buttons = new FlowLayoutPanel();
		buttons.Dock = DockStyle.Bottom;
		buttons.FlowDirection = FlowDirection.RightToLeft;
		buttons.Height = 34;
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		loadButton.Text = "Load";
		// Loading goes through the metadata provider, so without one there is nothing to load.
		loadButton.Enabled = sqlContext.MetadataProvider != null;
		loadButton.Click += OnLoadClick;
		// With RightToLeft flow, the first added button (Cancel) sits rightmost.
		buttons.Controls.Add(cancelButton);
		buttons.Controls.Add(loadButton);

		// Fill is added first so it docks last and takes the space left between the top label and
		// bottom buttons.
		Controls.Add(optionsGrid);
		Controls.Add(providerLabel);
		Controls.Add(buttons);
		AcceptButton = loadButton;
		CancelButton = cancelButton;
		ClientSize = new Size(380, 420);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		MinimizeBox = false;
		MaximizeBox = false;
		Text = "Load Metadata";

		ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			loadButton.Click -= OnLoadClick;

		base.Dispose(disposing);
	}

	private void OnLoadClick(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			// The using block disposes the UpdateRegion even when Clear or Load throws.
			using (new UpdateRegion(metadataContainer))
			{
				if (clearBeforeLoad)
					metadataContainer.Clear();

				metadataContainer.Items.Load(MetadataType.All, true);
			}

			// Reached only when Load returns without throwing; on failure the dialog stays open
			// with the error shown so the user can change options and retry.
			DialogResult = DialogResult.OK;
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}
}
}
