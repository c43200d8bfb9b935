using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// Asks for the parameters of a stored procedure added to the query; ResultExpression is the
/// call "name(parameters)".
/// </summary>
[ToolboxItem(false)]
internal class ProcParamsForm : Form
{
	private readonly Label infoLabel;
	private readonly Label prefixLabel;
	private readonly TextBox paramsTextBox;
	private readonly Label suffixLabel;

	public string ResultExpression
	{
		get { return prefixLabel.Text + paramsTextBox.Text + suffixLabel.Text; }
	}

	public ProcParamsForm()
	{
		infoLabel = new Label();
		prefixLabel = new Label();
		paramsTextBox = new TextBox();
		suffixLabel = new Label();
		Button insertButton = new Button();
		Button cancelButton = new Button();

		SuspendLayout();

		infoLabel.Text = "Please specify stored procedure parameters below:";
		infoLabel.SetBounds(12, 12, 265, 13);
		prefixLabel.AutoSize = true;
		prefixLabel.Location = new Point(12, 46);
		paramsTextBox.SetBounds(54, 43, 213, 20);
		suffixLabel.AutoSize = true;
		suffixLabel.Location = new Point(273, 46);
		suffixLabel.Text = ")";

		insertButton.Text = "&Insert";
		insertButton.DialogResult = DialogResult.OK;
		insertButton.SetBounds(121, 80, 75, 23);
		insertButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cancelButton.Text = "&Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.SetBounds(202, 80, 75, 23);
		cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

		Controls.AddRange(new Control[] { infoLabel, prefixLabel, paramsTextBox, suffixLabel, insertButton, cancelButton });
		AcceptButton = insertButton;
		CancelButton = cancelButton;
		ClientSize = new Size(289, 115);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Name = "ProcParamsForm";
		Text = "Input Parameters";

		ResumeLayout(false);
		PerformLayout();
	}

	public DialogResult ShowDialog(string procedureName)
	{
		// For procedure "p" the form shows "p(", the typed text, then ")". ResultExpression joins
		// the three, for example "p(1, 2)".
		prefixLabel.Text = procedureName + "(";
		paramsTextBox.Text = "";
		// The text box starts 4 pixels after the prefix's preferred width, and the suffix 4 pixels
		// after the box. The form width is then set so the client area ends 20 pixels past the
		// suffix.
		paramsTextBox.Left = prefixLabel.Left + prefixLabel.PreferredWidth + 4;
		suffixLabel.Left = paramsTextBox.Right + 4;
		Width = Width - ClientSize.Width + suffixLabel.Left + suffixLabel.PreferredWidth + 20;
		// Anchors are set only after positioning, so the width change above neither stretches the
		// text box nor moves the suffix.
		paramsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		suffixLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		return ShowDialog();
	}
}
}
