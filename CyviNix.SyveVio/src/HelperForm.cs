using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{

/// <summary>
/// The window QueryBuilder opens for the trial notice. HelperControl holds the notice text;
/// the caller decides whether it is visible.
/// </summary>
[ToolboxItem(false)]
internal class HelperForm : Form
{
	private readonly Panel helperControl;
	private readonly Label firstLabel;
	private readonly Label secondLabel;

	public Control HelperControl
	{
		get { return helperControl; }
	}

	public HelperForm()
	{
		helperControl = new Panel();
		firstLabel = new Label();
		secondLabel = new Label();

		// Layout waits until every property is set; ResumeLayout(false) leaves the first layout
		// pass to showing the form.
		SuspendLayout();

		firstLabel.Dock = DockStyle.Top;
		// AutoSize is off so the fixed 40-pixel height holds.
		firstLabel.AutoSize = false;
		firstLabel.Height = 40;
		firstLabel.TextAlign = ContentAlignment.MiddleCenter;
		firstLabel.Text = Resources.trial_label_text1;

		secondLabel.Dock = DockStyle.Fill;
		secondLabel.TextAlign = ContentAlignment.TopCenter;
		secondLabel.Text = Resources.trial_label_text2;

		helperControl.Dock = DockStyle.Fill;
		// Added before firstLabel so the Top label docks first and the Fill label takes only the
		// space that remains.
		helperControl.Controls.Add(secondLabel);
		helperControl.Controls.Add(firstLabel);

		Controls.Add(helperControl);
		ClientSize = new Size(360, 120);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		StartPosition = FormStartPosition.CenterScreen;
		ShowInTaskbar = false;
		Text = Application.ProductName;

		ResumeLayout(false);
	}
}
}
