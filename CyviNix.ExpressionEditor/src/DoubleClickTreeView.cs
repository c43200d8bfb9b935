/*
 * A tree view that reports left-button double-clicks through its DoubleClicked event, and stops
 * the message there when a handler is attached, so the base tree view never processes it. While
 * owner drawing is on and the control is not yet created, custom-draw notifications are dropped,
 * and horizontal scrolling triggers repaints.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

internal class DoubleClickTreeView : System.Windows.Forms.TreeView
{
	private const int WM_LBUTTONDBLCLK = 0x0203;
	private const int WM_NOTIFY = 0x204E;
	private const int NM_CUSTOMDRAW = -12;

	public event EventHandler DoubleClicked;


	public DoubleClickTreeView()
	{
		// Required for OnNotifyMessage to be called at all.
		this.SetStyle(ControlStyles.EnableNotifyMessage, true);
	}

	protected override void WndProc(ref Message m)
	{
		if (m.Msg == WM_LBUTTONDBLCLK)
		{
			if (DoubleClicked != null)
			{
				DoubleClicked(this, EventArgs.Empty);
				return;
			}
		}
		else
		if (m.Msg == WM_NOTIFY && this.DrawMode != TreeViewDrawMode.Normal && !this.Created)
		{
			if (((NotifyHeader)Marshal.PtrToStructure(m.LParam, typeof(NotifyHeader))).Code == NM_CUSTOMDRAW)
				return;
		}

		base.WndProc(ref m);
	}

	protected override void OnNotifyMessage(Message m)
	{
		const int WM_HSCROLL = 0x0114;

		if (m.Msg == WM_HSCROLL)
		{
			// Repaints at once and again when the queued call runs, which is after the scroll
			// message has been handled.
			this.BeginInvoke(new MethodInvoker(this.Refresh));
			this.Refresh();
		}
	}

	private struct NotifyHeader
	{
		public IntPtr HwndFrom;
		public IntPtr IdFrom;
		public int Code;
	}
}
