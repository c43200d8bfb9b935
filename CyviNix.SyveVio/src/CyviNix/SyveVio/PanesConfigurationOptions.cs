/*
 * Holds the visibility, size and arrangement settings for a set of panes, each exposed as a
 * property whose setter stores the value and calls the base class's NotifyUpdated. Assign copies
 * all fourteen settings from another instance through those same setters inside an UpdateRegion on
 * this instance. Any other source goes to the base implementation. The DefaultValue attribute on
 * every property matches its field initializer, so System.ComponentModel tooling that compares
 * against defaults sees a freshly built instance as unchanged.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	public class PanesConfigurationOptions : UpdatablePersistent
	{
		private bool designPaneVisible = true;

		private bool rightTreePaneVisible = true;

		/// <summary>
		/// Internal rather than private, so code elsewhere in the assembly can write this width
		/// directly; such writes skip the property setter and raise no NotifyUpdated call.
		/// </summary>
		internal int rightTreePaneWidth = 150;

		private bool leftTreePaneVisible = true;

		/// <summary>
		/// Internal like rightTreePaneWidth, so direct writes from inside the assembly bypass
		/// NotifyUpdated.
		/// </summary>
		internal int leftTreePaneWidth = 150;

		private bool queryColumnsPaneVisible = true;

		private int queryColumnsPaneHeight = 134;

		private bool swapTrees = false;

		private bool unionNavBarVisible = true;

		private bool subQueryTabsVisible = true;

		private DesignPaneOverviewVisibility designPaneOverviewVisible = DesignPaneOverviewVisibility.Auto;

		private int designPaneOverviewWidth = 100;

		/// <summary>
		/// Also internal, so a direct write skips the setter and its unconditional NotifyUpdated
		/// call.
		/// </summary>
		internal int userQueriesPaneHeight = 100;

		private bool userQueriesPaneVisible = false;

		public PanesConfigurationOptions(UpdatablePersistent parent) : base(parent)
		{
		}

		[DefaultValue(true)]
		public bool DesignPaneVisible
		{
			get
			{
				return this.designPaneVisible;
			}
			set
			{
				bool oldValue = this.designPaneVisible;
				// Only a real change is stored and reported, so assigning the current value again
				// triggers no NotifyUpdated. The following bool, int and enum setters use the same
				// pattern, up to DesignPaneOverviewWidth.
				if (oldValue != value)
				{
					this.designPaneVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[DefaultValue(true)]
		public bool RightTreePaneVisible
		{
			get
			{
				return this.rightTreePaneVisible;
			}
			set
			{
				bool oldValue = this.rightTreePaneVisible;
				if (oldValue != value)
				{
					this.rightTreePaneVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[Localizable(true), DefaultValue(150)]
		public int RightTreePaneWidth
		{
			get
			{
				return this.rightTreePaneWidth;
			}
			set
			{
				int oldValue = this.rightTreePaneWidth;
				if (oldValue != value)
				{
					this.rightTreePaneWidth = value;
					base.NotifyUpdated();
				}
			}
		}

		[DefaultValue(true)]
		public bool LeftTreePaneVisible
		{
			get
			{
				return this.leftTreePaneVisible;
			}
			set
			{
				bool oldValue = this.leftTreePaneVisible;
				if (oldValue != value)
				{
					this.leftTreePaneVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[Localizable(true), DefaultValue(150)]
		public int LeftTreePaneWidth
		{
			get
			{
				return this.leftTreePaneWidth;
			}
			set
			{
				int oldValue = this.leftTreePaneWidth;
				if (oldValue != value)
				{
					this.leftTreePaneWidth = value;
					base.NotifyUpdated();
				}
			}
		}

		[DefaultValue(true)]
		public bool QueryColumnsPaneVisible
		{
			get
			{
				return this.queryColumnsPaneVisible;
			}
			set
			{
				bool oldValue = this.queryColumnsPaneVisible;
				if (oldValue != value)
				{
					this.queryColumnsPaneVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[Localizable(true), DefaultValue(134), Description("Height of the query column list.")]
		public int QueryColumnsPaneHeight
		{
			get
			{
				return this.queryColumnsPaneHeight;
			}
			set
			{
				int oldValue = this.queryColumnsPaneHeight;
				if (oldValue != value)
				{
					this.queryColumnsPaneHeight = value;
					base.NotifyUpdated();
				}
			}
		}

		[DefaultValue(false), Description("Swap Metadata and Query Structure trees.")]
		public bool SwapTrees
		{
			get
			{
				return this.swapTrees;
			}
			set
			{
				bool oldValue = this.swapTrees;
				if (oldValue != value)
				{
					this.swapTrees = value;
					base.NotifyUpdated();
				}
			}
		}

		[Description("Determines whether the Union Navigation Bar is visible or hidden."), DefaultValue(true)]
		public bool UnionNavBarVisible
		{
			get
			{
				return this.unionNavBarVisible;
			}
			set
			{
				bool oldValue = this.unionNavBarVisible;
				if (oldValue != value)
				{
					this.unionNavBarVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[DefaultValue(true), Description("Show/hide tabs above the design pane.")]
		public bool SubQueryTabsVisible
		{
			get
			{
				return this.subQueryTabsVisible;
			}
			set
			{
				bool oldValue = this.subQueryTabsVisible;
				if (oldValue != value)
				{
					this.subQueryTabsVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[Description("Determines whether the Design Pane Overview is visible or hidden."), DefaultValue(DesignPaneOverviewVisibility.Auto)]
		public DesignPaneOverviewVisibility DesignPaneOverviewVisible
		{
			get
			{
				return this.designPaneOverviewVisible;
			}
			set
			{
				DesignPaneOverviewVisibility oldValue = this.designPaneOverviewVisible;
				if (oldValue != value)
				{
					this.designPaneOverviewVisible = value;
					base.NotifyUpdated();
				}
			}
		}

		[DefaultValue(100), Description("Determines the width of the Design Pane Overview.")]
		public int DesignPaneOverviewWidth
		{
			get
			{
				return this.designPaneOverviewWidth;
			}
			// Unlike the earlier setters, this one and the two User Queries setters below store
			// the value and call NotifyUpdated on every assignment, even when the value is
			// unchanged.
			set
			{
				this.designPaneOverviewWidth = value;
				base.NotifyUpdated();
			}
		}

		[DefaultValue(false), Description("Show/hide User Queries pane.")]
		public bool UserQueriesPaneVisible
		{
			get
			{
				return this.userQueriesPaneVisible;
			}
			set
			{
				this.userQueriesPaneVisible = value;
				base.NotifyUpdated();
			}
		}

		[Description("Determines the height of User Queries pane."), DefaultValue(100)]
		public int UserQueriesPaneHeight
		{
			get
			{
				return this.userQueriesPaneHeight;
			}
			set
			{
				this.userQueriesPaneHeight = value;
				base.NotifyUpdated();
			}
		}

		public override void Assign(object source)
		{
			// The as cast yields null both for a null source and for a source of any other type,
			// so both cases fall through to base.Assign.
			PanesConfigurationOptions panesConfigurationOptions = source as PanesConfigurationOptions;
			if (panesConfigurationOptions != null)
			{
				// The UpdateRegion created on this instance is disposed when the using block ends,
				// and the return inside the block does not skip that disposal.
				using (new UpdateRegion(this))
				{
					// Copying goes through the setters rather than the fields, so each differing
					// value, and each of the last three values regardless, makes its own
					// NotifyUpdated call within the region.
					this.DesignPaneVisible = panesConfigurationOptions.DesignPaneVisible;
					this.RightTreePaneVisible = panesConfigurationOptions.RightTreePaneVisible;
					this.RightTreePaneWidth = panesConfigurationOptions.RightTreePaneWidth;
					this.LeftTreePaneVisible = panesConfigurationOptions.LeftTreePaneVisible;
					this.LeftTreePaneWidth = panesConfigurationOptions.LeftTreePaneWidth;
					this.QueryColumnsPaneVisible = panesConfigurationOptions.QueryColumnsPaneVisible;
					this.QueryColumnsPaneHeight = panesConfigurationOptions.QueryColumnsPaneHeight;
					this.SwapTrees = panesConfigurationOptions.SwapTrees;
					this.UnionNavBarVisible = panesConfigurationOptions.UnionNavBarVisible;
					this.SubQueryTabsVisible = panesConfigurationOptions.SubQueryTabsVisible;
					this.DesignPaneOverviewVisible = panesConfigurationOptions.DesignPaneOverviewVisible;
					this.DesignPaneOverviewWidth = panesConfigurationOptions.DesignPaneOverviewWidth;
					this.UserQueriesPaneVisible = panesConfigurationOptions.UserQueriesPaneVisible;
					this.UserQueriesPaneHeight = panesConfigurationOptions.UserQueriesPaneHeight;
					// Returning here skips base.Assign, so the base never handles a source of this
					// type.
					return;
				}
			}
			base.Assign(source);
		}
	}
}
