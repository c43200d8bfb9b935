/*
 * Editing control whose ButtonClicked event the cell's button raises: FireButtonClickedEvent takes
 * focus first, then calls any handlers.
 */
namespace CyviNix.SyveVio
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  [ToolboxItem(false)]
  public class TextBoxWithButtonEditingControl : DataGridViewTextBoxEditingControl
  {
    public event EventHandler ButtonClicked;

    public void FireButtonClickedEvent()
    {
      this.Focus();

      if (this.ButtonClicked != null)
      {
        this.ButtonClicked(this, EventArgs.Empty);
      }
    }
  }
}
