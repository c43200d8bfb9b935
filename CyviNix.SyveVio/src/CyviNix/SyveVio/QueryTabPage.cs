/*
 * Hosts a union navigation bar in a tab page and pins it near the page's top right corner. The bar
 * is visible only while the builder's pane options enable both the union bar and the design pane.
 * The constructor subscribes to the options' Updated event to keep that visibility current, and
 * Dispose removes the subscription. Every layout pass repositions the bar.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public sealed class QueryTabPage : System.Windows.Forms.TabPage, IQueryTabPage, IDisposable
	{
		#region properties

		private QueryBuilder qb;

		private SubQuery query;
		public SubQuery Query
		{
			get { return this.query; }
			set { this.query = value; }
		}

		public QueryBuilder QueryBuilder
		{
			get { return this.qb; }
			set { this.qb = value; }
		}
		
		private readonly UnionNavBar unionNavBar;
		public UnionNavBar UnionNavBar
		{
			get { return this.unionNavBar; }
		}

		#endregion properties

		public QueryTabPage(QueryBuilder queryBuilder, SubQuery query)
		{
			this.QueryBuilder = queryBuilder;
			this.Query = query;

			#region UnionNavBar init

			this.BorderStyle = BorderStyle.None;

			// The bar is shown only if both option flags are true, so turning off either one hides
			// it.
			unionNavBar = new UnionNavBar(this)
			{
				Visible = queryBuilder.PanesConfigurationOptions.UnionNavBarVisible && queryBuilder.PanesConfigurationOptions.DesignPaneVisible,
			};

			unionNavBar.SuspendLayout();
			this.SuspendLayout();
			this.Controls.Add(unionNavBar);
			unionNavBar.ResumeLayout();
			this.ResumeLayout();

			#endregion UnionNavBar init

			// Dispose must remove this handler. Otherwise the options object keeps a reference to
			// this page and keeps calling it after disposal.
			this.QueryBuilder.PanesConfigurationOptions.Updated += Updated;
		}

		#region public event handlers

		protected override void Dispose(bool disposing)
		{
			this.QueryBuilder.PanesConfigurationOptions.Updated -= Updated;
			base.Dispose(disposing);
		}

		private void Updated(object sender, EventArgs e)
		{
			// The handler reads the flags from sender, so it depends on sender being the
			// PanesConfigurationOptions instance that raised the event.
			unionNavBar.Visible = ((PanesConfigurationOptions)sender).UnionNavBarVisible && ((PanesConfigurationOptions)sender).DesignPaneVisible;
		}
		#endregion

		#region LayoutHandlers

		Control IQueryTabPage.GetControl()
		{
			return this;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Positioning is skipped while the bar field has not been assigned.
			if (unionNavBar != null)
			{
				DrawUnionNavBar();
			}

			base.OnLayout(levent);
		}

		private void DrawUnionNavBar()
		{
			int navWidth = unionNavBar.CalcWidth();
			int navHeight = unionNavBar.Height;

			Rectangle area = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);

			// Reduce Tab Area
			area.Width -= 20;
			area.Y += 5;

			// For example, with a client width of 400 and a bar width of 120, the area width
			// becomes 380, so x = 260 and y = 5. In right-to-left mode, x is mirrored to 400 - 260
			// - 120 = 20.
			var createdX = area.Right - navWidth;
			var createdY = area.Top;

			if (this.RightToLeft == RightToLeft.Yes)
			{
				createdX = this.ClientRectangle.Right - createdX - navWidth;
			}

			this.unionNavBar.Bounds = new Rectangle(createdX, createdY, navWidth, navHeight);
			// Setting the child index to 0 places the bar at the front of the z-order, above other
			// child controls.
			this.Controls.SetChildIndex(this.unionNavBar, 0);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible)
			{
				// Layout is forced when the page becomes visible so that the bar is placed for the
				// current size.
				this.PerformLayout();
			}
		}

		void IQueryTabPage.PerformLayout()
		{
			PerformLayout();
		}

		#endregion
	}
}
