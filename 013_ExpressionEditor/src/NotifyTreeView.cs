/*
 * Extends TreeView so that a left double-click raises LeftButtonPressed instead of reaching the
 * base control when a handler exists. It also drops custom-draw notifications for an owner-drawn
 * tree that is not yet marked Created, and repaints on horizontal scroll. The constructor enables
 * notify messages, which OnNotifyMessage needs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
#pragma warning disable 1591

internal class NotifyTreeView : TreeView
{
	public event EventHandler LeftButtonPressed;

	private const int WmLButtonDblClk = 0x0203;

	[StructLayout(LayoutKind.Sequential)]
	private struct NmHdr
	{
		public IntPtr HwndFrom;
		public IntPtr IdFrom;
		public int Code;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	private struct NativeTreeItem
	{
		public int Mask;
		public IntPtr Handle;
		public int State;
		public int StateMask;
		public IntPtr Text;
		public int TextMax;
		public int ImageIndex;
		public int SelectedImageIndex;
		public int ChildCount;
		public int Param;
	}
	private struct NativeTreeItemNotify
	{
		public NotifyTreeView.NmHdr Header;
		public int Action;
		public NotifyTreeView.NativeTreeItem NewItem;
		public NotifyTreeView.NativeTreeItem OldItem;
		public int PointX;
		public int PointY;
	}


	public NotifyTreeView()
	{
		this.SetStyle(ControlStyles.EnableNotifyMessage, true);
	}

	protected override void WndProc(ref System.Windows.Forms.Message m)
	{
		// With a handler attached, the double-click is consumed because returning skips
		// base.WndProc; without a handler it passes through.
		if (m.Msg == WmLButtonDblClk)
		{
			if (LeftButtonPressed != null)
			{
				LeftButtonPressed(this, EventArgs.Empty);
				return;
			}
		}

		// The NmHdr is read from LParam only when DrawMode is not Normal and Created is false.
		if ((m.Msg == 0x204E) && (this.DrawMode != TreeViewDrawMode.Normal) && !this.Created)
		{
			NotifyTreeView.NmHdr hdr = (NotifyTreeView.NmHdr) Marshal.PtrToStructure(m.LParam, typeof(NotifyTreeView.NmHdr));
			if (hdr.Code == -12) // NM_CUSTOMDRAW
			{
				return;
			}
		}
		base.WndProc(ref m);
	}

	protected override void OnNotifyMessage(System.Windows.Forms.Message m)
	{
		if (m.Msg == 276) // WM_HSCROLL
		{
			// Repaints at once, and again through BeginInvoke once queued messages are processed.
			BeginInvoke(new MethodInvoker(this.Refresh));
			Refresh();
		}
	}
}
