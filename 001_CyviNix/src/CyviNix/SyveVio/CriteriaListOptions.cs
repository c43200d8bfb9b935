/*
 * Holds the display and editing settings for a query builder's criteria list and passes each
 * change on to the owning QueryBuilder. Each setter, whether inline or through a private Set
 * method, does nothing when the new value equals the current one. Most changes are wrapped in
 * BeginUpdate/EndUpdate, raise NotifyUpdated and then call RefreshQueryControls. A few setters
 * only notify, and a few only refresh. DoUpdated adds a tab layout refresh once the builder's
 * controls exist.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The DefaultValue attributes on the properties below match the initializers of their backing
	/// fields, so a designer writes out only values that differ from the starting ones.
	/// </summary>
	public class CriteriaListOptions : UpdatablePersistent
	{
		/// <summary>
		/// Set once in the constructor. Setters that call RefreshQueryControls use it without a
		/// null check, while DoUpdated checks it first, so a non-null builder is needed before
		/// those setters run.
		/// </summary>
		private readonly QueryBuilder queryBuilder;

		private bool useMSStyleGrouping;

		private bool autoSizeColumns;

		private CustomExpressionBuilderColumns disableDirectEditingIn;

		private bool showNullOrderingInSortTypeColumn;

		private bool createColumnAliasesFromAltNames;

		/// <summary>
		/// Hidden from the property grid and read-only; it returns the builder given to the
		/// constructor.
		/// </summary>
		[Browsable(false)]
		public QueryBuilder QueryBuilder
		{
			get
			{
				return this.queryBuilder;
			}
		}

		[DefaultValue(false)]
		public bool UseMSStyleGrouping
		{
			get
			{
				return this.useMSStyleGrouping;
			}
			set
			{
				this.SetUseMSStyleGrouping(value);
			}
		}

		/// <summary>
		/// Like the other column widths, this DefaultValue must stay equal to its field's
		/// initializer (45), so that designer reset and serialization agree with the starting
		/// value.
		/// </summary>
		[Localizable(true)]
		[DefaultValue(45)]
		public int OutputColumnWidth
		{
			get
			{
				return this._outputColumnWidth;
			}
			set
			{
				this.SetOutputColumnWidth(value);
			}
		}

		[DefaultValue(100)]
		[Localizable(true)]
		public int ExpressionColumnWidth
		{
			get
			{
				return this._expressionColumnWidth;
			}
			set
			{
				this.SetExpressionColumnWidth(value);
			}
		}

		[Localizable(true)]
		[DefaultValue(90)]
		public int AggregateColumnWidth
		{
			get
			{
				return this._aggregateColumnWidth;
			}
			set
			{
				this.SetAggregateColumnWidth(value);
			}
		}

		[Localizable(true)]
		[DefaultValue(45)]
		public int AliasColumnWidth
		{
			get
			{
				return this._aliasColumnWidth;
			}
			set
			{
				this.SetAliasColumnWidth(value);
			}
		}

		[DefaultValue(80)]
		[Localizable(true)]
		public int SortTypeColumnWidth
		{
			get
			{
				return this._sortTypeColumnWidth;
			}
			set
			{
				this.SetSortTypeColumnWidth(value);
			}
		}

		[Localizable(true)]
		[DefaultValue(90)]
		public int SortOrderColumnWidth
		{
			get
			{
				return this._sortOrderColumnWidth;
			}
			set
			{
				this.SetSortOrderColumnWidth(value);
			}
		}

		[DefaultValue(80)]
		[Localizable(true)]
		public int GroupingColumnWidth
		{
			get
			{
				return this._groupingColumnWidth;
			}
			set
			{
				this.SetGroupingColumnWidth(value);
			}
		}

		[Localizable(true)]
		[DefaultValue(90)]
		public int GroupingTypeColumnWidth
		{
			get
			{
				return this._groupingTypeColumnWidth;
			}
			set
			{
				this.SetGroupingTypeColumnWidth(value);
			}
		}

		[Localizable(true)]
		[DefaultValue(65)]
		public int ConditionTypeColumnWidth
		{
			get
			{
				return this._conditionTypeColumnWidth;
			}
			set
			{
				this.SetConditionTypeColumnWidth(value);
			}
		}

		[DefaultValue(60)]
		[Localizable(true)]
		public int ConditionColumnWidth
		{
			get
			{
				return this._conditionColumnWidth;
			}
			set
			{
				this.SetConditionColumnWidth(value);
			}
		}

		[Description("Show the criteria list.")]
		[DefaultValue(true)]
		public bool CriteriaListVisible
		{
			get
			{
				return this.criteriaListVisible;
			}
			set
			{
				this.SetCriteriaListVisible(value);
			}
		}

		/// <summary>
		/// There is no DefaultValue because a Font cannot be a constant attribute argument, so
		/// ResetCriteriaListFont and ShouldSerializeCriteriaListFont give the designer its default.
		/// </summary>
		[Description("The font used to display text in the criteria list.")]
		[Localizable(true)]
		public Font CriteriaListFont
		{
			get
			{
				return this.criteriaListFont;
			}
			set
			{
				this.SetCriteriaListFont(value);
			}
		}

		[Description("Height of the criteria list.")]
		[DefaultValue(134)]
		[Localizable(true)]
		public int CriteriaListHeight
		{
			get
			{
				return this.criteriaListHeight;
			}
			set
			{
				this.SetCriteriaListHeight(value);
			}
		}

		[DefaultValue(false)]
		[Description("Resize criteria list columns automatically.")]
		public bool AutoSizeColumns
		{
			get
			{
				return this.autoSizeColumns;
			}
			set
			{
				this.SetAutoSizeColumns(value);
			}
		}

		/// <summary>
		/// There is no range check, so any int, including zero or a negative number, is stored and
		/// followed by a control refresh.
		/// </summary>
		[Description("Number of initial \"Or...\" columns.")]
		[DefaultValue(2)]
		public int InitialOrColumnsCount
		{
			get
			{
				return this.initialOrColumnsCount;
			}
			set
			{
				this.SetInitialOrColumnsCount(value);
			}
		}

		[DefaultValue(false)]
		public bool ShowNullOrderingInSortTypeColumn
		{
			get
			{
				return this.showNullOrderingInSortTypeColumn;
			}
			set
			{
				this.SetShowNullOrderingInSortTypeColumn(value);
			}
		}

		[DefaultValue(false)]
		public bool CreateColumnAliasesFromAltNames
		{
			get
			{
				return this.createColumnAliasesFromAltNames;
			}
			set
			{
				this.SetCreateColumnAliasesFromAltNames(value);
			}
		}

		[DefaultValue(10)]
		public int RowHeadersWidth
		{
			get
			{
				return this.rowHeadersWidth;
			}
			set
			{
				this.SetRowHeadersWidth(value);
			}
		}

		[DefaultValue(CustomExpressionBuilderColumns.Nowhere)]
		public CustomExpressionBuilderColumns DisableDirectEditingIn
		{
			get
			{
				return this.disableDirectEditingIn;
			}
			set
			{
				this.SetDisableDirectEditingIn(value);
			}
		}

		/// <summary>
		/// Unlike most settings, this setter does not bracket the change with BeginUpdate/EndUpdate
		/// or call RefreshQueryControls; it only raises NotifyUpdated.
		/// </summary>
		[Description("Criteria list background color.")]
		public Color BackColor
		{
			get
			{
				return this.backColor;
			}
			set
			{
				if (this.backColor != value)
				{
					this.backColor = value;
					this.NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// The designer finds this through the Reset naming convention. It assigns the field
		/// directly, so a reset raises no NotifyUpdated.
		/// </summary>
		private void ResetBackColor()
		{
			this.backColor = SystemColors.Window;
		}

		/// <summary>
		/// This compares by value, so any Color equal to SystemColors.Window is left out of
		/// serialization.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return this.backColor != SystemColors.Window;
		}

		/// <summary>
		/// These widths are public fields, so writing one directly skips the equality check,
		/// NotifyUpdated and the control refresh done by the matching Set method.
		/// </summary>
		public int _outputColumnWidth = 45;

		public int _expressionColumnWidth = 100;

		public int _aggregateColumnWidth = 90;

		public int _aliasColumnWidth = 45;

		public int _sortTypeColumnWidth = 80;

		public int _sortOrderColumnWidth = 90;

		public int _groupingColumnWidth = 80;

		public int _groupingTypeColumnWidth = 90;

		public int _conditionTypeColumnWidth = 65;

		public int _conditionColumnWidth = 60;

		/// <summary>
		/// This starts as the Control.DefaultFont instance itself, which
		/// ShouldSerializeCriteriaListFont tests by reference.
		/// </summary>
		private Font criteriaListFont = Control.DefaultFont;

		private bool criteriaListVisible = true;

		/// <summary>
		/// It is internal, so code in the assembly can assign it without going through
		/// SetCriteriaListHeight and its notification.
		/// </summary>
		internal int criteriaListHeight = 134;

		private int initialOrColumnsCount = 2;

		private int rowHeadersWidth = 10;

		private Color backColor = SystemColors.Window;

		/// <summary>
		/// Passes null to the base constructor. The builder is stored only here and is readonly
		/// afterwards.
		/// </summary>
		public CriteriaListOptions(QueryBuilder queryBuilder) : base(null)
		{
			this.queryBuilder = queryBuilder;
		}

		/// <summary>
		/// This is the pattern shared by the width setters below: check for equality, assign the
		/// field before NotifyUpdated so anything reacting sees the new value, then refresh the
		/// builder's controls. For example, setting 45 when the value is already 45 does nothing,
		/// while setting 60 stores 60, notifies and refreshes.
		/// </summary>
		private void SetUseMSStyleGrouping(bool value)
		{
			if (this.useMSStyleGrouping != value)
			{
				// EndUpdate runs in the finally block, so the pair stays balanced even if
				// NotifyUpdated or RefreshQueryControls throws.
				this.BeginUpdate();
				try
				{
					this.useMSStyleGrouping = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetOutputColumnWidth(int value)
		{
			if (this._outputColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._outputColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetExpressionColumnWidth(int value)
		{
			if (this._expressionColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._expressionColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetAggregateColumnWidth(int value)
		{
			if (this._aggregateColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._aggregateColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetAliasColumnWidth(int value)
		{
			if (this._aliasColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._aliasColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetSortTypeColumnWidth(int value)
		{
			if (this._sortTypeColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._sortTypeColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetSortOrderColumnWidth(int value)
		{
			if (this._sortOrderColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._sortOrderColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetGroupingColumnWidth(int value)
		{
			if (this._groupingColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._groupingColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetGroupingTypeColumnWidth(int value)
		{
			if (this._groupingTypeColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._groupingTypeColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetConditionTypeColumnWidth(int value)
		{
			if (this._conditionTypeColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._conditionTypeColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetConditionColumnWidth(int value)
		{
			if (this._conditionColumnWidth != value)
			{
				this.BeginUpdate();
				try
				{
					this._conditionColumnWidth = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		/// <summary>
		/// This only notifies: there is no BeginUpdate bracket and no RefreshQueryControls call,
		/// unlike the column width setters.
		/// </summary>
		private void SetCriteriaListVisible(bool value)
		{
			if (this.criteriaListVisible != value)
			{
				this.criteriaListVisible = value;
				this.NotifyUpdated();
			}
		}

		/// <summary>
		/// This goes through the property setter, so a reset also notifies and refreshes the
		/// controls whenever the stored instance differs.
		/// </summary>
		private void ResetCriteriaListFont()
		{
			this.CriteriaListFont = Control.DefaultFont;
		}

		private bool ShouldSerializeCriteriaListFont()
		{
			// This is a reference comparison, so a Font that matches the default but is a
			// different instance still counts as changed and is serialized.
			return !object.ReferenceEquals(this.CriteriaListFont, Control.DefaultFont);
		}

		/// <summary>
		/// Like visibility, a height change only notifies and does not call RefreshQueryControls.
		/// </summary>
		private void SetCriteriaListHeight(int value)
		{
			if (this.criteriaListHeight != value)
			{
				this.criteriaListHeight = value;
				this.NotifyUpdated();
			}
		}

		private void SetAutoSizeColumns(bool value)
		{
			if (this.autoSizeColumns != value)
			{
				this.BeginUpdate();
				try
				{
					this.autoSizeColumns = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetCriteriaListFont(Font value)
		{
			// This compares by reference, so assigning a new but equal Font still runs the full
			// update and refresh.
			if (!object.ReferenceEquals(this.criteriaListFont, value))
			{
				this.BeginUpdate();
				try
				{
					this.criteriaListFont = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		private void SetInitialOrColumnsCount(int value)
		{
			if (this.initialOrColumnsCount != value)
			{
				this.BeginUpdate();
				try
				{
					this.initialOrColumnsCount = value;
					this.NotifyUpdated();
					this.QueryBuilder.RefreshQueryControls();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Runs the base behaviour first, then relays out the tabs only if the builder exists and
		/// its controls have been created, so options changed before then skip the layout step.
		/// </summary>
		protected override void DoUpdated()
		{
			base.DoUpdated();
			if (this.QueryBuilder != null && this.QueryBuilder.ControlsCreated)
			{
				this.QueryBuilder.RefreshTabsLayout();
			}
		}

		/// <summary>
		/// This refreshes the controls but raises no NotifyUpdated and uses no BeginUpdate bracket.
		/// </summary>
		private void SetDisableDirectEditingIn(CustomExpressionBuilderColumns value)
		{
			if (this.disableDirectEditingIn != value)
			{
				this.disableDirectEditingIn = value;
				this.QueryBuilder.RefreshQueryControls();
			}
		}

		/// <summary>
		/// This only notifies; the controls are not refreshed directly here.
		/// </summary>
		private void SetShowNullOrderingInSortTypeColumn(bool value)
		{
			if (this.showNullOrderingInSortTypeColumn != value)
			{
				this.showNullOrderingInSortTypeColumn = value;
				this.NotifyUpdated();
			}
		}

		private void SetCreateColumnAliasesFromAltNames(bool value)
		{
			if (this.createColumnAliasesFromAltNames != value)
			{
				this.createColumnAliasesFromAltNames = value;
				this.NotifyUpdated();
			}
		}

		/// <summary>
		/// Like DisableDirectEditingIn, this only refreshes the controls and raises no
		/// NotifyUpdated.
		/// </summary>
		private void SetRowHeadersWidth(int value)
		{
			if (this.rowHeadersWidth != value)
			{
				this.rowHeadersWidth = value;
				this.QueryBuilder.RefreshQueryControls();
			}
		}
	}
}
