/*
 * A horizontal split container with a top and a bottom panel, exposed through
 * ICustomSplitContainer. The bottom panel keeps its size when the container resizes, and splitter
 * positions are read and written as a distance from the bottom edge. Mouse-up and splitter-moved
 * events are re-raised through the Forwarded events; the constructor subscribes the forwarders and
 * Dispose unsubscribes them. Left-button-down messages are screened against the state of the
 * parent panel's query builder before the base control sees them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal sealed class QueryBuilderSplitContainer : System.Windows.Forms.SplitContainer, ICustomSplitContainer	
{
	private const int WM_LBUTTONDOWN = 0x0201;

	public event EventHandler ForwardedMouseUp;
	public event EventHandler ForwardedSplitterMoved;

	#region Constructor & Dispose
	public QueryBuilderSplitContainer()
	{
		this.TabStop = false;
		this.Dock = DockStyle.Fill;
		this.AutoSize = false;
		this.Size = new System.Drawing.Size(1000, 1000);
		SplitterWidth = 4;
		this.Orientation = Orientation.Horizontal;
		FixedPanel = FixedPanel.Panel2;
		Panel1.Padding = new Padding(2, 2, 2, 0);
		Panel2.Padding = new Padding(2, 0, 2, 2);
		Panel1MinSize = 10;
		Panel2MinSize = 10;

		this.MouseUp += ForwardMouseUp;
		SplitterMoved += ForwardSplitterMoved;
	}

	protected override void Dispose(bool disposing)
	{
		this.MouseUp -= ForwardMouseUp;
		SplitterMoved -= ForwardSplitterMoved;

		base.Dispose(disposing);
	}
	#endregion
	#region ICustomSplitContainer
	#region ICustomSplitContainer Members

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

	/// <summary>
	/// Measured from the bottom: with Height 1000 and SplitterDistance 700 this returns 300, and
	/// SetSplitterPosition(300) gives back 700.
	/// </summary>
	public int GetSplitterPosition()
	{
		return Height - SplitterDistance;
	}
	#endregion

	public void SetSplitterPosition(int position)
	{
		SplitterDistance = Height - position;
	}
	public void SetTopPanelVisible(bool visible)
	{
		Panel1Collapsed = !visible;
	}
	public void SetBottomPanelVisible(bool visible)
	{
		Panel2Collapsed = !visible;
	}
	#endregion

	private void ForwardSplitterMoved(object sender, SplitterEventArgs e)
	{
		if (ForwardedSplitterMoved != null)
			ForwardedSplitterMoved(sender, e);
	}

	private void ForwardMouseUp(object sender, MouseEventArgs e)
	{
		if (ForwardedMouseUp != null)
			ForwardedMouseUp(sender, e);
	}

	/// <summary>
	/// A left click focuses the query builder, but the click is swallowed, and never reaches the
	/// splitter, while SQL is loading or changing, or while the union subquery is being disposed.
	/// The loading and changing cases also clear SQLChanging, so only one click is eaten. Parent
	/// must be a UnionSubQueryPanel because the cast is unconditional.
	/// </summary>
	protected override void WndProc(ref Message msg)
	{
		if (msg.Msg == WM_LBUTTONDOWN)
		{
			UnionSubQueryPanel parent = (UnionSubQueryPanel)Parent;
			if (parent.UnionSubQuery.IsDisposing)
				return;

			QueryBuilder qb = parent.QueryBuilder;
			if (!qb.Focused && qb.CanFocus)
				qb.Focus();
			
			if (qb.IsSQLLoading())
			{
				qb.SQLChanging = false;
				return;
			}

			if (qb.SQLChanging)
			{
				qb.SQLChanging = false;
				return;
			}

			// Checked again because focusing the query builder runs other code before the click is
			// passed on.
			if (parent.UnionSubQuery.IsDisposing)
				return;
		}

		base.WndProc(ref msg);
	}

	void ICustomSplitContainer.SuspendLayout()
	{
		base.SuspendLayout();
	}

	void ICustomSplitContainer.ResumeLayout()
	{
		base.ResumeLayout();
	}
}
}
