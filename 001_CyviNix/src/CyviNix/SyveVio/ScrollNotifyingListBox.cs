/*
 * Raises a Scrolling event whenever the list box gets a vertical scroll message, then lets normal
 * handling continue.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	[ ToolboxItem(false) ]
	internal class ScrollNotifyingListBox : System.Windows.Forms.ListBox
	{
		public event EventHandler Scrolling;
				
		protected override void WndProc(ref Message msg)
		{
			const int WM_VSCROLL = 0x0115;

			switch (msg.Msg)
			{
				case WM_VSCROLL:
				if (Scrolling != null)
					Scrolling(this, EventArgs.Empty);
					break;
			}

			// Every message, scroll or not, still goes to the base list box afterwards.
			base.WndProc(ref msg);
		}

	}
}
