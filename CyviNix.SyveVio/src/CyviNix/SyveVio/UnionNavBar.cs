using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents the panel that contains UNION/Plus buttons
	/// </summary>
	[ToolboxItem(false)]
	public sealed class UnionNavBar : FlowLayoutPanel
	{
		private readonly IQueryTabPage _queryTabPage;
        private readonly ISimpleButton _plusButton;

		/// <summary>
		/// Query Tab Page
		/// </summary>
		public IQueryTabPage QueryTabPage
		{
			get
			{
				return _queryTabPage;
			}
		}

		/// <summary>
		/// Create
		/// </summary>
		/// <param name="queryTabPage">Query Tab Page</param>
		public UnionNavBar(IQueryTabPage queryTabPage)
		{
			_queryTabPage = queryTabPage;
			Dock = DockStyle.None;
			Height = 24;
			BorderStyle = BorderStyle.None;
			BackColor = Color.Transparent;
			SetStyle(ControlStyles.Selectable, false);

			_plusButton = ControlFactory.GetPlusButton(this);
		    Controls.Add((Control)_plusButton);

			_queryTabPage.Query.QueryBuilder.DesignPaneOptions.Updated += OnDesignPaneOptionsUpdated;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_queryTabPage.Query.QueryBuilder != null)
					_queryTabPage.Query.QueryBuilder.DesignPaneOptions.Updated -= OnDesignPaneOptionsUpdated;
			}

			base.Dispose(disposing);
		}

		private void OnDesignPaneOptionsUpdated(object sender, EventArgs e)
		{
			BackColor = _queryTabPage.Query.QueryBuilder.DesignPaneOptions.BackColor;
		}

		/// <summary>
		/// Builds custom control list
		/// </summary>
		/// <param name="list">IList that holds custom controls</param>
		/// <param name="unionGroup">Query to scan for</param>
		public void BuildList(IList list, UnionGroup unionGroup)
		{
			// Builds a depth-first list of operands where every group appears twice, before and
			// after its children; FindGroupIndexes depends on this.
			for (int i = 0; i < unionGroup.Count; i++)
			{
				UnionSubQuery unionSubQuery = unionGroup.Items[i] as UnionSubQuery;
				if (unionSubQuery != null)
				{
					list.Add(unionGroup.Items[i]);
				}
				else
				{
					UnionGroup group = unionGroup.Items[i] as UnionGroup;
					if (group != null)
					{
						list.Add(unionGroup.Items[i]);
						BuildList(list, (UnionGroup)unionGroup.Items[i]);
						list.Add(unionGroup.Items[i]);
					}
				}
			}
		}

		/// <summary>
		/// Builds the list of navigation controls of the query: the operator, button and bracket controls
		/// of every operand, followed by the plus button.
		/// </summary>
		/// <param name="list">IList that holds custom controls</param>
		/// <param name="unionGroup">Source query to scan for</param>
		private void BuildControlList(IList list, UnionGroup unionGroup)
		{
			// The order here decides the order the controls are brought to the front, so it must
			// follow the visual left-to-right order.
			for (int i = 0; i < unionGroup.Count; i++)
			{
				QueryBase queryBase = unionGroup.Items[i];

				list.Add(queryBase.UnionOperatorNode);

				UnionSubQuery unionSubQuery = queryBase as UnionSubQuery;
				if (unionSubQuery != null)
				{
					list.Add(unionSubQuery.UnionButton);
				}
				else if (queryBase is UnionGroup)
				{
					list.Add(((UnionGroup)queryBase).FirstBracket);
					BuildControlList(list, (UnionGroup)queryBase);
					list.Add(((UnionGroup)queryBase).SecondBracket);
				}
			}

			// The plus button is added at the end of every nested call as well, not only the
			// outermost one.
			list.Add(_plusButton);
		}

		/// <summary>
		/// Gets the indices of the first and the second occurrence of the group qry 
		/// in the indexed collection of custom controls.
		/// </summary>
		/// <param name="controlList">Collection of custom controls to scan for to get indices from</param>
		/// <param name="qry">Source query</param>
		/// <param name="idx1">Index of the first occurrence</param>
		/// <param name="idx2">Index of the second occurrence</param>
		internal void FindGroupIndexes(IList controlList, UnionGroup qry, out int idx1, out int idx2)
		{
			// The first occurrence is cleared for a moment so that IndexOf finds the second one,
			// then restored; the group must occur twice or idx2 is -1.
			int replaceIndex = controlList.IndexOf(qry);
			idx1 = replaceIndex;
			controlList[idx1] = null;
			idx2 = controlList.IndexOf(qry);
			controlList[idx1] = qry;
		}

		/// <summary>
		/// Reallocates child controls and performs layout of custom controls
		/// </summary>
		/// <param name="e">LayoutEventArgs</param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			ArrangeControls();
			base.OnLayout(e);
		}

		private void ArrangeControls()
		{
			// Layout can occur while the query is being torn down, and the tree must not be walked
			// then.
			if (_queryTabPage.Query.IsDisposing)
				return;

			// Layout is suspended so that reordering many controls leads to one layout pass rather
			// than one per change.
			SuspendLayout();
			try
			{
				ArrayList allItems = new ArrayList();
				SubQuery root = QueryTabPage.Query;
				BuildList(allItems, root);

				// Synchronize operator states of all operands
				for (int i = 0; i < allItems.Count; i++)
				{
					QueryBase qb = (QueryBase)allItems[i];
					// Operator states are synchronized before the controls are collected, because
					// the synchronizing step can change which operator nodes are visible.
					qb.SyncOperatorState();
				}

				allItems.Clear();
				BuildControlList(allItems, QueryTabPage.Query);

				//
				// Bring controls that are currently child of the control to the front 
				//  in order to keep correct tab keydown handling sequence
				//
				for (int i = allItems.Count - 1; i >= 0; i--)
				{
					Control c = (Control)allItems[i];
					if (c != null && c.Visible)
						c.BringToFront();
				}

				if (_plusButton != null)
				{
					bool supportsAdd;
					BaseSyntaxProvider syntaxProvider = _queryTabPage.Query.SQLContext.SyntaxProvider;
					// With no syntax provider, adding is turned off; nested queries depend on
					// subquery UNION support instead of plain UNION support.
					if (_queryTabPage.Query.SQLContext.SyntaxProvider != null)
					{
						if (!_queryTabPage.Query.RootQuery.IsSubQuery)
							supportsAdd = syntaxProvider.IsSupportUnions();
						else
							supportsAdd = syntaxProvider.IsSupportSubQueryUnions();
					}
					else
						supportsAdd = false;

					((Control)_plusButton).Enabled = supportsAdd;
					((Control)_plusButton).SendToBack();
				}
			}
			finally
			{
				ResumeLayout();
			}
		}

		/// <summary>
		/// Calculates width of navigation bar
		/// </summary>
		/// <returns>Preferred width of navigation bar</returns>
		public int CalcWidth()
		{
			ArrayList allItems = new ArrayList();
			SubQuery root = QueryTabPage.Query;
			BuildList(allItems, root);

			// Synchronize operator states of all operands
			for (int i = 0; i < allItems.Count; i++)
			{
				QueryBase qb = (QueryBase)allItems[i];
				qb.SyncOperatorState();
			}

			// The operator states are synchronized first so the preferred width reflects the
			// operator nodes that will be visible.
			return PreferredSize.Width;
		}

		/// <summary>
		/// Realign components
		/// </summary>
		public void ReAlign()
		{
			if (Parent == null)
				return;

			// The parent is laid out first so this bar gets its final bounds before its own
			// children are arranged.
			Parent.PerformLayout();
			PerformLayout();
		}
	}

}
