/*
 * Splits its area into a top and a bottom panel (Horizontal is false) and exposes that split
 * through ICustomSplitContainer. The bottom panel keeps its size on resize. The container's own
 * MouseUp and SplitterMoved events are re-raised through the Forwarded events, which are backed by
 * explicit delegate fields; Dispose detaches these handlers. WndProc screens left-button presses:
 * while the parent union subquery is disposing or SQL is loading or changing, the press is
 * consumed instead of reaching the base control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a splitter panel-based control that can position two child controls.
	/// </summary>
	public sealed class DevExpressSplitContainer : SplitContainerControl, ICustomSplitContainer
	{
		/// <summary>
		/// Win32 message code for a left mouse button press; it is the only message WndProc
		/// intercepts.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x0201;

		private EventHandler _forwardedMouseUp;
		private EventHandler _forwardedSplitterMoved;

		public event EventHandler ForwardedMouseUp
		{
			add { _forwardedMouseUp += value; }
			remove { _forwardedMouseUp -= value; }
		}

		public event EventHandler ForwardedSplitterMoved
		{
			add { _forwardedSplitterMoved += value; }
			remove { _forwardedSplitterMoved -= value; }
		}

		public DevExpressSplitContainer()
		{
			TabStop = false;
			Dock = DockStyle.Fill;
			AutoSize = false;
			// This is only an initial size; Dock Fill resizes the container once it is parented.
			Size = new System.Drawing.Size(1000, 1000);
			Horizontal = false;
			// Panel2 keeps its size when the container resizes, so extra space goes to the top
			// panel.
			this.FixedPanel = SplitFixedPanel.Panel2;
			Panel1.Padding = new Padding(2, 2, 2, 0);
			Panel2.Padding = new Padding(2, 0, 2, 2);
			Panel1.MinSize = 10;
			Panel2.MinSize = 10;
			BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.MouseUp += DevExpressSplitContainer_MouseUp;
			this.SplitterMoved += DevExpressSplitContainer_SplitterMoved;
		}

		protected override void Dispose(bool disposing)
		{
			this.MouseUp -= DevExpressSplitContainer_MouseUp;
			this.SplitterMoved -= DevExpressSplitContainer_SplitterMoved;
			base.Dispose(disposing);
		}

		public System.Windows.Forms.Control GetControl()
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

		int ICustomSplitContainer.GetSplitterPosition()
		{
			return SplitterPosition;
		}

		public void SetSplitterPosition(int position)
		{
			SplitterPosition = position;
		}

		public void SetTopPanelVisible(bool visible)
		{
			// When only the top panel is showing, hiding it switches to the bottom panel alone.
			// Otherwise visible means Both and hidden means Panel2, so the bottom panel is never
			// hidden here. Example: Panel2 with visible=true gives Both.
			if (PanelVisibility == SplitPanelVisibility.Panel1)
				PanelVisibility = visible ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Panel2;
			else
				PanelVisibility = visible ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
		}

		public void SetBottomPanelVisible(bool visible)
		{
			// Mirror of SetTopPanelVisible: when only the bottom panel is showing, hiding it
			// leaves the top panel alone. Otherwise visible means Both and hidden means Panel1.
			if (PanelVisibility == SplitPanelVisibility.Panel2)
				PanelVisibility = visible ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Panel1;
			else
				PanelVisibility = visible ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
		}

		private void DevExpressSplitContainer_SplitterMoved(object sender, EventArgs e)
		{
			// The container itself is passed on as sender, so subscribers see the split container
			// rather than this wrapper's forwarding.
			if (_forwardedSplitterMoved != null)
				_forwardedSplitterMoved(sender, e);
		}

		private void DevExpressSplitContainer_MouseUp(object sender, MouseEventArgs e)
		{
			if (_forwardedMouseUp != null)
				_forwardedMouseUp(sender, e);
		}

		protected override void WndProc(ref Message msg)
		{
			if (msg.Msg == WM_LBUTTONDOWN)
			{
				// Parent must be a UnionSubQueryPanel; the cast throws for any other parent.
				var unionSubQueryPanel = (UnionSubQueryPanel)Parent;
				if (unionSubQueryPanel.UnionSubQuery.IsDisposing)
					return;
				var queryBuilder = unionSubQueryPanel.QueryBuilder;
				// A press anywhere on the splitter first moves focus to the query builder, when it
				// can take focus.
				if (!queryBuilder.Focused && queryBuilder.CanFocus)
					queryBuilder.Focus();

				// During SQL loading or changing, the press is swallowed: SQLChanging is cleared
				// and base.WndProc is skipped, so the splitter ignores that click.
				if (queryBuilder.IsSQLLoading() || queryBuilder.SQLChanging)
				{
					queryBuilder.SQLChanging = false;
					return;
				}

				// Checked again after the focus change; if the union subquery is now disposing,
				// the press is dropped.
				if (unionSubQueryPanel.UnionSubQuery.IsDisposing)
					return;
			}

			base.WndProc(ref msg);
		}

		#region ICustomSplitContainer Members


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
