/*
 * A topmost tool window with an info-coloured background and one docked label, shown without
 * taking activation. Setting MessageText measures the text with word wrapping at a width of 400
 * pixels and sizes the client area to fit the text plus the padding.
 */
using System.Windows.Forms;
using System.Drawing;

#region ToolTipForm

/// <summary>
/// The lightweight replacement for the System.Windows.Forms.ToolTip
/// </summary>
internal sealed class ToolTipForm : Form
{
	private readonly Label _label;

	#region Properties

	public string MessageText
	{
		get
		{
			return _label.Text;
		}
		set
		{
			int maxWidth = 400;
			int maxHeight = 20;

			Size size = new Size(maxWidth, maxHeight);
			using (Graphics g = _label.CreateGraphics())
			{
				size = TextRenderer.MeasureText(g, value, _label.Font, size, TextFormatFlags.WordBreak);
			}

			_label.Text = value;

			// With padding 2, 2, 2, 3 the client area is 4 pixels wider and 5 pixels taller than
			// the measured text.
			SetClientSizeCore(size.Width + Padding.Left + Padding.Right, size.Height + Padding.Top + Padding.Bottom);
		}
	}

	#region Param Overrides

	protected override bool ShowWithoutActivation
	{
		get
		{
			return true;
		}
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams params1 = base.CreateParams;

			// WS_EX_TOPMOST
			params1.ExStyle |= 8;

			return params1;
		}
	}
	#endregion

	#endregion

	#region Constructor

	public ToolTipForm()
	{
		this.TopLevel = true;
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.Visible = false;
		this.StartPosition = FormStartPosition.Manual;
		this.ShowInTaskbar = false;
		this.ControlBox = false;
		this.BackColor = SystemColors.Info;
		this.Padding = new Padding(2, 2, 2, 3);

		_label = new Label();
		_label.Text = "";
		_label.Dock = DockStyle.Fill;

		this.Controls.Add(_label);
	}
	#endregion
}

#endregion
