/*
 * Arranges a query builder's top and bottom areas in a horizontal split and lets an interface add
 * controls to each panel, hide the bottom panel, and get or set the splitter as a distance from
 * the bottom edge. Mouse-up and splitter-moved events are re-raised through the forwarded events
 * for outside subscribers. Left-button-down messages are intercepted so the owning panel's query
 * builder can take focus, and a pending SQL load or change can swallow the click.
 */
using System.Windows.Forms;

/// <summary>
/// Split layout panel with two splitter panels (top, bottom). 
/// </summary>
internal sealed class QueryBuilderSplitContainer : System.Windows.Forms.SplitContainer, CyviNix.SyveVio.ICustomSplitContainer
{
	private const int WM_LBUTTONDOWN = 0x0201;

	// Event is raised when the mouse is up.
	public event System.EventHandler ForwardedMouseUp;

	// Event is raised when the splitter has been moved.
	public event System.EventHandler ForwardedSplitterMoved;

	public QueryBuilderSplitContainer()
	{
		this.TabStop = false;
		this.Dock = System.Windows.Forms.DockStyle.Fill;
		this.AutoSize = false;
		this.Size = new System.Drawing.Size(1000, 1000);

		this.SplitterWidth = 4;
		this.Orientation = System.Windows.Forms.Orientation.Horizontal;

		// Fixing Panel2 means that when the container resizes, the bottom panel keeps its height
		// and the top panel absorbs the change.
		this.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
		this.Panel1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
		this.Panel2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);

		this.Panel1MinSize = 10;
		this.Panel2MinSize = 10;

		this.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUpForward);
		this.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(OnSplitterMovedForward);
	}

	protected override void Dispose(bool disposing)
	{
		this.MouseUp -= new System.Windows.Forms.MouseEventHandler(OnMouseUpForward);
		this.SplitterMoved -= new System.Windows.Forms.SplitterEventHandler(OnSplitterMovedForward);
		base.Dispose(disposing);
	}

	public System.Windows.Forms.Control GetControl()
	{
		return this;
	}

	public void AddBottomPanelControl(System.Windows.Forms.Control c)
	{
		this.Panel2.Controls.Add(c);
	}

	public void AddTopPanelControl(System.Windows.Forms.Control c)
	{
		this.Panel1.Controls.Add(c);
	}

	public int GetSplitterPosition()
	{
		// Measured from the bottom edge: with Height 1000 and SplitterDistance 700 this returns
		// 300.
		return this.Height - this.SplitterDistance;
	}

	public void SetSplitterPosition(int position)
	{
		this.SplitterDistance = this.Height - position;
	}

	public void SetBottomPanelVisible(bool visible)
	{
		this.Panel2Collapsed = !visible;
	}

	private void OnSplitterMovedForward(object sender, System.Windows.Forms.SplitterEventArgs e)
	{
		if( this.ForwardedSplitterMoved != null )
			this.ForwardedSplitterMoved(sender, e);
	}

	private void OnMouseUpForward(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if( this.ForwardedMouseUp != null )
			this.ForwardedMouseUp(sender, e);
	}

	protected override void WndProc(ref System.Windows.Forms.Message msg)
	{
		int message;

		message = msg.Msg;
		if( WM_LBUTTONDOWN == message )
		{
			// This requires the direct parent to be a UnionSubQueryPanel; any other parent makes
			// the cast throw.
			var panel = (CyviNix.SyveVio.UnionSubQueryPanel)Parent;
			if( panel.UnionSubQuery.IsDisposing )
				return;

			if( panel.QueryBuilder.CanFocus )
				panel.QueryBuilder.Focus();

			// While SQL is loading or changing, the flag is cleared and the method returns early,
			// so base.WndProc never sees this click.
			if( panel.QueryBuilder.IsSQLLoading() || panel.QueryBuilder.SQLChanging )
			{
				panel.QueryBuilder.SQLChanging = false;
				return;
			}
		}

		base.WndProc(ref msg);
	}

	void CyviNix.SyveVio.ICustomSplitContainer.SuspendLayout()
	{
		this.SuspendLayout();
	}

	void CyviNix.SyveVio.ICustomSplitContainer.ResumeLayout()
	{
		this.ResumeLayout();
	}
}
