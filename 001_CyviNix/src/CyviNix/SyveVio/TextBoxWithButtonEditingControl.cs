/*
 * Raises ButtonClicked for the cell's button after focusing itself, so typing goes back to the
 * editor.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class TextBoxWithButtonEditingControl : DataGridViewTextBoxEditingControl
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
