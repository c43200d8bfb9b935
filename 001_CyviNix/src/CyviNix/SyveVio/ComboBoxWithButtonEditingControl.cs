/*
 * Raises ButtonClicked for the cell's button, first taking focus back so keyboard input returns to
 * the editor.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class ComboBoxWithButtonEditingControl : DataGridViewComboBoxEditingControl
	{
		public event EventHandler ButtonClicked;
		public void FireButtonClickedEvent()
		{
			Focus();
			if (ButtonClicked != null)
				ButtonClicked(this, EventArgs.Empty);
		}
	}
}
