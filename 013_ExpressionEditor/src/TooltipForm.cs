/*
 * Topmost tool window that shows a word-wrapped message in the system info colour and sizes itself
 * to fit the text without taking focus.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class TooltipForm : Form
{
  private const int WS_EX_TOPMOST = 0x00000008;

  private readonly Label fTooltipLabel;

  public string MessageText
  {
    get { return fTooltipLabel.Text; }
    set
    {
      // The text is measured with word breaking against a proposed width of 400 pixels, and the
      // client area becomes that size plus the padding; a 120×15 measure with the 2,2,2,3 padding
      // gives 124×20.
      Size editSize = new Size(400, 20);

      using (Graphics text = fTooltipLabel.CreateGraphics())
      {
        editSize = TextRenderer.MeasureText(text, value, fTooltipLabel.Font, editSize, TextFormatFlags.WordBreak);
      }

      fTooltipLabel.Text = value;

      SetClientSizeCore(editSize.Width + Padding.Left + Padding.Right,
                        editSize.Height + Padding.Top + Padding.Bottom);
    }
  }

  protected override bool ShowWithoutActivation
  {
    get { return true; }
  }

  protected override CreateParams CreateParams
  {
    get
    {
      CreateParams baseParams = base.CreateParams;

      // Adding WS_EX_TOPMOST when the window is created keeps the tip above windows that are not
      // topmost.
      baseParams.ExStyle |= WS_EX_TOPMOST;

      return baseParams;
    }
  }

  public TooltipForm()
  {
    TopLevel = true;
    FormBorderStyle = FormBorderStyle.FixedToolWindow;
    Visible = false;
    StartPosition = FormStartPosition.Manual;
    ShowInTaskbar = false;
    ControlBox = false;
    BackColor = SystemColors.Info;
    Padding = new Padding(2, 2, 2, 3);

    fTooltipLabel = new Label
                          {
                            Text = @"ToolTip",
                            Dock = DockStyle.Fill
                          };

    Controls.Add(fTooltipLabel);
  }
}
