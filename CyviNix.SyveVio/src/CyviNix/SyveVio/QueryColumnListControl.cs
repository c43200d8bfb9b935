/*
 * Shows a query's column list as an editable virtual-mode DataGridView, with one row per
 * QueryColumnListItem and one column per item property, followed by a growing set of condition
 * columns. The grid reads cell values from the items in OnCellValueNeeded through GetCellValue.
 * OnCellValuePushed writes edits back between the QueryBuilder's changing and changed events,
 * inside an UpdateRegion. When editing starts, FillCombobox fills each combo editor for its
 * column, and owner drawing adds table and field icons; expression-builder buttons and right-click
 * menus pass work on to QueryBuilder events. The constructor subscribes to option updates and
 * Dispose removes them, while FillList resyncs the row count, column visibility and condition
 * columns after the list changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Kept off the designer toolbox because the constructor needs a ControlOwner that is a
	/// QueryColumnList, which a designer cannot supply.
	/// </summary>
	[ToolboxItem(false)]
	public sealed class QueryColumnListControl: DataGridView, IQueryColumnListControl
	{
		/// <summary>
		/// The list this grid edits; rows map one to one onto its items by index, and GetItem
		/// returns null for any row outside that range.
		/// </summary>
		readonly QueryColumnList _columnList;
	    readonly QueryBuilder _queryBuilder;
		/// <summary>
		/// Column widths, colours, fonts and feature flags. The constructor reads them once, and
		/// _options_Updated reapplies them whenever the options raise Updated.
		/// </summary>
		readonly QueryColumnListOptions _options;
		readonly VisualOptions _visualOptions;

        readonly IDesignPane _designPane;
        public QueryColumnList QueryColumnList { get { return _columnList; } }
		public QueryBuilder QueryBuilder { get { return _queryBuilder; } }
        public IDesignPane DesignPane { get { return _designPane; } }

		/// <summary>
		/// Row of the current cell, or -1 when there is none. Setting it keeps the current column,
		/// or uses the first visible column when no cell is current. That index is -1 if every
		/// column is hidden, and the indexer then fails.
		/// </summary>
		int IQueryColumnListControl.CurrentRow
		{
			get { return CurrentCell != null ? CurrentCell.RowIndex : -1; }
			set { CurrentCell = this[CurrentCell == null ? GetFirstVisibleColumnIndex() : CurrentCell.ColumnIndex, value]; }
		}

		/// <summary>
		/// Column of the current cell, or -1. Setting it keeps the current row, or falls back to
		/// row 0 when no cell is current.
		/// </summary>
		int IQueryColumnListControl.CurrentColumn
		{
			get { return CurrentCell != null ? CurrentCell.ColumnIndex : -1; }
			set { CurrentCell = this[value, CurrentCell == null ? 0 : CurrentCell.RowIndex]; }
		}

		/// <summary>
		/// Routes BackColor to the default cell style, so assigning it colours the cells. The area
		/// below the last row is coloured by BackgroundColor.
		/// </summary>
		public override Color BackColor
		{
			get { return DefaultCellStyle.BackColor; }
			set { DefaultCellStyle.BackColor = value; }
		}

		/// <summary>
		/// Set at the start of Dispose, so that OnCellValueNeeded and FillList stop touching the
		/// list while rows are cleared and columns are disposed.
		/// </summary>
		private bool _inDispose = false;
		/// <summary>
		/// True when an ExpressionEditor exists or the options ask for a custom builder on the
		/// expression column. The expression column then gets an editor with a builder button.
		/// </summary>
		private bool _hasCustomExpressionBuilder;
		/// <summary>
		/// The same test for the condition columns; it also decides which column type
		/// AddConditionColumn creates.
		/// </summary>
		private bool _hasCustomExpressionBuilderForCondition;
		/// <summary>
		/// When set, the expression combo opens as a DropDownList, so the text can only be chosen,
		/// not typed, and arrow keys go back to normal grid navigation.
		/// </summary>
		private bool _disableDirectEditingInExpression = false;
		/// <summary>
		/// When set, the editing text boxes of the condition columns are made read-only, leaving
		/// the builder button as the only way to change a condition.
		/// </summary>
		private bool _disableDirectEditingInCondition = false;

		private readonly DataGridViewCheckBoxColumn _dataGridViewCheckBoxColumnOutput;
		/// <summary>
		/// Declared as the base column type because the constructor stores either a
		/// ComboBoxWithButtonColumn or a plain DataGridViewComboBoxColumn here, depending on
		/// _hasCustomExpressionBuilder.
		/// </summary>
		private readonly DataGridViewColumn _dataGridViewColumnExpression;
		private readonly DataGridViewComboBoxColumn _dataGridViewComboBoxColumnAggregate;
		private readonly DataGridViewTextBoxColumn _dataGridViewTextBoxColumnAlias;
		private readonly DataGridViewComboBoxColumn _dataGridViewComboBoxColumnSortType;
		private readonly DataGridViewComboBoxColumn _dataGridViewComboBoxColumnSortOrder;
		private readonly DataGridViewCheckBoxColumn _dataGridViewCheckBoxColumnGrouping;
		private readonly DataGridViewComboBoxColumn _dataGridViewComboBoxColumnGroupingType;
		private readonly DataGridViewComboBoxColumn _dataGridViewComboBoxColumnConditionType;
		/// <summary>
		/// Condition columns in order. Entry 0 is the "Criteria" column and later entries are "Or"
		/// columns. An entry's position in this list is the index used for the item's
		/// ConditionStrings and GetASTCondition, so entries must never be reordered.
		/// </summary>
		private readonly List<DataGridViewColumn> _dataGridViewOrColumns = new List<DataGridViewColumn>();

        /// <summary>
        /// The owner is cast to QueryColumnList without a check, so any other ControlOwner makes
        /// this constructor throw InvalidCastException.
        /// </summary>
        public QueryColumnListControl(ControlOwner owner)
            : base()
        {
			_columnList = (QueryColumnList)owner;
			_queryBuilder = _columnList.QueryBuilder;
			_options = _queryBuilder.QueryColumnListOptions;
			_visualOptions = _queryBuilder.VisualOptions;
            _designPane = QueryColumnList.UnionSubQuery.DesignPane;

            // The flags enum is tested with a bitwise AND, so either flag can be set without the
            // other. A non-null ExpressionEditor turns on the builder for both the expression and
            // the condition columns.
            if (QueryBuilder.ExpressionEditor != null || (QueryBuilder.QueryColumnListOptions.UseCustomExpressionBuilder & AffectedColumns.ExpressionColumn) > 0)
                _hasCustomExpressionBuilder = true;

            if (QueryBuilder.ExpressionEditor != null || (QueryBuilder.QueryColumnListOptions.UseCustomExpressionBuilder & AffectedColumns.ConditionColumns) > 0)
                _hasCustomExpressionBuilderForCondition = true;

            if ((_options.DisableDirectEditingIn & AffectedColumns.ExpressionColumn) > 0)
                _disableDirectEditingInExpression = true;

            if ((_options.DisableDirectEditingIn & AffectedColumns.ConditionColumns) > 0)
                _disableDirectEditingInCondition = true;

			// The true argument makes this a three-state check box column, matching the
			// Indeterminate value that GetCellValue returns for items that cannot be selected.
			_dataGridViewCheckBoxColumnOutput = new DataGridViewCheckBoxColumn(true);
            if (_hasCustomExpressionBuilder)
				_dataGridViewColumnExpression = new ComboBoxWithButtonColumn();
			else
				_dataGridViewColumnExpression = new DataGridViewComboBoxColumn();
			_dataGridViewComboBoxColumnAggregate = new DataGridViewComboBoxColumn();
			_dataGridViewTextBoxColumnAlias = new DataGridViewTextBoxColumn();
			_dataGridViewComboBoxColumnSortType = new DataGridViewComboBoxColumn();
			_dataGridViewComboBoxColumnSortOrder = new DataGridViewComboBoxColumn();
			_dataGridViewCheckBoxColumnGrouping = new DataGridViewCheckBoxColumn();
			_dataGridViewComboBoxColumnGroupingType = new DataGridViewComboBoxColumn();
			_dataGridViewComboBoxColumnConditionType = new DataGridViewComboBoxColumn();

			// The first condition column is built here so that it can be given the fixed
			// "Criteria" header below. AddConditionColumn creates every later one, each with the
			// "Or" header.
			if (_hasCustomExpressionBuilderForCondition)
				_dataGridViewOrColumns.Add(new TextBoxWithButtonColumn());
			else
				_dataGridViewOrColumns.Add(new DataGridViewTextBoxColumn());

			// Layout is suspended while properties and columns are set up, and ResumeLayout(false)
			// below avoids an immediate layout pass. FillList invalidates the grid at the end of
			// construction.
			SuspendLayout();

			Dock = DockStyle.Fill;
			DoubleBuffered = true;

			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			MultiSelect = false;
			// In virtual mode the grid stores no cell values. Every read goes through
			// OnCellValueNeeded and every committed edit through OnCellValuePushed, so the items
			// stay the only source of data.
			VirtualMode = true;
			// EditOnEnter starts editing as soon as a cell becomes current, which lets
			// OnEditingControlShowing fill the combo items and wire handlers for each cell the
			// user moves to.
			EditMode = DataGridViewEditMode.EditOnEnter;
			Font = _options.Font;

            // Row headers show only when the configured width is at least 4 pixels. A width of 3,
            // for example, hides them and leaves RowHeadersWidth at its default.
            RowHeadersVisible = _options.RowHeadersWidth >= 4;
            if (_options.RowHeadersWidth >= 4)
                RowHeadersWidth = _options.RowHeadersWidth;

            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ShowEditingIcon = false;

            BorderStyle = _visualOptions.FlatBorders ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
			AllowDrop = true;

			BackColor = _options.BackColor;
			ForeColor = _options.TextColor;
			// Selected cells use the normal colours, so a current cell is not highlighted. The two
			// check box columns override this with SystemColors.Highlight.
			DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
			DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
			AlternatingRowsDefaultCellStyle.BackColor = _options.AlternateRowColor;

			BackgroundColor = _options.EmptySpaceColor;
			#region Column init
			_dataGridViewCheckBoxColumnOutput.Name = "Output";
			_dataGridViewCheckBoxColumnOutput.HeaderText = Helpers.Localizer.GetString("ColumnOutput", Constants.strCriteriaOutput);
			_dataGridViewCheckBoxColumnOutput.Width = _options.OutputColumnWidth; 
			_dataGridViewCheckBoxColumnOutput.FlatStyle = FlatStyle.Standard;
			_dataGridViewCheckBoxColumnOutput.ValueType = typeof(CheckState);
			_dataGridViewCheckBoxColumnOutput.TrueValue = CheckState.Checked;
			_dataGridViewCheckBoxColumnOutput.FalseValue = CheckState.Unchecked;
			_dataGridViewCheckBoxColumnOutput.IndeterminateValue = CheckState.Indeterminate;
			_dataGridViewCheckBoxColumnOutput.SortMode = DataGridViewColumnSortMode.NotSortable;
			// A column is visible only when its configured width is positive, so a width of 0
			// hides it. The same rule is used for every column here, in AddConditionColumn and in
			// _options_Updated.
			_dataGridViewCheckBoxColumnOutput.Visible = (_options.OutputColumnWidth > 0);
			_dataGridViewCheckBoxColumnOutput.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;

			_dataGridViewColumnExpression.Name = "Expression";
			_dataGridViewColumnExpression.HeaderText = Helpers.Localizer.GetString("ColumnExpression", Constants.strCriteriaExpression);
			_dataGridViewColumnExpression.Width = _options.ExpressionColumnWidth;
			((DataGridViewComboBoxColumn)_dataGridViewColumnExpression).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_dataGridViewColumnExpression.ValueType = typeof(String);
			_dataGridViewColumnExpression.Visible = (_options.ExpressionColumnWidth > 0);

			_dataGridViewComboBoxColumnAggregate.Name = "Aggregate";
			_dataGridViewComboBoxColumnAggregate.HeaderText = Helpers.Localizer.GetString("ColumnAggregate", Constants.strCriteriaAggregate);
			_dataGridViewComboBoxColumnAggregate.Width = _options.AggregateColumnWidth;
			_dataGridViewComboBoxColumnAggregate.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_dataGridViewComboBoxColumnAggregate.ValueType = typeof(String);
			_dataGridViewComboBoxColumnAggregate.Visible = (_options.AggregateColumnWidth > 0);

			_dataGridViewTextBoxColumnAlias.Name = "Alias";
			_dataGridViewTextBoxColumnAlias.HeaderText = Helpers.Localizer.GetString("ColumnAlias", Constants.strCriteriaAlias);
			_dataGridViewTextBoxColumnAlias.Width = _options.AliasColumnWidth;
			_dataGridViewTextBoxColumnAlias.SortMode = DataGridViewColumnSortMode.NotSortable;
			_dataGridViewTextBoxColumnAlias.ValueType = typeof(String);
			_dataGridViewTextBoxColumnAlias.Visible = (_options.AliasColumnWidth > 0);

			_dataGridViewComboBoxColumnSortType.Name = "SortType";
			_dataGridViewComboBoxColumnSortType.HeaderText = Helpers.Localizer.GetString("ColumnSortType", Constants.strCriteriaSortType);
			_dataGridViewComboBoxColumnSortType.Width = _options.SortTypeColumnWidth;
			_dataGridViewComboBoxColumnSortType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_dataGridViewComboBoxColumnSortType.ValueType = typeof(String);
			_dataGridViewComboBoxColumnSortType.Visible = (_options.SortTypeColumnWidth > 0);

			_dataGridViewComboBoxColumnSortOrder.Name = "SortOrder";
			_dataGridViewComboBoxColumnSortOrder.HeaderText = Helpers.Localizer.GetString("ColumnSortOrder", Constants.strCriteriaSortOrder);
			_dataGridViewComboBoxColumnSortOrder.Width = _options.SortOrderColumnWidth;
			_dataGridViewComboBoxColumnSortOrder.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_dataGridViewComboBoxColumnSortOrder.ValueType = typeof(String);
			_dataGridViewComboBoxColumnSortOrder.Visible = (_options.SortOrderColumnWidth > 0);

			_dataGridViewCheckBoxColumnGrouping.Name = "Grouping";
			_dataGridViewCheckBoxColumnGrouping.HeaderText = Helpers.Localizer.GetString("ColumnGrouping", Constants.strCriteriaGrouping);
			_dataGridViewCheckBoxColumnGrouping.Width = _options.GroupingColumnWidth;
			_dataGridViewCheckBoxColumnGrouping.FlatStyle = FlatStyle.Standard;
			_dataGridViewCheckBoxColumnGrouping.ValueType = typeof(CheckState);
			_dataGridViewCheckBoxColumnGrouping.TrueValue = CheckState.Checked;
			_dataGridViewCheckBoxColumnGrouping.FalseValue = CheckState.Unchecked;
			_dataGridViewCheckBoxColumnGrouping.IndeterminateValue = CheckState.Indeterminate;
			_dataGridViewCheckBoxColumnGrouping.SortMode = DataGridViewColumnSortMode.NotSortable;
			_dataGridViewCheckBoxColumnGrouping.Visible = (_options.GroupingColumnWidth > 0);
			_dataGridViewCheckBoxColumnGrouping.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;

			_dataGridViewComboBoxColumnGroupingType.Name = "GroupingType";
			_dataGridViewComboBoxColumnGroupingType.HeaderText = Helpers.Localizer.GetString("ColumnGroupingType", Constants.strCriteriaGroupBy);
			_dataGridViewComboBoxColumnGroupingType.Width = _options.GroupingTypeColumnWidth;
			_dataGridViewComboBoxColumnGroupingType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_dataGridViewComboBoxColumnGroupingType.ValueType = typeof(String);
			_dataGridViewComboBoxColumnGroupingType.Visible = (_options.GroupingTypeColumnWidth > 0);

			_dataGridViewComboBoxColumnConditionType.Name = "ConditionType";
			_dataGridViewComboBoxColumnConditionType.HeaderText = Helpers.Localizer.GetString("ColumnConditionType", Constants.strCriteriaCriteriaType);
			_dataGridViewComboBoxColumnConditionType.Width = _options.ConditionTypeColumnWidth;
			_dataGridViewComboBoxColumnConditionType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_dataGridViewComboBoxColumnConditionType.ValueType = typeof(String);
			_dataGridViewComboBoxColumnConditionType.Visible = (_options.ConditionTypeColumnWidth > 0);

			_dataGridViewOrColumns[0].Name = "Criteria";
			_dataGridViewOrColumns[0].HeaderText = Helpers.Localizer.GetString("ColumnCriteria", Constants.strCriteriaCriteria);
			_dataGridViewOrColumns[0].Width = QueryColumnList.QueryBuilder.QueryColumnListOptions.ConditionColumnWidth;
			_dataGridViewOrColumns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			_dataGridViewOrColumns[0].ValueType = typeof(String);
			_dataGridViewOrColumns[0].Visible = (QueryColumnList.QueryBuilder.QueryColumnListOptions.ConditionColumnWidth > 0);

			#endregion
			// The display order here differs from the field declaration order: Output, Expression,
			// Alias, SortType, SortOrder, Aggregate, Grouping, GroupingType, ConditionType,
			// Criteria, then the Or columns. Code always compares against each column's Index,
			// never a fixed number.
			Columns.Add(_dataGridViewCheckBoxColumnOutput);
			Columns.Add(_dataGridViewColumnExpression);
			Columns.Add(_dataGridViewTextBoxColumnAlias);
			Columns.Add(_dataGridViewComboBoxColumnSortType);
			Columns.Add(_dataGridViewComboBoxColumnSortOrder);
			Columns.Add(_dataGridViewComboBoxColumnAggregate);
			Columns.Add(_dataGridViewCheckBoxColumnGrouping);
			Columns.Add(_dataGridViewComboBoxColumnGroupingType);
			Columns.Add(_dataGridViewComboBoxColumnConditionType);
			Columns.Add(_dataGridViewOrColumns[0]);
			
			// Adds InitialOrColumnsCount "Or" columns after "Criteria". With a count of 2, for
			// example, three condition columns exist before FillList runs.
			for (int i = 0; i < _options.InitialOrColumnsCount; i++)
				AddConditionColumn();

			AutoSizeColumnsMode = (_options.AutoSizeColumns ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.None);
			// A single placeholder row is created here; FillList, called at the end of the
			// constructor, sets RowCount to the real item count.
			RowCount = 1;

			ResumeLayout(false);
			// Handlers are attached only after all widths have been set, so the widths assigned
			// during construction are not written back into the options as user resizes.
			ColumnWidthChanged += wDataGrid_AfterColumnWidthChanged;
			_options.Updated += _options_Updated;
			_visualOptions.Updated += _visualOptions_Updated;
			FillList();
		}

		/// <summary>
		/// Unsubscribes from option events first, so an options update during teardown cannot
		/// restyle a grid whose columns are being disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			_options.Updated -= _options_Updated;
			_visualOptions.Updated -= _visualOptions_Updated;
		    _inDispose = true;

		    ColumnWidthChanged -= wDataGrid_AfterColumnWidthChanged;
			// Cancelling the edit and setting RowCount to 0 may raise grid events while the list
			// is being torn down. Any exception is swallowed so the columns are still disposed and
			// base.Dispose still runs.
			try
			{
				CancelEdit();
				RowCount = 0;
			}
			catch { }
			_dataGridViewCheckBoxColumnOutput.Dispose();
			_dataGridViewColumnExpression.Dispose();
			_dataGridViewComboBoxColumnAggregate.Dispose();
			_dataGridViewTextBoxColumnAlias.Dispose();
			_dataGridViewComboBoxColumnSortType.Dispose();
			_dataGridViewComboBoxColumnSortOrder.Dispose();
			_dataGridViewCheckBoxColumnGrouping.Dispose();
			_dataGridViewComboBoxColumnGroupingType.Dispose();
			_dataGridViewComboBoxColumnConditionType.Dispose();
			foreach(DataGridViewColumn column in _dataGridViewOrColumns)
				column.Dispose();
			base.Dispose (disposing);
		}

	    /// <summary>
	    /// Shows the item's own popup menu through the QueryBuilder at the mouse position, for data
	    /// rows only; header cells have RowIndex -1 and are skipped. The base handler still runs
	    /// afterwards.
	    /// </summary>
	    protected override void OnCellContextMenuStripNeeded(DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < QueryColumnList.Items.Count)
			{
				ICustomContextMenu menu;
				menu = QueryColumnList.Items[e.RowIndex].GetPopupMenu();
				QueryBuilder.ShowContextMenu(menu, this, QueryColumnList.Items[e.RowIndex], PointToClient(MousePosition));
			}
			base.OnCellContextMenuStripNeeded(e);
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// disable standard error dialog...
			base.OnDataError(false, e);
		}

		/// <summary>
		/// The grid reuses editing controls between cells. Each handler is therefore removed before
		/// it is added, so it is attached once, however many cells have been edited.
		/// </summary>
		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)e.Control;
				// For the expression column with direct editing disabled, the combo becomes a
				// DropDownList. Every other combo accepts typed text.
				if (CurrentCell.OwningColumn == _dataGridViewColumnExpression && _disableDirectEditingInExpression)
				    cb.DropDownStyle = ComboBoxStyle.DropDownList;
				else
				    cb.DropDownStyle = ComboBoxStyle.DropDown;

				((DataGridViewComboBoxEditingControl)e.Control).DrawMode = DrawMode.OwnerDrawVariable;
				((DataGridViewComboBoxEditingControl)e.Control).DrawItem -= cbEditingControl_DrawItem;
				((DataGridViewComboBoxEditingControl)e.Control).DrawItem += cbEditingControl_DrawItem;
				((DataGridViewComboBoxEditingControl)e.Control).TextChanged -= cbEditingControl_TextChanged;
				((DataGridViewComboBoxEditingControl)e.Control).SelectedIndexChanged -= cbEditingControl_SelectedIndexChanged;
				((DataGridViewComboBoxEditingControl)e.Control).KeyDown -= cbEditingControl_KeyDown;

				// The items are refilled for the current cell while the TextChanged and
				// SelectedIndexChanged handlers are detached. Clearing the text and choosing the
				// matching item then neither marks the cell dirty nor runs the table-row check in
				// cbEditingControl_SelectedIndexChanged.
				FillCombobox((DataGridViewComboBoxEditingControl)e.Control);
				((DataGridViewComboBoxEditingControl)e.Control).Text = "";
                ((DataGridViewComboBoxEditingControl) e.Control).Text = String.Empty;
                ((DataGridViewComboBoxEditingControl)e.Control).SelectedIndex = ((DataGridViewComboBoxEditingControl)e.Control).FindStringExact((string)this[CurrentCell.ColumnIndex, CurrentCell.RowIndex].Value);
				((DataGridViewComboBoxEditingControl)e.Control).TextChanged += cbEditingControl_TextChanged;
				((DataGridViewComboBoxEditingControl)e.Control).SelectedIndexChanged += cbEditingControl_SelectedIndexChanged;
				((DataGridViewComboBoxEditingControl)e.Control).KeyDown += cbEditingControl_KeyDown;

				// The combo with a builder button also gets c_ButtonClicked, which opens the
				// expression builder or a subquery menu for the cell.
				if (e.Control is ComboBoxWithButtonEditingControl)
				{
					ComboBoxWithButtonEditingControl cbb = (ComboBoxWithButtonEditingControl)e.Control;
					cbb.ButtonClicked -= c_ButtonClicked;
					cbb.ButtonClicked += c_ButtonClicked;
				}
			}
			else if ((e.Control is TextBoxWithButtonEditingControl))
			{
			    TextBoxWithButtonEditingControl tb = (TextBoxWithButtonEditingControl) e.Control;
			    tb.ButtonClicked -= c_ButtonClicked;
			    tb.ButtonClicked += c_ButtonClicked;
			    // The builder text box is made read-only for the expression column when its direct
			    // editing is disabled, and for condition columns when theirs is. The button still
			    // works.
			    if ((CurrentCell.OwningColumn == _dataGridViewColumnExpression && _disableDirectEditingInExpression) ||
                    (_dataGridViewOrColumns.Contains(CurrentCell.OwningColumn) && _disableDirectEditingInCondition))
			    {
			        tb.ReadOnly = true;
			    }
			}
			else if (e.Control is DataGridViewTextBoxEditingControl)
			{
			    DataGridViewTextBoxEditingControl dg = (DataGridViewTextBoxEditingControl)e.Control;
                if (_dataGridViewOrColumns.Contains(CurrentCell.OwningColumn) && _disableDirectEditingInCondition)
                {
                    dg.ReadOnly = true;
                }
			}

			// override context menu
			if (CurrentCell.OwningColumn == _dataGridViewColumnExpression || _dataGridViewOrColumns.Contains(CurrentCell.OwningColumn))
			{
				e.Control.ContextMenu = new System.Windows.Forms.ContextMenu();
				e.Control.MouseUp -= EditingControl_MouseUp;
				e.Control.MouseUp += EditingControl_MouseUp;
			}
			base.OnEditingControlShowing (e);
		}

	    /// <summary>
	    /// Owner-draws combo items. Plain string items are drawn as text, and CustomComboBoxItem
	    /// entries get an icon layout that depends on whether the list is dropped down.
	    /// </summary>
	    private void cbEditingControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;
			e.DrawBackground();
			if (e.Index != -1)
			{
				if (cb.Items[e.Index] is CustomComboBoxItem)
				{
					CustomComboBoxItem item = (CustomComboBoxItem)cb.Items[e.Index];
					// While closed, the combo draws only the selected item's text with no icon, so
					// the cell looks like plain text.
					if (!cb.DroppedDown)
					{
						TextRenderer.DrawText(e.Graphics, item.ToString(), cb.Font, e.Bounds, e.ForeColor, TextFormatFlags.Default);
						return;
					}

				    Icon iconField = Resources.field_bullet;
				    Icon iconTable = Resources.table;

					// calculate to contain space for icon
					Rectangle boundsIcon = e.Bounds;
					boundsIcon.Width = e.Bounds.Height;
					Rectangle boundsText = e.Bounds;
					boundsText.X += e.Bounds.Height;
					boundsText.Width -= e.Bounds.Height;

					// The all-fields entry with no table is drawn as text in the indented area,
					// without an icon.
					if (item.Table == Constants.strAllTableFieldsSelection)
					{
						TextRenderer.DrawText(e.Graphics, item.Table, cb.Font, boundsText, e.ForeColor, TextFormatFlags.Default);
					}
					else if (item.Field == Constants.strAllTableFieldsSelection || string.IsNullOrEmpty(item.Field))
					{
                        e.Graphics.DrawIcon(iconTable, boundsIcon.X, boundsIcon.Y);
						TextRenderer.DrawText(e.Graphics, item.ToString(), cb.Font, boundsText, e.ForeColor, TextFormatFlags.Default);
					}
					else
					{
						// increase position for one icon
						boundsIcon.X += e.Bounds.Height;
                        e.Graphics.DrawIcon(iconField, boundsIcon.X, boundsIcon.Y);

						// increase position and width for one icon with two pixels around
						boundsText.X += (e.Bounds.Height - 2);
						boundsText.Width -= (e.Bounds.Height - 2);
						TextRenderer.DrawText(e.Graphics, item.Field, cb.Font, boundsText, e.ForeColor, TextFormatFlags.Default);
					}
				}
				else
				{
					TextRenderer.DrawText(e.Graphics, (string)cb.Items[e.Index], cb.Font, e.Bounds, e.ForeColor, TextFormatFlags.Default);
				}
			}
		}

		/// <summary>
		/// Commits and refreshes the edit first, so the item's expression or condition and its AST
		/// reflect the current text before the builder or subquery menu reads them.
		/// </summary>
		private void c_ButtonClicked(object sender, EventArgs e)
		{
			bool res = this.CommitEdit(DataGridViewDataErrorContexts.Commit);
			// restore view of combobox after resetting of dropdownstyle
			bool res2 = this.RefreshEdit();
			// Only the expression column and the condition columns have an AST. For a condition
			// column, its position in _dataGridViewOrColumns selects which condition's AST is
			// used.
			if (CurrentCell.OwningColumn == _dataGridViewColumnExpression || _dataGridViewOrColumns.Contains(CurrentCell.OwningColumn))
			{
				QueryColumnListItem col = GetItem(CurrentCell.RowIndex);
				if (col == null)
					return;
				AstNode node = null;
				if (CurrentCell.OwningColumn == _dataGridViewColumnExpression)
					node = col.expressionAst;
				else if (_dataGridViewOrColumns.Contains(CurrentCell.OwningColumn))
					node = col.GetASTCondition(_dataGridViewOrColumns.IndexOf(CurrentCell.OwningColumn));
				
				ArrayList proxies = new ArrayList();
				if (node != null)
					col.CollectSubqueryProxiesByRootNode(proxies, node);
			
				// With no subquery proxies in the AST, the builder opens at once. Otherwise a menu
				// offers the builder followed by one entry per subquery, from
				// FillQueriesMenuItems.
				if(proxies.Count == 0)
					ShowCustomExpressionDialog(this, EventArgs.Empty);
				else
				{
					ICustomContextMenu menu = ControlFactory.GetCustomContextMenu();
					menu.AddItem(Helpers.Localizer.GetString("MenuExpressionBuilder", Constants.strExpressionBuilder), ShowCustomExpressionDialog, false, true, null, null);
					menu.AddSeparator();
					col.FillQueriesMenuItems(menu, proxies);

					// The menu is anchored at the bottom-right corner of the editing control,
					// converted from screen to grid client coordinates because ShowContextMenu is
					// given this grid as the parent.
					Rectangle rect = ((Control)sender).RectangleToScreen(((Control)sender).Bounds);
					rect = this.RectangleToClient(rect);	//fix for clipping rectangle
					col.QueryBuilder.ShowContextMenu(menu, this, QueryColumnList, new Point(rect.Right, rect.Bottom));
				}
			}
			// Reapplies the drop-down style chosen in OnEditingControlShowing, so a combo with a
			// button looks the same after the menu closes as before.
			if (CurrentCell.OwningColumn is ComboBoxWithButtonColumn)
			{
				// return to normal display after context menu
				if (CurrentCell.OwningColumn == _dataGridViewColumnExpression && _disableDirectEditingInExpression)
					((ComboBoxWithButtonEditingControl)this.EditingControl).DropDownStyle = ComboBoxStyle.DropDownList;
				else
					((ComboBoxWithButtonEditingControl)this.EditingControl).DropDownStyle = ComboBoxStyle.DropDown;
			}
		}

	    /// <summary>
	    /// Builds the right-click menu for expression and condition editors. It always contains
	    /// "Insert subquery", and it contains the expression builder only when that column kind has
	    /// a custom builder.
	    /// </summary>
	    private void EditingControl_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ICustomContextMenu menu = ControlFactory.GetCustomContextMenu();
				// Since && binds tighter than ||, this reads as (custom builder and the expression
				// column) or (a condition column and the condition builder).
				if (_hasCustomExpressionBuilder && CurrentCell.OwningColumn == _dataGridViewColumnExpression || _dataGridViewOrColumns.Contains(CurrentCell.OwningColumn) && _hasCustomExpressionBuilderForCondition)
					menu.AddItem(Helpers.Localizer.GetString("MenuExpressionBuilder", Constants.strExpressionBuilder), ShowCustomExpressionDialog, false, true, null, null);
				menu.AddItem(Helpers.Localizer.GetString("MenuInsertSubquery", Constants.strInsertSubQuery), InsertSubQuery, false, true, null, null);

				// The Edit submenu is offered only for text box editors. Each entry's enabled flag
				// follows the box's state, such as Undo only when CanUndo and Cut only with a
				// selection.
				if (EditingControl is DataGridViewTextBoxEditingControl)
				{
					ICustomContextMenuBase editMenu = menu.AddSubMenu(Helpers.Localizer.GetString("EditSubMenu", Constants.strEditSubMenu));
					editMenu.AddItem(Helpers.Localizer.GetString("menuUndo", Constants.strUndo), EditMenuHandlerUndo, false, ((TextBox)EditingControl).CanUndo, null, null);
					editMenu.AddSeparator();
					editMenu.AddItem(Helpers.Localizer.GetString("MenuCut", Constants.strCut), EditMenuHandlerCut, false, ((TextBox)EditingControl).SelectionLength > 0, null, null);
					editMenu.AddItem(Helpers.Localizer.GetString("MenuCopy", Constants.strCopy), EditMenuHandlerCopy, false, ((TextBox)EditingControl).SelectionLength > 0, null, null);
					editMenu.AddItem(Helpers.Localizer.GetString("MenuPaste", Constants.strPaste), EditMenuHandlerPaste, false, Clipboard.ContainsText(), null, null);
					editMenu.AddItem(Helpers.Localizer.GetString("MenuDelete", Constants.strDelete), EditMenuHandlerDelete, false, ((TextBox)EditingControl).SelectionLength > 0, null, null);
					editMenu.AddSeparator();
					editMenu.AddItem(Helpers.Localizer.GetString("MenuSelectAll", Constants.strSelectAll), EditMenuHandlerSelectAll, false, ((TextBox)EditingControl).SelectionLength != EditingControl.Text.Length, null, null);
				}
				QueryBuilder.ShowContextMenu(menu, (Control)sender, this.QueryColumnList[CurrentCell.RowIndex], e.Location);
			}
		}

	    /// <summary>
	    /// Does nothing without a syntax provider. For the expression column, IndexOf gives -1,
	    /// which tells the QueryBuilder event that the expression, not a condition, is being
	    /// edited.
	    /// </summary>
	    private void ShowCustomExpressionDialog(object sender, EventArgs e)
		{
			if (this.QueryColumnList.SQLContext.SyntaxProvider == null)
				return;
			QueryColumnListItem col = GetItem(CurrentCell.RowIndex);
			if(col != null)
			{
				int indexOrColumn = _dataGridViewOrColumns.IndexOf(CurrentCell.OwningColumn);
			    string exp = CurrentCell.OwningColumn == _dataGridViewColumnExpression ? col.ExpressionString : col.ConditionStrings[indexOrColumn];
				QueryBuilder.FireCustomExpressionBuilderEvent(col, CurrentCell.ColumnIndex, CurrentCell.RowIndex, indexOrColumn, exp);
				// RefreshEdit reloads the editor from the item, so text changed by the event
				// handler appears in the open cell.
				RefreshEdit();
			}
		}

		/// <summary>
		/// Replaces the editor's selection with an empty SELECT template, selects the inserted
		/// text, and then commits it to the item. Any failure, such as an unexpected editor type,
		/// is swallowed.
		/// </summary>
		private void InsertSubQuery(object sender, EventArgs e)
		{
			if(EditingControl == null)
				return;
			try
			{
			    String text = "";
			    int index = 0;
			    int length = 0;

			    if (EditingControl is DataGridViewComboBoxEditingControl)
			    {
			        text = EditingControl.Text;
			        index = ((DataGridViewComboBoxEditingControl)EditingControl).SelectionStart;
			        length = ((DataGridViewComboBoxEditingControl)EditingControl).SelectionLength;
			    }
			    else if (EditingControl is TextBoxWithButtonEditingControl)
			    {
			        text = EditingControl.Text;
			        index = ((TextBoxWithButtonEditingControl)EditingControl).SelectionStart;
			        length = ((TextBoxWithButtonEditingControl)EditingControl).SelectionLength;
			    }
			    else if (EditingControl is DataGridViewTextBoxEditingControl)
			    {
			        text = EditingControl.Text;
			        index = ((DataGridViewTextBoxEditingControl)EditingControl).SelectionStart;
			        length = ((DataGridViewTextBoxEditingControl)EditingControl).SelectionLength;
			    }

			    String strAdded;
			    // When the selection sits directly between "(" and ")", the parentheses are
			    // already in the text, so the template is inserted without them. For "x IN ()"
			    // with the caret at 6: text[5] is "(" and text[6] is ")", so "SELECT  FROM " is
			    // inserted inside them.
			    if (text.Length > 0 && index > 0 && index <= text.Length && text[index - 1] == '(' && index + length < text.Length && text[index + length] == ')') // do not include parantheses in subquery
				    strAdded = String.Concat("SELECT  FROM ");
                else if (_dataGridViewOrColumns.Contains(CurrentCell.OwningColumn))	// edit condition -> change to SELECT ...
				    strAdded = "(SELECT  FROM )";
			    else	// edit criteria -> add as subquery
				    strAdded = "SELECT  FROM ";

			    // The same three editor types as above are handled separately because SelectedText
			    // and the selection properties are set through each concrete type.
			    if (EditingControl is DataGridViewComboBoxEditingControl)
			    {
			        ((DataGridViewComboBoxEditingControl)EditingControl).SelectedText = strAdded;
			        ((DataGridViewComboBoxEditingControl)EditingControl).SelectionStart = index;
			        ((DataGridViewComboBoxEditingControl)EditingControl).SelectionLength = strAdded.Length;
			    }
			    else if (EditingControl is TextBoxWithButtonEditingControl)
			    {
			        ((TextBoxWithButtonEditingControl)EditingControl).SelectedText = strAdded;
			        ((TextBoxWithButtonEditingControl)EditingControl).SelectionStart = index;
			        ((TextBoxWithButtonEditingControl)EditingControl).SelectionLength = strAdded.Length;
			    }
			    else if (EditingControl is DataGridViewTextBoxEditingControl)
			    {
			        ((DataGridViewTextBoxEditingControl)EditingControl).SelectedText = strAdded;
			        ((DataGridViewTextBoxEditingControl)EditingControl).SelectionStart = index;
			        ((DataGridViewTextBoxEditingControl)EditingControl).SelectionLength = strAdded.Length;
			    }

				CommitEdit(DataGridViewDataErrorContexts.Commit);
				RefreshEdit();
			}
			catch {}
		}

        /// <summary>
        /// Each edit-menu handler casts the editing control to TextBox. The menu offers these only
        /// for text box editors, and any exception from the cast or the operation is swallowed.
        /// </summary>
        private void EditMenuHandlerUndo(object sender, EventArgs e)
		{
			if (EditingControl != null) try
			{
                ((TextBox)EditingControl).Undo();
            }
			catch {}
		}

        private void EditMenuHandlerCut(object sender, EventArgs e)
		{
			if (EditingControl != null) try
			{
                ((TextBox)EditingControl).Cut();
			}
			catch {}
		}

        private void EditMenuHandlerCopy(object sender, EventArgs e)
		{
			if (EditingControl != null) try
			{
			    ((TextBox)EditingControl).Copy();
			}
			catch {}
		}

        private void EditMenuHandlerPaste(object sender, EventArgs e)
		{
			if (EditingControl != null) try
			{
			    ((TextBox)EditingControl).Paste();
			}
			catch {}
		}

        private void EditMenuHandlerDelete(object sender, EventArgs e)
		{
			if (EditingControl != null) try
			{
				((TextBox)EditingControl).SelectedText = "";
			}
			catch {}
		}

        private void EditMenuHandlerSelectAll(object sender, EventArgs e)
		{
			if (EditingControl != null) try
			{
			    ((TextBox)EditingControl).SelectAll();
			}
			catch {}
		}

		/// <summary>
		/// Up and Down are passed to the grid's own key handling, so they move between rows instead
		/// of changing the combo's item. This happens only while the list is closed; when it is
		/// dropped down, the combo handles the keys itself.
		/// </summary>
		private void cbEditingControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				// do not process key in cell if combo is dropped down
				if (((ComboBox)sender).DroppedDown)
					return;
				OnKeyDown (e);
				e.Handled = true;
				return;
			}
			// Alt+Insert inserts an empty item at the current row. It runs only when the row is
			// below Count - 1, so the last item of the list never triggers it.
			if (e.Alt && !e.Shift && !e.Control && e.KeyCode == Keys.Insert)
			{
				if (CurrentCell == null)
					return;
				if (CurrentCell.RowIndex >= QueryColumnList.Count)
					return;
				if (CurrentCell.RowIndex >= QueryColumnList.Count - 1)
					return;
				QueryColumnList[CurrentCell.RowIndex].MenuHandlerInsertEmpty(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Marks the cell dirty on each keystroke, so the typed text is pushed to the item when
		/// editing ends even though it may match no list entry.
		/// </summary>
		private void cbEditingControl_TextChanged(object sender, EventArgs e)
		{
			NotifyCurrentCellDirty(true);
		}

		/// <summary>
		/// Picking a table header row clears the selection, so a table row cannot become the
		/// expression. A table row whose Field is the all-fields marker stays selected and can be
		/// chosen; plain string items are not affected.
		/// </summary>
		private void cbEditingControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataGridViewComboBoxEditingControl cbe = (DataGridViewComboBoxEditingControl)sender;
			if (cbe.SelectedIndex != -1)
			{
				if (!(cbe.Items[cbe.SelectedIndex] is CustomComboBoxItem))
					return;

				CustomComboBoxItem item = (CustomComboBoxItem)cbe.Items[cbe.SelectedIndex];
				if (item.Table == Constants.strAllTableFieldsSelection)
					return;
				if (string.IsNullOrEmpty(item.Field))
					cbe.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// A combo cell accepts only values present in its column's Items. Typed text is added to
		/// the column's items here, before validation, so free expressions and aggregates are not
		/// rejected.
		/// </summary>
		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			DataGridViewComboBoxColumn combo = this.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
			if (combo != null)
			{
				DataGridViewComboBoxColumn cmbBox = (DataGridViewComboBoxColumn)this.Columns[e.ColumnIndex];
				string text = e.FormattedValue as string;
				if (text != null)
				{
					if (!cmbBox.Items.Contains(text))
						cmbBox.Items.Add(text);
				}
			}
			base.OnCellValidating (e);
		}

		/// <summary>
		/// Clears any error text left on the row once the cell has passed validation.
		/// </summary>
		protected override void OnCellValidated(DataGridViewCellEventArgs e)
		{
			//[FPEIERY-1243] Remove Validate error
			Rows[e.RowIndex].ErrorText = null;
			base.OnCellValidated (e);
		}

		/// <summary>
		/// Maps a grid cell to the item property it shows, or returns null for rows with no item.
		/// Check columns get CheckState values and the other columns get strings.
		/// </summary>
		private object GetCellValue(int columnIndex, int rowIndex)
		{
			object val = null;
			QueryColumnListItem item = GetItem(rowIndex);
			if (item != null)
			{
				if (columnIndex == _dataGridViewCheckBoxColumnOutput.Index)
				{
					// Output is Indeterminate when the item has no expression AST or cannot be
					// selected; otherwise it is Checked or Unchecked from Select.
					if (item.expressionAst != null && item.IsCanSelect())
						if (item.Select)
							val = CheckState.Checked;
						else
							val = CheckState.Unchecked;
					else
						val = CheckState.Indeterminate;
				}
				else if (columnIndex == _dataGridViewColumnExpression.Index)
				{
					val = item.ExpressionString;
				}
				else if (columnIndex == _dataGridViewComboBoxColumnAggregate.Index)
				{
					val = item.AggregateString;
				}
				else if (columnIndex == _dataGridViewTextBoxColumnAlias.Index)
				{
					val = item.AliasString;
				}
				else if (columnIndex == _dataGridViewComboBoxColumnSortType.Index)
				{
					val = item.SortTypeString;
				}
				else if (columnIndex == _dataGridViewComboBoxColumnSortOrder.Index)
				{
					val = item.SortOrderString;
				}
				else if (columnIndex == _dataGridViewCheckBoxColumnGrouping.Index)
				{
					val = (item.Grouping ? CheckState.Checked : CheckState.Unchecked);
				}
				else if (columnIndex == _dataGridViewComboBoxColumnGroupingType.Index)
				{
					val = item.GroupingTypeString;
				}
				else if (columnIndex == _dataGridViewComboBoxColumnConditionType.Index)
				{
					// The ConditionType enum's integer value indexes Helpers.ConditionTypes; index
					// 1 is Where and index 2 is Having, as used in FillCombobox.
					val = Helpers.ConditionTypes[(int)item.ConditionType];
				}
				else
				{
					// Any column that is not a fixed column is looked up in the condition list.
					// Its position selects the string in ConditionStrings, and a column not in the
					// list leaves the value null.
					int conditionIndex = _dataGridViewOrColumns.IndexOf(Columns[columnIndex]);
					if (conditionIndex != -1)
						val = item.ConditionStrings[conditionIndex];
				}
			}
			return val;
		}

		/// <summary>
		/// Adds the string to the column's combo items if missing, so a value supplied by the item
		/// can be shown by a combo cell. Non-combo columns are ignored.
		/// </summary>
		private void AddValueToCombobox(int columnIndex, string val)
		{
			DataGridViewComboBoxColumn combo = Columns[columnIndex] as DataGridViewComboBoxColumn;
			if (combo != null)
			{
				DataGridViewComboBoxColumn cmbBox = (DataGridViewComboBoxColumn)Columns[columnIndex];
				if (!cmbBox.Items.Contains(val))
					cmbBox.Items.Add(val);
			}
		}

		/// <summary>
		/// Called by the virtual-mode grid for every cell it paints or reads. It returns early
		/// during disposal so no item is read once the list is being torn down.
		/// </summary>
		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
		{
			if (_inDispose)
				return;
            if (QueryBuilder != null && QueryBuilder.IsDisposing)
                return;

		    QueryColumnListItem item = GetItem(e.RowIndex);
			if (item != null)
			{
				object val = GetCellValue(e.ColumnIndex, e.RowIndex);
				// Only combo columns get their value registered in the column's items. Without
				// this, a value not yet in the list would raise a data error while formatting.
				if (e.ColumnIndex == _dataGridViewColumnExpression.Index
					|| e.ColumnIndex == _dataGridViewComboBoxColumnAggregate.Index
					|| e.ColumnIndex == _dataGridViewComboBoxColumnSortType.Index
					|| e.ColumnIndex == _dataGridViewComboBoxColumnSortOrder.Index
					|| e.ColumnIndex == _dataGridViewComboBoxColumnGroupingType.Index
					|| e.ColumnIndex == _dataGridViewComboBoxColumnConditionType.Index)
				{
					AddValueToCombobox(e.ColumnIndex, val.ToString());
				}
				e.Value = val;
			}

            base.OnCellValueNeeded(e);
		}

		/// <summary>
		/// Applies a committed edit to the item. The QueryBuilder can change or cancel the value
		/// first; a cancel restores the old value into the event args and stops.
		/// </summary>
		protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
		{
			object oldValue = GetCellValue(e.ColumnIndex, e.RowIndex);
			object value = e.Value;

			if (e.RowIndex < QueryColumnList.Count)
			{
				QueryColumnListItem item = GetItem(e.RowIndex);
				bool cancelled = false;
				item.QueryBuilder.FireGridCellValueChangingEvent(
					item, 
					e.ColumnIndex, 
					e.RowIndex, 
					oldValue, 
					ref value, 
					ref cancelled);
				if (cancelled)
				{
					e.Value = oldValue;
					return;
				}

	            // The UpdateRegion groups the property change on the list, so changes it triggers
	            // are handled as one update.
	            using (UpdateRegion ur = new UpdateRegion(QueryColumnList))
	            {
	                // The setters ending in UI are used for Output, Expression, Aggregate, Alias,
	                // Grouping and ConditionType. SortType, SortOrder, GroupingType and the
	                // condition strings are set through plain properties.
	                if (e.ColumnIndex == _dataGridViewCheckBoxColumnOutput.Index)
	                    item.SelectUI = ((CheckState)value == CheckState.Checked);
	                else if (e.ColumnIndex == _dataGridViewColumnExpression.Index)
	                    item.ExpressionStringUI = value as string;
	                else if (e.ColumnIndex == _dataGridViewComboBoxColumnAggregate.Index)
	                    item.AggregateStringUI = value as string;
	                else if (e.ColumnIndex == _dataGridViewTextBoxColumnAlias.Index)
	                    item.AliasStringUI = value as string;
	                else if (e.ColumnIndex == _dataGridViewComboBoxColumnSortType.Index)
	                    item.SortTypeString = value as string;
	                else if (e.ColumnIndex == _dataGridViewComboBoxColumnSortOrder.Index)
	                    item.SortOrderString = value as string;
	                else if (e.ColumnIndex == _dataGridViewCheckBoxColumnGrouping.Index)
	                    item.GroupingUI = (CheckState)value == CheckState.Checked;
	                else if (e.ColumnIndex == _dataGridViewComboBoxColumnGroupingType.Index)
	                    item.GroupingTypeString = value as string;
	                else if (e.ColumnIndex == _dataGridViewComboBoxColumnConditionType.Index)
	                {
	                    // Only the exact Where string maps to Where; any other value, including
	                    // null, maps to Having.
	                    if (value as string == Helpers.ConditionTypes[1])	// where
	                        item.ConditionTypeUI = ConditionType.Where;
	                    else	// having
	                        item.ConditionTypeUI = ConditionType.Having;
	                }
	                else
	                {
	                    int indexOrColumn = _dataGridViewOrColumns.IndexOf(Columns[e.ColumnIndex]);
	                    if (indexOrColumn != -1)
	                        item.ConditionStrings[indexOrColumn] = value as string;
	                }
	            }
				QueryColumnList.QueryBuilder.FireGridCellValueChangedEvent(
					item, 
					e.ColumnIndex, 
					e.RowIndex, 
					oldValue, 
					value);
				// If the change removed the item, the row index now lies past the list's end, so
				// neither the base push nor the row repaint happens.
				if (e.RowIndex >= QueryColumnList.Count)		// Soft delete item
					return;
			}

			base.OnCellValuePushed(e);
			// The whole row is repainted because one change can alter other cells, such as the
			// Output state or which cells CanEdit allows.
			InvalidateRow(e.RowIndex);
		}

		/// <summary>
		/// CanEdit is checked against the current cell rather than the event's indices; editing is
		/// refused for any cell CanEdit rejects.
		/// </summary>
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			e.Cancel = !CanEdit(CurrentCell.OwningColumn, CurrentCell.RowIndex);
			base.OnCellBeginEdit (e);
		}

		/// <summary>
		/// Returns the item at a row, or null when the row is negative or past the end of the list.
		/// </summary>
		private QueryColumnListItem GetItem(int rowIndex)
		{
			if (rowIndex >= 0 && rowIndex < this.QueryColumnList.Count)
			{
				return this.QueryColumnList[rowIndex];
			}
			return null;
		}

		/// <summary>
		/// Decides which cells may open an editor. Output and Grouping always return false because
		/// OnCellClick toggles them by setting the cell value, which the virtual-mode grid pushes
		/// through OnCellValuePushed.
		/// </summary>
		private bool CanEdit(DataGridViewColumn col, int rowIndex)
		{
			QueryColumnListItem item = GetItem(rowIndex);
			if (item == null)
				return false;
			if(col == _dataGridViewCheckBoxColumnOutput)
				return false;
			if(col == _dataGridViewColumnExpression)
				return true;
			// Aggregate is editable when the item has an expression AST and either already has an
			// aggregate or its expression is not aggregated.
			if(col == _dataGridViewComboBoxColumnAggregate)
				return (item.expressionAst != null && (item.Aggregate != null || !item.IsAggregatedExpression()));
			if(col == _dataGridViewTextBoxColumnAlias)
				return item.IsSupportsAlias();
			if(col == _dataGridViewComboBoxColumnSortType)
				return item.IsCanSort();
			if(col == _dataGridViewComboBoxColumnSortOrder)
				return item.IsCanSort();
			if(col == _dataGridViewCheckBoxColumnGrouping)
				return false;
			if(col == _dataGridViewComboBoxColumnGroupingType)
				return (item.expressionAst != null);
			// Condition type and every condition column need an expression AST and an item that
			// supports conditions.
			if(col == _dataGridViewComboBoxColumnConditionType)
				return (item.expressionAst == null ? false : item.IsSupportConditions());
			if(_dataGridViewOrColumns.Contains(col))
				return (item.expressionAst == null ? false : item.IsSupportConditions());
			return false;
		}

        /// <summary>
        /// Adds a row through the grid's Rows collection and returns its index.
        /// </summary>
        public int AddRow()
        {
            return Rows.Add();
        }

        /// <summary>
        /// Creates an "Or" column of the same kind as the first condition column. It appends the
        /// column to both the condition list and the grid and returns its grid index, which is
        /// always the last column.
        /// </summary>
        public int AddConditionColumn()
        {
			DataGridViewColumn column = _hasCustomExpressionBuilderForCondition ? 
				new TextBoxWithButtonColumn() : 
				(DataGridViewColumn)new DataGridViewTextBoxColumn();

			column.HeaderText = Helpers.Localizer.GetString("ColumnOr", Constants.strCriteriaOr);
			column.Width = _options.ConditionColumnWidth;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.ValueType = typeof(String);
			column.Visible = (_options.ConditionColumnWidth > 0);
			_dataGridViewOrColumns.Add(column);
			return Columns.Add(column);
		}

        public void Clear()
        {
            Rows.Clear();

        }

        /// <summary>
        /// Rebuilds the item list for the current cell's combo. The list is cleared first, and a
        /// row with no item is left with an empty list.
        /// </summary>
        public void FillCombobox(DataGridViewComboBoxEditingControl cb)
        {
            int rowIndex = CurrentCell.RowIndex;
            cb.Items.Clear();

            if (rowIndex >= QueryColumnList.Count)
                return;
            QueryColumnListItem col = GetItem(rowIndex);

            if (CurrentCell.OwningColumn == _dataGridViewColumnExpression)
            {
                // check syntax first
                if (QueryBuilder.SyntaxProvider != null && QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !QueryBuilder.DataSourceOptions.HideAsteriskItem)
                    cb.Items.Add(new CustomComboBoxItem(Constants.strAllTableFieldsSelection));
                ArrayList items = new ArrayList();
                // Each data source in the FROM clause with a non-empty name in the query
                // contributes a table row, followed by one row per metadata field.
                col.QueryColumnList.UnionSubQuery.FromClause.GetDatasources(items);
                for (int i = 0; i < items.Count; i++)
                {
                    DataSource obj = (DataSource)items[i];
                    string objName = obj.NameInQuery;
                    if (!string.IsNullOrEmpty(objName))
                    {
                        // The else binds to the inner if. The table row carries the all-fields
                        // marker when all-field selection is allowed and an empty field otherwise,
                        // so it is drawn with a table icon and cannot itself be selected. No table
                        // row is added when there is no syntax provider.
                        if (QueryBuilder.SyntaxProvider != null)
                            if (QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !QueryBuilder.DataSourceOptions.HideAsteriskItem)
                                cb.Items.Add(new CustomComboBoxItem(objName, Constants.strAllTableFieldsSelection));
                            else
                                cb.Items.Add(new CustomComboBoxItem(objName, ""));
                        foreach (MetadataField field in obj.FromSource.Metadata.Fields)
                        {
                            string displayStr = null;
                            // Alternate names are used only when enabled and not empty. The name
                            // stays unquoted if quoting is off, or if it is a valid identifier and
                            // quoting is not forced for all; otherwise the provider's quote
                            // characters wrap it.
                            if (QueryBuilder.BehaviorOptions.UseAltNames && !string.IsNullOrEmpty(field.AltName))
                                if (QueryColumnList.SQLContext.SQLBuilderExpression.QuoteIdentifiers == IdentQuotation.None || QueryColumnList.SQLContext.IsValidIdent(field.AltName) && QueryColumnList.SQLContext.SQLBuilderExpression.QuoteIdentifiers != IdentQuotation.All)
                                    displayStr = field.AltName;
                                else
                                    displayStr = QueryColumnList.SQLContext.SyntaxProvider.QuoteBegin + field.AltName + QueryColumnList.SQLContext.SyntaxProvider.QuoteEnd;
                            // Without a usable alternate name, the field's qualified SQL name is
                            // shown.
                            if (string.IsNullOrEmpty(displayStr))
                                displayStr = field.GetQualifiedNameSQL(null, QueryColumnList.SQLContext.SQLBuilderExpression);
							
                            cb.Items.Add(new CustomComboBoxItem(objName, displayStr));
                        }

                    }
                }
            }
            else if (CurrentCell.OwningColumn == _dataGridViewComboBoxColumnAggregate)
            {
                List<string> strList = new List<string>();
                col.GetAggregateStringList(strList);
                foreach (string s in strList)
                    cb.Items.Add(s);
            }
            else if (CurrentCell.OwningColumn == _dataGridViewComboBoxColumnSortType)
            {
                // The base sort names are followed by four NULLS FIRST and NULLS LAST variants,
                // but only when the syntax supports null ordering and the option is on.
                cb.Items.AddRange(Helpers.SortTypeNames);
                if (QueryColumnList.SQLContext.SyntaxProvider != null && QueryColumnList.SQLContext.SyntaxProvider.IsSupportNullOrdering() && _options.NullOrderingInOrderBy)
                {
                    cb.Items.Add(Helpers.Localizer.GetString("MenuSortTypeASC", Constants.strSortTypeAscending) + " NULLS FIRST");
                    cb.Items.Add(Helpers.Localizer.GetString("MenuSortTypeASC", Constants.strSortTypeAscending) + " NULLS LAST");
                    cb.Items.Add(Helpers.Localizer.GetString("MenuSortTypeDESC", Constants.strSortTypeDescending) + " NULLS FIRST");
                    cb.Items.Add(Helpers.Localizer.GetString("MenuSortTypeDESC", Constants.strSortTypeDescending) + " NULLS LAST");
                }
            }
            else if (CurrentCell.OwningColumn == _dataGridViewComboBoxColumnSortOrder)
            {
                // Offers positions from 1 up to OrderByItemsCount - 1, and one more number when
                // the item is not yet sorted. With OrderByItemsCount 3 this gives "1" and "2",
                // plus "4" for an unsorted item.
                for (int i = 1; i < QueryColumnList.OrderByItemsCount; i++)
                    cb.Items.Add(i.ToString());
                if (col.SortType == ItemSortType.None)
                    cb.Items.Add((QueryColumnList.OrderByItemsCount + 1).ToString());
            }
            else if (CurrentCell.OwningColumn == _dataGridViewComboBoxColumnGroupingType)
            {
                List<string> strList = new List<string>();
                col.GetGroupingTypeStringList(strList);
                foreach (string s in strList)
                    cb.Items.Add(s);
            }
            else if (CurrentCell.OwningColumn == _dataGridViewComboBoxColumnConditionType)
            {
                // Only Where and Having are offered, the strings that OnCellValuePushed maps back
                // to the enum.
                cb.Items.Add(Helpers.ConditionTypes[1]);	// where
                cb.Items.Add(Helpers.ConditionTypes[2]);	// having
            }
        }

		/// <summary>
		/// Sets the number of virtual rows; values are fetched on demand through OnCellValueNeeded.
		/// </summary>
		public void SetRowCount(int count)
		{
            RowCount = count;
		}
	    /// <summary>
	    /// Keeps the QueryBuilder's tree selection on the current row's item, or clears it when the
	    /// current cell is not on an item.
	    /// </summary>
	    protected override void OnCurrentCellChanged(EventArgs e)
	    {
	        if (QueryColumnList.IsDisposing)
	            return;

	        if (CurrentCell != null && CurrentCell.RowIndex < QueryColumnList.Count)
	            QueryBuilder.UpdateTreePosition(QueryColumnList[CurrentCell.RowIndex]);
	        else if (QueryBuilder != null && !QueryBuilder.IsDisposing)
	            QueryBuilder.UpdateTreePosition(null);
	        base.OnCurrentCellChanged(e);
	    }

	    /// <summary>
	    /// Alt+Up, Alt+Down, Alt+Delete and Alt+Insert run the current item's move, remove and
	    /// insert handlers. Arrow, Home and End keys inside combo editors move the caret instead of
	    /// the cell.
	    /// </summary>
	    protected override bool ProcessDataGridViewKey(KeyEventArgs e)
	    {
	        if (e.Alt && !e.Shift && !e.Control)
	        {
	            if (CurrentCell != null && CurrentCell.RowIndex < QueryColumnList.Count)
	            {
	                if (e.KeyCode == Keys.Up)
	                {
	                    if (CurrentCell.RowIndex > 0)
	                    {
	                        QueryColumnList[CurrentCell.RowIndex].MenuHandlerMoveUp(this, EventArgs.Empty);
	                        return true;
	                    }
	                }
	                else if (e.KeyCode == Keys.Down)
	                {
	                    // Moving down requires the row to be below Count - 2, so an item cannot
	                    // move onto the last position. With 5 items, rows 0 to 2 can move down.
	                    if (CurrentCell.RowIndex < QueryColumnList.Count - 2)
	                    {
	                        QueryColumnList[CurrentCell.RowIndex].MenuHandlerMoveDown(this, EventArgs.Empty);
	                        return true;
	                    }
	                }
	                else if (e.KeyCode == Keys.Delete)
	                {
	                    // Remove and insert both require a row below Count - 1, so the last item
	                    // of the list cannot be removed or inserted at from the keyboard.
	                    if (CurrentCell.RowIndex < QueryColumnList.Count - 1)
	                    {
	                        QueryColumnList[CurrentCell.RowIndex].MenuHandlerRemove(this, EventArgs.Empty);
	                        return true;
	                    }
	                }
	                else if (e.KeyCode == Keys.Insert)
	                {
	                    if (CurrentCell.RowIndex < QueryColumnList.Count - 1)
	                    {
	                        QueryColumnList[CurrentCell.RowIndex].MenuHandlerInsertEmpty(this, EventArgs.Empty);
	                        return true;
	                    }
	                }
	            }
	        }
	        else if (!e.Alt && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
	        {
	            if (CurrentCell.OwningColumn is DataGridViewComboBoxColumn && EditingControl is DataGridViewComboBoxEditingControl)
	            {
	                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl) EditingControl;
	                // A DropDownList expression combo has no caret, so the keys go straight to
	                // normal grid navigation.
	                if (CurrentCell.OwningColumn == _dataGridViewColumnExpression && _disableDirectEditingInExpression)
	                {
	                    return base.ProcessDataGridViewKey(e);
	                }
	                // The grid leaves the cell only when the caret is at the text edge in the
	                // key's direction with nothing selected: Left or Home at position 0, and Right
	                // or End at the text's end.
	                if (cb.SelectionLength == 0)
	                {
	                    if (cb.SelectionStart == 0)
	                    {
	                        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Home)
	                            return base.ProcessDataGridViewKey(e);

	                    }
	                    if (cb.SelectionStart == cb.Text.Length)
	                    {
	                        if (e.KeyCode == Keys.Right || e.KeyCode == Keys.End)
	                            return base.ProcessDataGridViewKey(e);
	                    }
	                }

	                // Returning false with Handled set keeps the grid from moving to another cell,
	                // and the combo moves its caret.
	                e.Handled = true;
	                return false;
	            }
	        }
	        // go to normal handling
	        return base.ProcessDataGridViewKey(e);
	    }

	    /// <summary>
	    /// Toggles the two check box columns by hand, since CanEdit blocks their editors. Clicking
	    /// the Grouping header's check box switches grouping for the whole list.
	    /// </summary>
	    protected override void OnCellClick(DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == _dataGridViewCheckBoxColumnOutput.Index)
			{
				if (e.RowIndex >= 0)
				{
					// find respective values and change -> normal mods
					if (!GetItem(e.RowIndex).IsCanSelect())
						return;
					// Setting Value in virtual mode goes through OnCellValuePushed, so the item is
					// updated and the changing and changed events fire. An Indeterminate Output is
					// left as it is.
					CheckState state = (CheckState)this[e.ColumnIndex, e.RowIndex].Value;
					switch (state)
					{
						case CheckState.Unchecked:
							this[e.ColumnIndex, e.RowIndex].Value = CheckState.Checked;
							break;
						case CheckState.Checked:
							this[e.ColumnIndex, e.RowIndex].Value = CheckState.Unchecked;
							break;
						case CheckState.Indeterminate:
							break;
					}
					Invalidate();
				}
			}
			else 
			if (e.ColumnIndex == _dataGridViewCheckBoxColumnGrouping.Index)
			{
				if (e.RowIndex >= 0)
				{
					if (!GetItem(e.RowIndex).IsCanGrouping())
						return;
					// find respective values and change -> normal mods
					if ((CheckState)this[e.ColumnIndex, e.RowIndex].Value == CheckState.Checked)
						this[e.ColumnIndex, e.RowIndex].Value = CheckState.Unchecked;
					else
						this[e.ColumnIndex, e.RowIndex].Value = CheckState.Checked;
					Invalidate();
				}
				else
				{
					// find global values and change, no row, grouping header clicked
					Rectangle rect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
					rect.Width = rect.Height;
					Point pt = PointToClient(MousePosition);
					if (rect.Contains(pt))
					{
						using (UpdateRegion ur = new UpdateRegion(QueryColumnList))
						{
							// If the query already groups, every item loses Grouping and each
							// non-aggregated item has its condition type reset to Where.
							// Otherwise, items that can group and are selected or sorted, and are
							// not aggregated, are marked as grouped.
							if (QueryColumnList.IsQueryWithGrouping())
							{
								// check if there is already "grouping" by direct column headers -> delete all former groups
								for (int counterCol = 0; counterCol < QueryColumnList.Count; counterCol++)
								{
									QueryColumnListItem item = QueryColumnList[counterCol];
									item.Grouping = false;
									if (!item.IsAggregatedExpression())
										item.ConditionType = ConditionType.Where;
								}
							}
							else
							{
								for (int counterCol = 0; counterCol < QueryColumnList.Count; counterCol++)
								{
									QueryColumnListItem item = QueryColumnList[counterCol];
									if (item.IsCanGrouping())
									{
										if (item.Select || item.SortType != ItemSortType.None)	// grouping possibility 
											if (!item.IsAggregatedExpression())
												item.Grouping = true;
									}
								}
							}
						}
					}
				}
			}
			base.OnCellClick (e);
		}

		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			// Only the current combo cell shows the drop-down button; OnCellLeave puts the cell
			// back to plain text when the user moves away.
			if (Columns[e.ColumnIndex] as DataGridViewComboBoxColumn != null)
			{
				((DataGridViewComboBoxCell)this[e.ColumnIndex, e.RowIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			}
			base.OnCellEnter (e);
		}

		protected override void OnCellLeave(DataGridViewCellEventArgs e)
		{
			if (Columns[e.ColumnIndex] as DataGridViewComboBoxColumn != null)
			{
				((DataGridViewComboBoxCell)this[e.ColumnIndex, e.RowIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			}
			base.OnCellLeave (e);
		}

		/// <summary>
		/// Resyncs the grid with the list after changes: the row count, which grouping columns
		/// show, and enough condition columns for every item.
		/// </summary>
		public void FillList()
		{
			if (_inDispose)
				return;
			if (QueryBuilder.IsDisposing)
				return;
		    int cnt = QueryColumnList.Count;
			SetRowCount(cnt);
			// Keeps one more condition column than the largest ConditionCount. With
			// InitialOrColumnsCount 2, maxConditions starts at 3, and an item with 3 conditions
			// raises it to 4, so one empty column stays free.
			int maxConditions = _options.InitialOrColumnsCount + 1;	// 1 is "criteria" column
			bool groupFound = false;
			for (int i = 0; i < QueryColumnList.Count; i++)
			{
				if (QueryColumnList[i].ConditionCount >= maxConditions)
					maxConditions = QueryColumnList[i].ConditionCount + 1;
				// find if any grouping exists
				if (QueryColumnList[i].Grouping)
					groupFound = (_options.ConditionTypeColumnWidth > 0);
			}

			// MS-style grouping replaces the Aggregate, Grouping and ConditionType columns with
			// the single GroupingType column; the other style shows the reverse.
			if (_options.UseMSStyleGrouping)
			{
				_dataGridViewComboBoxColumnAggregate.Visible = false;
				_dataGridViewCheckBoxColumnGrouping.Visible = false;
				_dataGridViewComboBoxColumnGroupingType.Visible = (_options.GroupingTypeColumnWidth > 0);
				_dataGridViewComboBoxColumnConditionType.Visible = false;
			}
			else
			{
				_dataGridViewComboBoxColumnAggregate.Visible = (_options.AggregateColumnWidth > 0);
				_dataGridViewCheckBoxColumnGrouping.Visible = (_options.GroupingColumnWidth > 0);
				_dataGridViewComboBoxColumnGroupingType.Visible = false;
				_dataGridViewComboBoxColumnConditionType.Visible = groupFound;
			}

			// Only adds columns, never removes them, so the grid keeps the widest column set it
			// has needed.
			for (int i = _dataGridViewOrColumns.Count; i < maxConditions; i++)
				AddConditionColumn();

			Invalidate();
		}

		/// <summary>
		/// Reloads localized header text. The first condition column gets the "Criteria" header and
		/// every later one "Or".
		/// </summary>
		void IQueryColumnListControl.UpdateHeaders()
		{
			_dataGridViewCheckBoxColumnOutput.HeaderText = Helpers.Localizer.GetString("ColumnOutput", Constants.strCriteriaOutput);
			_dataGridViewColumnExpression.HeaderText = Helpers.Localizer.GetString("ColumnExpression", Constants.strCriteriaExpression);
			_dataGridViewComboBoxColumnAggregate.HeaderText = Helpers.Localizer.GetString("ColumnAggregate", Constants.strCriteriaAggregate);
			_dataGridViewTextBoxColumnAlias.HeaderText = Helpers.Localizer.GetString("ColumnAlias", Constants.strCriteriaAlias);
			_dataGridViewComboBoxColumnSortType.HeaderText = Helpers.Localizer.GetString("ColumnSortType", Constants.strCriteriaSortType);
			_dataGridViewComboBoxColumnSortOrder.HeaderText = Helpers.Localizer.GetString("ColumnSortOrder", Constants.strCriteriaSortOrder);
			_dataGridViewCheckBoxColumnGrouping.HeaderText = Helpers.Localizer.GetString("ColumnGrouping", Constants.strCriteriaGrouping);
			_dataGridViewComboBoxColumnGroupingType.HeaderText = Helpers.Localizer.GetString("ColumnGroupingType", Constants.strCriteriaGroupBy);
			_dataGridViewComboBoxColumnConditionType.HeaderText = Helpers.Localizer.GetString("ColumnConditionType", Constants.strCriteriaCriteriaType);
			_dataGridViewOrColumns[0].HeaderText = Helpers.Localizer.GetString("ColumnCriteria", Constants.strCriteriaCriteria);
			string colOrHeader = Helpers.Localizer.GetString("ColumnOr", Constants.strCriteriaOr);

			for (int i = 1; i < _dataGridViewOrColumns.Count; i++)
			{
				_dataGridViewOrColumns[i].HeaderText = colOrHeader;
			}
		}

		public int GetCurrentColumn()
		{
			return CurrentCell != null ? CurrentCell.ColumnIndex : -1;
		}

		public int GetCurrentRow()
		{
			return CurrentCell != null ? CurrentCell.RowIndex : -1;
		}

        /// <summary>
        /// Stores a user-resized width back into the options, but only when columns are not
        /// auto-sized. Of the condition columns, only the first one's width is stored.
        /// </summary>
        void wDataGrid_AfterColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
		    bool inAutofit = _options.AutoSizeColumns;
            if (!inAutofit && e.Column == _dataGridViewCheckBoxColumnOutput)
				_options.InternalOutputColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewColumnExpression)
		        _options.InternalExpressionColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewComboBoxColumnAggregate)
		        _options.InternalAggregateColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewTextBoxColumnAlias)
		        _options.InternalAliasColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewComboBoxColumnSortType)
		        _options.InternalSortTypeColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewComboBoxColumnSortOrder)
		        _options.InternalSortOrderColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewCheckBoxColumnGrouping)
		        _options.InternalGroupingColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewComboBoxColumnGroupingType)
		        _options.InternalGroupingTypeColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewComboBoxColumnConditionType)
		        _options.InternalConditionTypeColumnWidth = e.Column.Width;
            else if (!inAutofit && e.Column == _dataGridViewOrColumns[0])
		        _options.InternalConditionColumnWidth = e.Column.Width;
		}

		/// <summary>
		/// Handles left clicks in three places. A click on another cell's builder button makes that
		/// cell current without base handling, a row-header click arms a row drag, and a
		/// column-header click keeps the current row.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.tRectLDragBox = Rectangle.Empty;
				DataGridView.HitTestInfo hittest = HitTest(e.X, e.Y);
				if (hittest.Type == DataGridViewHitTestType.Cell)
				{
					// The button area is the square at the cell's right edge, as wide as the cell
					// is tall. Making the cell current directly lets EditOnEnter open the editor
					// with its button under the mouse.
					if (this.Columns[hittest.ColumnIndex] is ComboBoxWithButtonColumn && !(CurrentCell != null && hittest.RowIndex == CurrentCell.RowIndex &&
						hittest.ColumnIndex == CurrentCell.ColumnIndex))
					{
						Rectangle rectCurrent = GetCellDisplayRectangle(hittest.ColumnIndex, hittest.RowIndex, false);
						rectCurrent.X = rectCurrent.Right - rectCurrent.Height;
						rectCurrent.Width = rectCurrent.Height;
						if (rectCurrent.Contains(e.Location))
						{
							this.SetCurrentCellAddressCore(hittest.ColumnIndex, hittest.RowIndex, false, true, true);
							return;
						}
					}
				}
				else if (hittest.Type == DataGridViewHitTestType.RowHeader)
				{
					// Keeps the current column when there is one, so a row-header click moves only
					// the row.
					CurrentCell = Rows[hittest.RowIndex].Cells[CurrentCell != null ? CurrentCell.ColumnIndex : GetFirstVisibleColumnIndex()];
					// Remember the point where the mouse down occurred. 
					// The DragSize indicates the size that the mouse can move 
					// before a drag event should be started.                
					Size dragSize = SystemInformation.DragSize;

					// Create a rectangle using the DragSize, with the mouse position being
					// at the center of the rectangle.
					this.tRectLDragBox = new Rectangle(new Point(
						e.X - (dragSize.Width / 2),
						e.Y - (dragSize.Height / 2)), dragSize);
					// Returns before base handling, so the grid does not select the whole row on a
					// row-header click.
					this.QueryBuilder.FireControlOwnerFocusedEvent(QueryColumnList[GetCurrentRow()]);
					return;
				}
				else if (hittest.Type == DataGridViewHitTestType.ColumnHeader)
				{
					// A column-header click keeps the current row, or uses row 0, and moves to the
					// clicked column before base handling.
					CurrentCell = Rows[CurrentCell != null ? CurrentCell.RowIndex : 0].Cells[hittest.ColumnIndex];
					base.OnMouseDown(e);
					return;
				}
			}
			base.OnMouseDown(e);
			if(this.RowCount > 0)
				this.QueryBuilder.FireControlOwnerFocusedEvent(QueryColumnList[GetCurrentRow()]);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// A non-empty drag box means a row-header press is pending. The move leaves the
				// box only past the system drag threshold, and a drag starts only if the mouse is
				// still over a row header.
				if (this.tRectLDragBox != Rectangle.Empty)
				{
					if (!this.tRectLDragBox.Contains(e.X, e.Y))
					{
						DataGridView.HitTestInfo hittest = HitTest(e.X, e.Y);

						if (hittest.Type == DataGridViewHitTestType.RowHeader)
							DoDragDrop(hittest.RowIndex, DragDropEffects.Move);
						else
							this.tRectLDragBox = Rectangle.Empty;
					}
				}
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Metadata fields and data-source fields are copied in. A boxed row index is a move, and a
		/// red two-pixel line shows where the row will land.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(MetadataDragObject)))
			{
				MetadataDragObject draggedObj = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
				foreach (MetadataItem item in draggedObj.MetadataDragged)
				{
					if (item is MetadataField)
						e.Effect = DragDropEffects.Copy;
				}
			}
			else if (e.Data.GetDataPresent(typeof(DataSourceFieldList)))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{

				if (e.Data.GetDataPresent(typeof(int)))
				{
					Point p = PointToClient(new Point(e.X, e.Y));
					int sourceRow = (int)e.Data.GetData(typeof(int));
					int targetRow = HitTest(p.X, p.Y).RowIndex;
					// show graph
					if ((sourceRow >= 0 && sourceRow < QueryColumnList.Count - 1) && (targetRow < QueryColumnList.Count && targetRow != -1) && targetRow != sourceRow)
					{
						e.Effect = DragDropEffects.Move;
						// draw arrow for inserting after elements
						Rectangle rect = new Rectangle();
						// Dragging up, the line goes above the target, except when the target is
						// not adjacent and the mouse is in its lower half, when it goes below.
						// Dragging down is the mirror image.
						if (targetRow >= 0 && targetRow < sourceRow)
						{
							rect = GetRowDisplayRectangle(targetRow, true);
							if (targetRow == (sourceRow - 1))
								rect.Y -= 1;
							else if (p.Y < (rect.Top + rect.Height / 2))
								rect.Y -= 1;
							else
								rect.Y += rect.Height - 1;
							rect.Height = 2;
						}
						else if (targetRow < QueryColumnList.Count - 1 && targetRow > sourceRow)
						{
							rect = GetRowDisplayRectangle(targetRow, true);
							if (targetRow == (sourceRow + 1))
								rect.Y += rect.Height - 1;
							else if (p.Y < (rect.Top + rect.Height / 2))
								rect.Y -= 1;
							else
								rect.Y += rect.Height - 1;
							rect.Height = 2;
						}

						// The old marker is invalidated only when the position changes, so the
						// line does not flicker while the mouse stays over the same place.
						if (rect != _rectDrag && !_rectDrag.IsEmpty)
						{
							this.Invalidate(_rectDrag);
							_rectDrag = Rectangle.Empty;
						}

						if (!rect.IsEmpty)
						{
							// Drawn straight onto the grid's surface, outside painting, so the
							// next invalidation of that rectangle erases it.
							using (Graphics g = CreateGraphics())
							{
								g.FillRectangle(Brushes.Red, rect);
							}
						}
						_rectDrag = rect;
					}
					else
					{
						e.Effect = DragDropEffects.None;
						if (!_rectDrag.IsEmpty)
						{
							this.Invalidate(_rectDrag);
							_rectDrag = Rectangle.Empty;
						}
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			base.OnDragOver(e);
		}

		/// <summary>
		/// Dropped metadata fields are added to the list with their object. Data-source fields are
		/// inserted at the hit row, and a row index moves that item.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(MetadataDragObject)))
			{
				MetadataDragObject draggedObj = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
				// perform dragdrop of items
				foreach (MetadataItem item in draggedObj.MetadataDragged)
				{
					if (item is MetadataField)
					{
						MetadataField field = (MetadataField)item;
						MetadataObject obj = field.Object;
						using (new UpdateRegion(this.QueryColumnList.UnionSubQuery))
						{
							// Reuses the first data source already in the query for the field's
							// object. Otherwise it adds the object, along with foreign-key links,
							// same-name links and linked objects as the behaviour options allow.
							List<DataSource> srcs = this.QueryColumnList.UnionSubQuery.FindDatasources(obj);
							DataSource objSrc;
							if (srcs.Count > 0)
							{
								objSrc = srcs[0];
							}
							else
							{
								objSrc = this.QueryColumnList.UnionSubQuery.AddObject(obj);
								if (this.QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
									this.QueryColumnList.UnionSubQuery.AddFKLinksForObject(objSrc);
								if (this.QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
									if (objSrc is DataSourceObject)
										this.QueryColumnList.UnionSubQuery.AddIdenticalFieldsLinksForObject((DataSourceObject)objSrc);
								if (this.QueryBuilder.BehaviorOptions.AddLinkedObjects)
									this.QueryColumnList.UnionSubQuery.AddLinkedObjectsFor(objSrc);
							}
					    this.QueryColumnList.UnionSubQuery.QueryColumnList.AddField(objSrc, ((MetadataField)item).Name).Select = true;
						}
					}
				}
			}
			else 
				if (e.Data.GetDataPresent(typeof(DataSourceFieldList)))
			{
				DataSourceFieldList fieldList = (DataSourceFieldList)e.Data.GetData(typeof(DataSourceFieldList));
				DataSource datasource = fieldList.DataSourceControl.DataSource;
				MetadataField field = ((TextAndObject<MetadataField>)fieldList.SelectedItem).obj;
				bool cancelled = false;
				// The adding event may cancel the drop before anything is inserted.
				datasource.QueryBuilder.FireDataSourceFieldAddingEvent(
					datasource,
					field,
					ref cancelled);
				if (cancelled)
					return;
				Point p = PointToClient(new Point(e.X, e.Y));
				HitTestInfo info = HitTest(p.X, p.Y);
				int itemindex;

				// Row 0 or an empty list inserts at 0, a hit row inserts there, and a drop below
				// the rows inserts at Count - 1, just above the last item.
				if (info.RowIndex == 0 || QueryColumnList.Count == 0)
					itemindex = 0;
				else if (info.RowIndex >= 0)
					itemindex = info.RowIndex;
				else
					itemindex = QueryColumnList.Count - 1;


				using (new UpdateRegion(QueryColumnList))
				{
					QueryColumnListItem queryColumnListItem = QueryColumnList.InsertField(itemindex, datasource, field != null ? field.Name : null);
					queryColumnListItem.Select = true;
					datasource.QueryBuilder.FireDataSourceFieldAddedEvent(datasource, field, queryColumnListItem);					
				}
			}
			else if (e.Data.GetDataPresent(typeof(int)))
			{
				Point p = PointToClient(new Point(e.X, e.Y));
				int sourceRow = (int)e.Data.GetData(typeof(int));
				int targetRow = HitTest(p.X, p.Y).RowIndex;
				// The drop accepts only targets below Count - 1, so a row cannot be dropped on the
				// last item, even though OnDragOver accepts that target.
				if ((sourceRow >= 0 && sourceRow < QueryColumnList.Count - 1) && (targetRow < QueryColumnList.Count - 1 && targetRow != -1) && targetRow != sourceRow)
				{
					e.Effect = DragDropEffects.Move;
					Rectangle rect;
					if (targetRow >= 0 && targetRow < sourceRow)
					{
						rect = GetRowDisplayRectangle(targetRow, true);
						// The target index is adjusted to match the marker drawn in OnDragOver.
						// Moving row 5 up onto row 2 with the mouse in its lower half moves it to
						// 3.
						if (targetRow < (sourceRow - 1) && p.Y >= (rect.Top + rect.Height / 2))
							targetRow++;
					}
					else if (targetRow < QueryColumnList.Count - 1 && targetRow > sourceRow)
					{
						rect = GetRowDisplayRectangle(targetRow, true);
						if (targetRow > (sourceRow + 1) && p.Y < (rect.Top + rect.Height / 2))
							targetRow--;
					}
					((IQueryColumnListControl)this).BeforeQueryColumnListChanges();
					QueryColumnList.Move(sourceRow, targetRow);
					// Keeps the moved item current by placing the cursor on its new row in the
					// same column.
					QueryColumnList.QueryColumnListControl.SetCurrentCell(QueryColumnList.QueryColumnListControl.CurrentColumn, targetRow);
					((IQueryColumnListControl)this).AfterQueryColumnListChanges();
				}
				if (!_rectDrag.IsEmpty)
				{
					this.Invalidate(_rectDrag);
					_rectDrag = Rectangle.Empty;
				}

			}
			base.OnDragDrop (e);
		}

		public void SetColumnWidth(int index, int width)
		{
			Columns[index].Width = width;
		}

		public void SetAutoSizeColumns(bool autoSize)
		{
			AutoSizeColumnsMode = autoSize ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.None;
		}
		/// <summary>
		/// Sets the current cell directly; invalid indices fail in the grid indexer.
		/// </summary>
		void IQueryColumnListControl.SetCurrentCell(int column, int row)
		{
			CurrentCell = this[column, row];
		}

        /// <summary>
        /// Cancels any edit and hides the editor before the list changes shape, so no pending text
        /// is pushed into an item at a shifted index.
        /// </summary>
        void IQueryColumnListControl.BeforeQueryColumnListChanges()
        {
            CancelEdit();
            if (EditingControl != null)
                EditingControl.Hide();
        }
        /// <summary>
        /// Reloads the current cell from its item and reopens the editor with all text selected.
        /// </summary>
        void IQueryColumnListControl.AfterQueryColumnListChanges()
        {
            RefreshEdit();
            BeginEdit(true);
        }

		System.Windows.Forms.Control IQueryColumnListControl.GetControl()
		{
			return this;
		}

		/// <summary>
		/// Reapplies colours, fonts and column settings after the options change. Widths are set
		/// only on visible columns, so a hidden column keeps its last width.
		/// </summary>
		private void _options_Updated(object sender, EventArgs e)
		{
			Font = _options.Font;
			BackColor = _options.BackColor;
			ForeColor = _options.TextColor;
			AlternatingRowsDefaultCellStyle.SelectionBackColor = _options.AlternateRowColor;
			AlternatingRowsDefaultCellStyle.SelectionForeColor = _options.AlternateRowColor;
			BackgroundColor = _options.EmptySpaceColor;
			RowHeadersWidth = _options.RowHeadersWidth;
			_dataGridViewCheckBoxColumnOutput.Visible = (_options.OutputColumnWidth > 0);
			if(_dataGridViewCheckBoxColumnOutput.Visible)
				_dataGridViewCheckBoxColumnOutput.Width = _options.OutputColumnWidth;
			_dataGridViewColumnExpression.Visible = (_options.ExpressionColumnWidth > 0);
			if(_dataGridViewColumnExpression.Visible)
				_dataGridViewColumnExpression.Width = _options.ExpressionColumnWidth;
			_dataGridViewTextBoxColumnAlias.Visible = (_options.AliasColumnWidth > 0);
			if(_dataGridViewTextBoxColumnAlias.Visible)
				_dataGridViewTextBoxColumnAlias.Width = _options.AliasColumnWidth;
			_dataGridViewComboBoxColumnSortType.Visible = (_options.SortTypeColumnWidth > 0);
			if(_dataGridViewComboBoxColumnSortType.Visible)
				_dataGridViewComboBoxColumnSortType.Width = _options.SortTypeColumnWidth;
			_dataGridViewComboBoxColumnSortOrder.Visible = (_options.SortOrderColumnWidth > 0);
			if(_dataGridViewComboBoxColumnSortOrder.Visible)
				_dataGridViewComboBoxColumnSortOrder.Width = _options.SortOrderColumnWidth;

			// The condition type column is shown only when some item is grouped and its width is
			// positive, as in FillList.
			bool groupFound = false;
			for (int i = 0; i < QueryColumnList.Count; i++)
			{
				// find if any grouping exists
				if (QueryColumnList[i].Grouping)
					groupFound = (_options.ConditionTypeColumnWidth > 0);
			}

			if (_options.UseMSStyleGrouping)
			{
				_dataGridViewComboBoxColumnAggregate.Visible = false;
				_dataGridViewCheckBoxColumnGrouping.Visible = false;
				_dataGridViewComboBoxColumnGroupingType.Visible = (_options.GroupingTypeColumnWidth > 0);
				if(_dataGridViewComboBoxColumnGroupingType.Visible)
					_dataGridViewComboBoxColumnGroupingType.Width = _options.GroupingTypeColumnWidth;
				_dataGridViewComboBoxColumnConditionType.Visible = false;
			}
			else
			{
				_dataGridViewComboBoxColumnAggregate.Visible = (_options.AggregateColumnWidth > 0);
				if(_dataGridViewComboBoxColumnAggregate.Visible)
					_dataGridViewComboBoxColumnAggregate.Width = _options.AggregateColumnWidth;
				_dataGridViewCheckBoxColumnGrouping.Visible = (_options.GroupingColumnWidth > 0);
				if(_dataGridViewCheckBoxColumnGrouping.Visible)
					_dataGridViewCheckBoxColumnGrouping.Width = _options.GroupingColumnWidth;
				_dataGridViewComboBoxColumnGroupingType.Visible = false;
				_dataGridViewComboBoxColumnConditionType.Visible = groupFound && _options.ConditionTypeColumnWidth > 0;
				if(_dataGridViewComboBoxColumnConditionType.Visible)
					_dataGridViewComboBoxColumnConditionType.Width = _options.ConditionTypeColumnWidth;
			}
			// All condition columns share one width and one visibility rule, taken from
			// ConditionColumnWidth.
			foreach (DataGridViewColumn column in _dataGridViewOrColumns)
			{
				column.Visible = _options.ConditionColumnWidth > 0;
				if (column.Visible)
					column.Width = _options.ConditionColumnWidth;

			}
			this.SetAutoSizeColumns(_options.AutoSizeColumns);
		}

		private void _visualOptions_Updated(object sender, EventArgs e)
		{
			BorderStyle = _visualOptions.FlatBorders ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
		}

		/// <summary>
		/// The last insertion marker drawn during a row drag, kept so it can be invalidated when it
		/// moves or the drag ends; empty means nothing is drawn.
		/// </summary>
		Rectangle _rectDrag = Rectangle.Empty;
		/// <summary>
		/// The drag threshold box around a row-header press; empty means no row drag is pending.
		/// </summary>
		Rectangle tRectLDragBox = Rectangle.Empty;
		/// <summary>
		/// Check box renderers, created the first time they are needed and reused for every header
		/// paint.
		/// </summary>
		VisualStyleRenderer _renderNormal, _renderChecked;
		/// <summary>
		/// Paints the Grouping header with a check box that shows whether the query groups,
		/// followed by the header text. Other cells paint normally.
		/// </summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex == -1 && e.ColumnIndex == _dataGridViewCheckBoxColumnGrouping.Index)
			{
				e.PaintBackground(e.CellBounds, false);

				Rectangle rect;
				rect = e.CellBounds;
				rect.Width = rect.Height;
				if (Application.RenderWithVisualStyles)
				{
					if(_renderNormal == null)
						_renderNormal = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedNormal);
					if (_renderChecked == null)
						_renderChecked = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.CheckedNormal);

					VisualStyleRenderer render = QueryColumnList.IsQueryWithGrouping() ? _renderChecked : _renderNormal;
                    Size sizeIcon = render.GetPartSize(e.Graphics, ThemeSizeType.Draw);
					// The themed box is centred in the square at the header's left. In a 20-pixel
					// header with a 13-pixel box, it moves 10 - 6 = 4 pixels in each direction.
					rect.X += rect.Width / 2 - sizeIcon.Width / 2;
					rect.Y += rect.Height / 2 - sizeIcon.Height / 2;
                    rect.Size = sizeIcon;
                    render.DrawBackground(e.Graphics, rect);
				}
				else
				{
					// Without visual styles, the square shrinks by one pixel on each side and the
					// classic check box fills it.
					rect.Inflate(-1, -1);
					ControlPaint.DrawCheckBox(e.Graphics, rect, QueryColumnList.IsQueryWithGrouping() ? ButtonState.Checked : ButtonState.Normal);
				}
				Rectangle rectText = e.CellBounds;
				rectText.X += (rectText.Height + 1);
				rectText.Width -= (rectText.Height + 1);
			
				TextRenderer.DrawText(e.Graphics, (string)e.Value, e.CellStyle.Font, rectText, e.CellStyle.ForeColor, TextFormatFlags.NoClipping | TextFormatFlags.VerticalCenter);

				// Handled stops the default painting from drawing the header text again over the
				// check box.
				e.Handled = true;
			}
			base.OnCellPainting (e);
		}

		/// <summary>
		/// Before the grid handles a left-button press, a dirty edit is committed and focus moves
		/// to the QueryBuilder and then to this grid, so the pending value reaches the item first.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
		    const int WM_LBUTTONDOWN = 0x0201;

			if (msg.Msg == WM_LBUTTONDOWN)
			{
	            if (this.QueryColumnList.IsDisposing)
	                return;

				bool dirty = this.IsCurrentCellDirty;
				if (dirty)
				{
					bool res = this.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
                if (this.QueryColumnList.QueryBuilder.CanFocus)
                    this.QueryColumnList.QueryBuilder.Focus();

			    if (this.Disposing)
			        return;

			    if (!this.Focused && this.CanFocus)
					this.Focus();
			}

			base.WndProc(ref msg);
		}

		/// <summary>
		/// Index of the first visible column in the grid's order, or -1 when every column is
		/// hidden.
		/// </summary>
		private int GetFirstVisibleColumnIndex()
		{
			foreach (DataGridViewColumn column in Columns)
			{
				if (column.Visible)
					return column.Index;
			}
			return -1;
		}

	    /// <summary>
	    /// Ends the current edit, which pushes its value to the item through OnCellValuePushed.
	    /// </summary>
	    public void CommitChanges()
	    {
	        this.EndEdit();
	    }
	}


}
