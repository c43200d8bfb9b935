/*
 * Hosts one subquery as a tab page and overlays a union navigation bar near its top-right corner.
 * The constructor adds the bar while layout is suspended and subscribes to the query builder's
 * pane options. Their Updated event then toggles the bar's visibility, and Dispose unsubscribes.
 * OnLayout repositions the bar on every layout pass, and OnVisibleChanged forces a layout whenever
 * the page becomes visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a tab page in QueryBuilder's push tab control.
	/// </summary>
	[ToolboxItem(false)]
	public sealed class DevExpressQueryTabPage : XtraTabPage, IQueryTabPage
	{
		private QueryBuilder _queryBuilder;
		private readonly UnionNavBar _unionNavBar;
		private SubQuery _query;

		public SubQuery Query
		{
			get { return _query; }
			set { _query = value; }
		}

		public QueryBuilder QueryBuilder
		{
			get { return _queryBuilder; }
			set { _queryBuilder = value; }
		}

		public UnionNavBar UnionNavBar
		{
			get { return _unionNavBar; }
		}

		public DevExpressQueryTabPage(QueryBuilder queryBuilder, SubQuery query)
		{
			_queryBuilder = queryBuilder;
			_query = query;
			BorderStyle = BorderStyle.None;
			// Initial visibility follows only UnionNavBarVisible, while the Updated handler later
			// also requires DesignPaneVisible.
			_unionNavBar = new UnionNavBar(this)
				{
					Visible = queryBuilder.PanesConfigurationOptions.UnionNavBarVisible,
				};
			// Both layouts are suspended while the bar is configured and added, so the page lays
			// out once, when ResumeLayout runs.
			_unionNavBar.SuspendLayout();
			SuspendLayout();
			// Dock is None because OnLayout places the bar by explicit bounds.
			_unionNavBar.Dock = DockStyle.None;
			_unionNavBar.Height = 24;
			_unionNavBar.BorderStyle = BorderStyle.None;
			Controls.Add(_unionNavBar); 
			_unionNavBar.ResumeLayout();
			ResumeLayout();
			_queryBuilder.PanesConfigurationOptions.Updated += PanesConfigurationOptions_Updated;
		}

		protected override void Dispose(bool disposing)
		{
			_queryBuilder.PanesConfigurationOptions.Updated -= PanesConfigurationOptions_Updated;
			base.Dispose(disposing);
		}

		private void PanesConfigurationOptions_Updated(object sender, EventArgs e)
		{
			// The bar shows only when both options are true; sender is cast to
			// PanesConfigurationOptions, so any other sender throws.
			_unionNavBar.Visible = ((PanesConfigurationOptions) sender).UnionNavBarVisible && ((PanesConfigurationOptions) sender).DesignPaneVisible;
		}

		#region IQueryTabPage Members

		Control IQueryTabPage.GetControl()
		{
			return this;
		}

		#endregion

		protected override void OnLayout(LayoutEventArgs levent)
		{
			var unionNavBar = _unionNavBar;
			// Positioning is skipped while the bar is still null.
			if (unionNavBar != null)
			{
				// Child index 0 brings the bar to the front of the z-order, so the page's other
				// children don't cover it.
				Controls.SetChildIndex(unionNavBar, 0);
				var width = UnionNavBar.CalcWidth();
				var height = _unionNavBar.Height;
				// Example: for a client rectangle at (0,0) that is 400 wide and a bar 100 wide,
				// the usable width is 375, so the bar lands at left 275, top 5.
				var clientRect = new Rectangle(ClientRectangle.Location, ClientRectangle.Size)
				{
					Width = ClientRectangle.Width - 25,
					Y = ClientRectangle.Y + 5
				};
				var left = clientRect.Right - width;
				var top = clientRect.Top;
				_unionNavBar.SetBounds(left, top, width, height);
			}
			base.OnLayout(levent);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				PerformLayout();
		}

		void IQueryTabPage.PerformLayout()
		{
			PerformLayout();
		}
	}
}
