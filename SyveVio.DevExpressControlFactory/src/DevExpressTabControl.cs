/*
 * Shows one tab per subquery of a query builder and keeps the builder's ActiveSubQuery in step
 * with the selected tab. It follows the pane options' Updated event to show or hide tab headers.
 * Right-clicking a CTE tab opens a menu to remove or rename that CTE. An owner-drawn tooltip
 * previews the hovered tab's active union subquery: Popup records the mouse point and sizes the
 * tip, and Draw paints the data sources. Moving more than 20 pixels away from the recorded point,
 * or leaving the control, hides the tip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents QueryBuilder's tab control for subqueries.
	/// </summary>
	[ToolboxItem(false)]
	public sealed class DevExpressTabControl : XtraTabControl, ICustomTabControl
	{
		private QueryBuilder _queryBuilder;
		private readonly ToolTip _toolTip;

		public QueryBuilder QueryBuilder
		{
			get { return _queryBuilder; }
			set { _queryBuilder = value; }
		}

		public DevExpressTabControl(QueryBuilder queryBuilder)
		{
			_queryBuilder = queryBuilder;
			_queryBuilder.PanesConfigurationOptions.Updated += PanesConfigurationOptions_Updated;
			_toolTip = new ToolTip
			{
				AutomaticDelay = 300,
				InitialDelay = 300,
				ReshowDelay = 10,
				ShowAlways = true,
				OwnerDraw = true,
			};
			// Registers this control with the tooltip; the text is empty because toolTip_Draw
			// paints the content.
			_toolTip.SetToolTip(this, "");

			_toolTip.Draw += toolTip_Draw;
			_toolTip.Popup += toolTip_Popup;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The options handler is unsubscribed only while the query builder is neither
				// disposed nor disposing.
				if (_queryBuilder != null)
					if (!_queryBuilder.IsDisposed && !_queryBuilder.IsDisposing)
						_queryBuilder.PanesConfigurationOptions.Updated -= PanesConfigurationOptions_Updated;

				_toolTip.Draw -= toolTip_Draw;
				_toolTip.Popup -= toolTip_Popup;
			}

			base.Dispose(disposing);
		}

		#region ICustomTabControl Members

		System.Windows.Forms.Control ICustomTabControl.GetControl()
		{
			return this;
		}

		public int SelectedIndex
		{
			get { return SelectedTabPageIndex; }
			set { SelectedTabPageIndex = value; }
		}

		public IQueryTabPage SelectedTab
		{
			// Throws if the selected page is not an IQueryTabPage; no selection yields null.
			get { return (IQueryTabPage) SelectedTabPage; }
			set
			{
				// Assigning null is ignored, leaving the current selection unchanged.
				if (value != null)
					SelectedTabPage = (XtraTabPage) value;
			}
		}

		public TabAppearance TabsAppearance
		{
			get { return TabAppearance.Normal; }
			set { /* always inusal appearance */ }
		}

		public new bool RightToLeftLayout
		{
			// Only DefaultBoolean.True reads as true; writing false stores Default rather than
			// False.
			get { return base.RightToLeftLayout == DevExpress.Utils.DefaultBoolean.True; }
			set { base.RightToLeftLayout = value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.Default; }
		}

		public ImageList ImageList
		{
			get { return (ImageList) Images; }
			set { Images = value; }
		}

		#endregion

		protected override void OnSelectedPageChanged(object sender, DevExpress.XtraTab.ViewInfo.ViewInfoTabPageChangedEventArgs e)
		{
			// When the selected index lies past the last page, selection resets to the first tab.
			// This call then returns without updating ActiveSubQuery or calling the base handler.
			if (SelectedIndex >= TabPages.Count)
			{
				SelectedIndex = 0;
				return;
			}
			OnSelectedTabChanged();
			base.OnSelectedPageChanged(sender, e);
		}

		public void OnSelectedTabChanged()
		{
			if (QueryBuilder != null)
				if (SelectedTab != null)
					QueryBuilder.ActiveSubQuery = SelectedTab.Query;
		}

		public void AddPage(IQueryTabPage page)
		{
			TabPages.Add((XtraTabPage) page);
			// Image index by query kind, checked in this order: 0 for the main query, 2 for a
			// derived table, 3 for a CTE, 1 for any other subquery.
			if (page.Query.IsMainQuery)
				TabPages[TabPages.Count - 1].ImageIndex = 0;
			else if (page.Query.IsSubQueryDerivedTable())
				TabPages[TabPages.Count - 1].ImageIndex = 2;
			else if (page.Query.IsSubQueryCTE())
				TabPages[TabPages.Count - 1].ImageIndex = 3;
			else
				TabPages[TabPages.Count - 1].ImageIndex = 1;
		}

		public void SetPageIndex(IQueryTabPage page, int index)
		{
			// The page is moved only when it is not already at the requested index.
			if (TabPages.IndexOf((XtraTabPage) page) != index)
				TabPages.Move(index, (XtraTabPage) page);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				var hi = CalcHitInfo(e.Location);
				// Only CTE tabs get a menu; each item carries the clicked page as its tag, so the
				// click handlers know which CTE to act on.
				if (hi.Page != null && ((IQueryTabPage)hi.Page).Query.IsSubQueryCTE())
				{
					ICustomContextMenu menu = DevExpressControlFactory.CreateContextMenu();
					menu.AddItem(Helpers.Localizer.GetString("StrRemove", Constants.strRemove), 
						new EventHandler(RemoveSubQueryCTE_Click), false, true, (Image) null, hi.Page);
					menu.AddItem(Helpers.Localizer.GetString("StrRename", Constants.strRename), 
						new EventHandler(RenameSubQueryCTE_Click), false, true, (Image) null, hi.Page);
					this.QueryBuilder.ShowContextMenu(menu, this, SelectedTab.Query, PointToClient(Control.MousePosition));
				}
			}
			base.OnMouseUp(e);
		}

		private void RemoveSubQueryCTE_Click(object sender, EventArgs e)
		{
			// The CTE item is removed from the main query's WITH clause only if the user answers
			// Yes to the warning.
			var with = ((SubQuery)this.QueryBuilder.Query).SubQueryAST.WithClause;
			var cte = ((IQueryTabPage)((ICustomMenuItem)sender).Tag).Query.GetSubQueryCTEItemAST();
			if (System.Windows.Forms.MessageBox.Show(Helpers.Localizer.GetString("MSGInvalidQuery1", Constants.MSGInvalidQuery1),
					Helpers.Localizer.GetString("MSGQueryBuilderCaption", Constants.MSGQueryBuilderCaption), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation)
					== System.Windows.Forms.DialogResult.Yes)
				with.Remove(cte);
		}

		private void RenameSubQueryCTE_Click(object sender, EventArgs e)
		{
			var query = (IQueryTabPage)((ICustomMenuItem)sender).Tag;
			var cte = query.Query.GetSubQueryCTEItemAST();
			var newCTEName = cte.Name.Token;
			// The input box starts with the current name. On OK, the new name is parsed as an
			// identifier, quoted if needed, and the token is disposed after RenameCTE.
			if (Helpers.InputBox("StrInputBoxCTERename", "StrInputBoxCTERenameCaption", ref newCTEName) == System.Windows.Forms.DialogResult.OK)
			{
				using (var newTokenIdentifier = cte.SQLContext.ParseIdentifierQuoteIfNeed(newCTEName))
					query.Query.RenameCTE(newTokenIdentifier);
			}
		}

		private void PanesConfigurationOptions_Updated(object sender, EventArgs e)
		{
			// ShowTabHeader is written only when it differs from the target value.
			if (QueryBuilder.PanesConfigurationOptions.SubQueryTabsVisible)
			{
				if (ShowTabHeader != DevExpress.Utils.DefaultBoolean.True)
					ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			}
			else if (ShowTabHeader != DevExpress.Utils.DefaultBoolean.False)
				ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
		}

		/// <summary>
		/// Client coordinates of the mouse when the tooltip last popped up; Empty means no tip is
		/// being tracked.
		/// </summary>
		Point _screenPos = Point.Empty;

		void toolTip_Popup(object sender, PopupEventArgs e)
		{
			_screenPos = PointToClient(Control.MousePosition);
			var hi = CalcHitInfo(_screenPos);
			// Over a tab page the tip is sized to the overview; elsewhere it keeps its default
			// size.
			if (hi.Page != null)
			{
				var unionSubQuery = ((IQueryTabPage)hi.Page).Query.ActiveUnionSubquery;
				e.ToolTipSize = DesignPaneOverview.CalcSize(unionSubQuery);
			}
		}

		void toolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			// Hit-tests the current mouse position rather than reusing _screenPos.
			var hi = CalcHitInfo(PointToClient(Control.MousePosition));
			if (hi.Page != null)
			{
				var unionSubQuery = ((IQueryTabPage)hi.Page).Query.ActiveUnionSubquery;
				DesignPaneOverview.PaintDataSources(e.Graphics, unionSubQuery);
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Tracking is cleared before the tip is hidden, so later moves don't recheck the
			// distance.
			_screenPos = Point.Empty;
			base.OnMouseLeave(e);
			_toolTip.Hide(this);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!_screenPos.IsEmpty)
			{
				// Example: popup at (100,10) and mouse at (125,12) give dif (-25,-2); since 25 >
				// 20, the tip hides and tracking stops.
				var dif = _screenPos - (Size) e.Location;
				if (Math.Abs(dif.X) > 20 || Math.Abs(dif.Y) > 20)
				{
					_screenPos = Point.Empty;
					_toolTip.Hide(this);
				}
			}
			base.OnMouseMove(e);
		}
	}
}
