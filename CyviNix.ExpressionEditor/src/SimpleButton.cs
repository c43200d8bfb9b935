/*
 * Button that sizes itself to its content with zero margin and padding, and exposes itself through
 * ISimpleButton.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

internal sealed class SimpleButton : Button, ISimpleButton
{
	public SimpleButton()
	{
		AutoSize = true;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		Margin = new Padding(0, 0, 0, 0);
		Padding = new Padding(0, 0, 0, 0);
	}

	public Control GetControl()
    {
        return this;
    }

	/// <summary>
	/// The interface Click event forwards handlers to the Button's own Click, so adding or removing
	/// either way affects the same handler list.
	/// </summary>
	event System.EventHandler ISimpleButton.Click
	{
		add
		{
			base.Click += value;
		}
		remove
		{
			base.Click -= value;
		}
	}
}
