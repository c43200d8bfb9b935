/*
 * Hosts the Union Query designer's top and bottom areas as a horizontal WinForms split with a
 * fixed-size bottom panel, exposed through ICustomSplitContainer. It re-raises its own mouse-up
 * and splitter-moved events as forwarded events for outside listeners. Splitter position is read
 * and written as a distance from the bottom edge. A left click first gives focus to the parent
 * panel's query builder, and the click is dropped while that builder is loading or changing SQL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Split container for Union Query visual designer
	/// </summary>
	internal sealed class CustomSplitContainer : SplitContainer, ICustomSplitContainer
	{
		public event EventHandler ForwardedMouseUp;
		public event EventHandler ForwardedSplitterMoved;

		public CustomSplitContainer()
			: base()
		{
			TabStop = false;

			Dock = DockStyle.Fill;

			AutoSize = false;
			Size = new Size(1000, 1000);

			SplitterWidth = 4;

			Orientation = System.Windows.Forms.Orientation.Horizontal;
			// Keeping Panel2 fixed means resizing the container changes only the top panel, so a
			// position counted from the bottom stays put.
			FixedPanel = FixedPanel.Panel2;

			Panel1.Padding = new Padding(2, 2, 2, 0);
			Panel2.Padding = new Padding(2, 0, 2, 2);

			Panel1MinSize = 10;
			Panel2MinSize = 10;

			MouseUp += Splitter_MouseUp;
			SplitterMoved += Splitter_SplitterMoved;
		}

		protected override void Dispose(bool disposing)
		{
			// Detaching the handlers added in the constructor stops the forwarded events from
			// firing after disposal.
			MouseUp -= Splitter_MouseUp;
			SplitterMoved -= Splitter_SplitterMoved;

			base.Dispose(disposing);
		}

		public Control GetControl()
		{
			return this;
		}

		public void AddBottomPanelControl(Control c)
		{
			Panel2.Controls.Add(c);
		}

		public void AddTopPanelControl(Control c)
		{
			Panel1.Controls.Add(c);
		}

		public int GetSplitterPosition()
		{
			// Counted from the bottom edge: with Height 1000 and SplitterDistance 700 this returns
			// 300.
			return Height - SplitterDistance;
		}

		public void SetSplitterPosition(int position)
		{
			// This is the inverse of GetSplitterPosition: with Height 1000, a position of 300 sets
			// SplitterDistance to 700.
			SplitterDistance = Height - position;
		}

		public void SetBottomPanelVisible(bool visible)
		{
			Panel2Collapsed = !visible;
		}

		private void Splitter_SplitterMoved(object sender, SplitterEventArgs e)
		{
			if (this.ForwardedSplitterMoved != null)
				this.ForwardedSplitterMoved(sender, e);
		}

		private void Splitter_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.ForwardedMouseUp != null)
				this.ForwardedMouseUp(sender, e);
		}

		protected override void WndProc(ref Message msg)
		{
			if (msg.Msg == (int)Win32.WindowsMessages.WM_LBUTTONDOWN)
			{
				// The parent must be a UnionSubQueryPanel, or this cast throws.
				UnionSubQueryPanel panel = (UnionSubQueryPanel)this.Parent;

				if (panel.QueryBuilder.CanFocus)
					panel.QueryBuilder.Focus();

				// Returning without calling base.WndProc drops the click, so no splitter drag
				// starts. Clearing the flag means only one click is dropped after an SQL change.
				if (panel.QueryBuilder.IsSQLLoading() || panel.QueryBuilder.SQLChanging)
				{
					panel.QueryBuilder.SQLChanging = false;
					return;
				}
			}

			base.WndProc(ref msg);
		}

		#region Impl.ICustomSplitContainer Members

		void ICustomSplitContainer.SuspendLayout()
		{
			SuspendLayout();
		}

		void ICustomSplitContainer.ResumeLayout()
		{
			ResumeLayout();
		}

		#endregion
	}
}
