using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// Edits a list of values, one per line (the values of an IN list). Lines joins the distinct
/// non-empty lines with a line feed.
/// </summary>
[ToolboxItem(false)]
internal class DefaultMultiLineEditor : Form, IMultiLineEditor
{
	private readonly TextBox linesTextBox;

	public DefaultMultiLineEditor()
	{
		linesTextBox = new TextBox();
		Button okButton = new Button();
		Button cancelButton = new Button();
		FlowLayoutPanel buttons = new FlowLayoutPanel();

		SuspendLayout();

		linesTextBox.Multiline = true;
		linesTextBox.AcceptsReturn = true;
		linesTextBox.ScrollBars = ScrollBars.Vertical;
		linesTextBox.Dock = DockStyle.Fill;

		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		buttons.Dock = DockStyle.Bottom;
		buttons.FlowDirection = FlowDirection.RightToLeft;
		buttons.Height = 32;
		buttons.Controls.Add(cancelButton);
		buttons.Controls.Add(okButton);

		Controls.Add(linesTextBox);
		Controls.Add(buttons);
		CancelButton = cancelButton;
		ClientSize = new Size(240, 200);
		FormBorderStyle = FormBorderStyle.SizableToolWindow;
		// With Manual placement the caller must set Location before showing the form.
		StartPosition = FormStartPosition.Manual;
		ShowInTaskbar = false;

		ResumeLayout(false);
	}

	/// <summary>
	/// Each line is trimmed, and empty or repeated lines are dropped, keeping the first. The
	/// comparison is case-sensitive. Example: " a ", "", "b", "a" gives "a\nb".
	/// </summary>
	public string Lines
	{
		get
		{
			List<string> lines = new List<string>();
			foreach (string line in linesTextBox.Lines)
			{
				string value = line.Trim();
				if (value.Length > 0 && !lines.Contains(value))
					lines.Add(value);
			}
			return string.Join("\n", lines.ToArray());
		}
		set
		{
			// Null counts as empty. The text is split on '\n' only and empty entries are dropped;
			// whitespace-only lines stay until the getter trims them.
			linesTextBox.Lines = (value ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
}
