using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// Properties dialog of a data source: its source (read only) and its alias.
/// </summary>
[ToolboxItem(false)]
internal class DataSourcePropertiesForm : BasePropertiesForm
{
	private readonly Label sourceLabel;
	private readonly TextBox sourceTextBox;
	private readonly Label aliasLabel;
	private readonly TextBox aliasTextBox;
	private readonly Button okButton;
	private readonly Button cancelButton;
	private DataSource dataSource;

	public DataSourcePropertiesForm()
	{
		sourceLabel = new Label();
		sourceTextBox = new TextBox();
		aliasLabel = new Label();
		aliasTextBox = new TextBox();
		okButton = new Button();
		cancelButton = new Button();

		SuspendLayout();

		sourceLabel.Text = "Source:";
		sourceLabel.Location = new Point(12, 15);
		sourceLabel.AutoSize = true;
		sourceTextBox.Location = new Point(70, 12);
		sourceTextBox.Width = 250;
		sourceTextBox.ReadOnly = true;

		aliasLabel.Text = "Alias:";
		aliasLabel.Location = new Point(12, 45);
		aliasLabel.AutoSize = true;
		aliasTextBox.Location = new Point(70, 42);
		aliasTextBox.Width = 250;

		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(164, 80);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(245, 80);

		Controls.AddRange(new Control[] { sourceLabel, sourceTextBox, aliasLabel, aliasTextBox, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(334, 115);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		MinimizeBox = false;
		MaximizeBox = false;
		Text = "Properties";

		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// InternalObject must be a DataSource, or the cast throws. SaveProps relies on the field set
	/// here.
	/// </summary>
	protected override void LoadProps()
	{
		dataSource = (DataSource)InternalObject;
		// The source is shown as its simple expression text; its box is read only, so only the
		// alias can be edited.
		sourceTextBox.Text = dataSource.FromSource.GetSimpleExpression(SQLContext.SQLBuilderExpression);
		aliasTextBox.Text = dataSource.Alias;
	}

	/// <summary>
	/// Alias is assigned only when the text differs, so closing the dialog with OK and no edit does
	/// not set it.
	/// </summary>
	protected override void SaveProps()
	{
		if (dataSource.Alias != aliasTextBox.Text)
			dataSource.Alias = aliasTextBox.Text;
	}
}
}
