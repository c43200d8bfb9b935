/*
 * Shows a query's column list as an editable DevExpress grid, with one row per QueryColumnListItem
 * and one column per property: output flag, expression, alias, sorting, grouping and conditions,
 * plus a growing set of condition columns on the right. Every column is unbound, so each cell read
 * and write passes through currentView_CustomUnboundColumnData and GetValue to the item, and the
 * QueryBuilder's changing and changed events fire around each write. The shared repository editors
 * are refilled by FillCombobox for the focused cell when they are entered, and their context menus
 * are rebuilt for expression and condition cells. Option updates rerun the column layout. Row
 * indicators start a row drag, and the drop position is marked while dragging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
namespace CyviNix.SyveVio
{
    #region DevExpressQueryColumnListControl class
    /// <summary>
    /// DevExpress implementation of the <see cref="IQueryColumnListControl"/> interface. This class manages
    /// DevExpress complex edit component for displaying query grid.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public sealed class DevExpressQueryColumnListControl : DevExpress.XtraGrid.GridControl, IQueryColumnListControl
    {
        /// <summary>
        /// The grid's only view, created in the constructor and also used as MainView, so every
        /// focus, editor and column call in this class goes through it.
        /// </summary>
        private readonly DevExpress.XtraGrid.Views.Grid.GridView currentView;
        /// <summary>
        /// Row source bound as DataSource. The grid takes its rows from this proxy over
        /// queryColumnList, while cell values come from the unbound-data event.
        /// </summary>
        private readonly QueryColumnListProxy QueryGridDataProxy;
        private readonly QueryColumnList queryColumnList;
        private readonly QueryBuilder queryBuilder;
        private readonly QueryColumnListOptions queryColumnListOptions;
        private readonly VisualOptions optionsVisual;
        private readonly IDesignPane designPane;
        /// <summary>
        /// Set at the start of Dispose so that FillList and the unbound-data handler stop touching
        /// items once teardown begins.
        /// </summary>
        private bool isDisposing;
        /// <summary>
        /// True when an ExpressionEditor exists or UseCustomExpressionBuilder has the
        /// ExpressionColumn flag. It selects the ellipsis combo for the expression column and adds
        /// the Expression Builder menu item there.
        /// </summary>
        private bool isCanUseExpressionBuilder;
        /// <summary>
        /// Set under the same rule, but for the ConditionColumns flag. When true, the condition
        /// columns use the button editor and get the Expression Builder menu item.
        /// </summary>
        private bool useThirdStateGroupBy;
        /// <summary>
        /// True when DisableDirectEditingIn includes ExpressionColumn. AllObjectsEnter then
        /// switches the expression editor to DisableTextEditor, so only list picks or the builder
        /// can change the value.
        /// </summary>
        private bool isAllowDirectEditingExpression;
        /// <summary>
        /// The same rule for ConditionColumns. When true, AllObjectsEnter makes condition text
        /// editors read-only and stops typing in condition button editors.
        /// </summary>
        private bool isAllowDirectEditingCondition;
        /// <summary>
        /// Box around the last left press on a row indicator, which arms a row drag.
        /// Rectangle.Empty means no row drag is pending.
        /// </summary>
        private Rectangle dragRect;
        /// <summary>
        /// Bounds of the red drop line that OnDragOver painted last, or Rectangle.Empty when none
        /// is on screen. It is kept so the next pass can invalidate it and erase the line.
        /// </summary>
        private Rectangle dragDropMarker = Rectangle.Empty;

        /// <summary>
        /// Gets the associated instance of the <see cref="QueryColumnList"/> class.
        /// </summary>
        public QueryColumnList QueryColumnList { get { return queryColumnList; } }

        /// <summary>
        /// Gets the associated instance of the <see cref="QueryBuilder"/> class.
        /// </summary>
        public QueryBuilder QueryBuilder { get { return queryBuilder; } }

        /// <summary>
        /// Gets the associated instance of the <see cref="QueryColumnListOptions"/> class.
        /// </summary>
        public QueryColumnListOptions QueryColumnListOptions { get { return queryColumnListOptions; } }

        /// <summary>
        /// Gets the <see cref="IDesignPane"/> object displaying this control.
        /// </summary>
        public IDesignPane DesignPane { get { return designPane; } }

        /// <summary>
        /// Gets or sets the current grid row.
        /// </summary>
        public int CurrentRow { get => currentView.FocusedRowHandle; set => currentView.FocusedRowHandle = value; }
        /// <summary>
        /// Gets or sets the current grid column.
        /// </summary>
        public int CurrentColumn { get => currentView.FocusedColumn.AbsoluteIndex; set => currentView.FocusedColumn = currentView.Columns[value]; }

        #region Font/BackColor/ForeColor
        /// <summary>
        /// Gets or sets the font of the text displayed by the control.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Each appearance of each view gets queryColumnListOptions.Font, not the value
                // passed in. The grid text follows the options font, while base.Font holds the
                // assigned one.
                foreach (DevExpress.XtraGrid.Views.Base.BaseView bv in ViewCollection)
                    foreach (DevExpress.Utils.AppearanceObject appearance in bv.Appearance)
                        appearance.Font = queryColumnListOptions.Font;
            }
        }

        /// <summary>
        /// Backing field for the BackColor override. The getter returns this field rather than
        /// base.BackColor.
        /// </summary>
        private Color backColor = SystemColors.Window;

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        public override Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // The row color reaches the view only when theme colors are overridden; otherwise
                // the value is stored and the skin's row color stays. The null check covers any
                // set that happens before the constructor creates currentView.
                if (currentView != null && CyviNix.SyveVio.QueryBuilder.OverrideDevExpressThemeColors)
                    currentView.Appearance.Row.BackColor = value;
            }
        }

        private Color foreColor = SystemColors.WindowText;
        /// <summary>
        /// Gets or sets the foreground color of the control.
        /// </summary>
        public override Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                // Same rule as BackColor: the row text color changes only when
                // OverrideDevExpressThemeColors is set and the view exists.
                if (currentView != null && CyviNix.SyveVio.QueryBuilder.OverrideDevExpressThemeColors)
                    currentView.Appearance.Row.ForeColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Condition columns in grid order. Index 0 is the And column made in the constructor, and
        /// later entries are Or columns added by AddORColumn. A column's index in this list is the
        /// condition index used with ConditionStrings and GetASTCondition.
        /// </summary>
        private readonly List<DevExpress.XtraGrid.Columns.GridColumn> andOrColumns = new List<DevExpress.XtraGrid.Columns.GridColumn>();
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnOutput;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnExpression;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnAggregate;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnAlias;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnSortType;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnSortOrder;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnGrouping;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnGroupingType;
        private readonly DevExpress.XtraGrid.Columns.GridColumn columnConditionType;

        /// <summary>
        /// Repository editors shared across columns: one instance serves every cell of each column
        /// that uses it. Per-cell behavior is therefore set each time the editor is entered, in
        /// AllObjectsEnter, rather than when it is created.
        /// </summary>
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxOutput;
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxExpression;
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonExpression;
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textExpression;
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkAll;

        /// <summary>
        /// Initializes a new instance of the <see cref="DevExpressQueryColumnListControl"/> class.
        /// </summary>
        /// <param name="owner">Reference to the <see cref="QueryColumnList"/> object that is creating and owning this visual object.</param>
        public DevExpressQueryColumnListControl(ControlOwner owner)
        {
            // The owner must be a QueryColumnList, or the cast throws. Options, visual settings
            // and the design pane are all reached through it and held for the control's life.
            queryColumnList = (QueryColumnList)owner;
            queryBuilder = queryColumnList.QueryBuilder;
            queryColumnListOptions = queryBuilder.QueryColumnListOptions;
            optionsVisual = queryBuilder.VisualOptions;
            designPane = this.QueryColumnList.UnionSubQuery.DesignPane;

            // These flags are read from the options only here. Later option updates do not change
            // which editors the columns use.
            if (this.QueryBuilder.ExpressionEditor != null || (queryColumnListOptions.UseCustomExpressionBuilder & AffectedColumns.ExpressionColumn) > 0)
                isCanUseExpressionBuilder = true;
            if (this.QueryBuilder.ExpressionEditor != null || (queryColumnListOptions.UseCustomExpressionBuilder & AffectedColumns.ConditionColumns) > 0)
                useThirdStateGroupBy = true;

            if ((queryColumnListOptions.DisableDirectEditingIn & AffectedColumns.ExpressionColumn) > 0)
                isAllowDirectEditingExpression = true;
            if ((queryColumnListOptions.DisableDirectEditingIn & AffectedColumns.ConditionColumns) > 0)
                isAllowDirectEditingCondition = true;
            // The view is configured inside BeginInit and EndInit so its settings apply as one
            // batch. Adding, deleting, moving, filtering, grouping and sorting by the user are
            // turned off because the rows mirror the items of the query column list.
            currentView = new DevExpress.XtraGrid.Views.Grid.GridView();
            currentView.BeginInit();
            currentView.Name = Constants.strCurrentView;
            currentView.GridControl = this;
            currentView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            currentView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            currentView.OptionsBehavior.FocusLeaveOnTab = true;
            currentView.OptionsCustomization.AllowColumnMoving = false;
            currentView.OptionsCustomization.AllowFilter = false;
            currentView.OptionsCustomization.AllowGroup = false;
            currentView.OptionsCustomization.AllowQuickHideColumns = false;
            currentView.OptionsCustomization.AllowSort = false;
            currentView.OptionsMenu.EnableColumnMenu = false;
            currentView.OptionsSelection.EnableAppearanceFocusedRow = false;
            currentView.OptionsSelection.InvertSelection = true;
            currentView.OptionsView.ColumnAutoWidth = false;
            currentView.OptionsView.ShowGroupPanel = false;
            currentView.OptionsNavigation.AutoMoveRowFocus = false;
            currentView.BorderStyle = optionsVisual.FlatBorders ? DevExpress.XtraEditors.Controls.BorderStyles.Flat : DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            currentView.Appearance.Row.Font = queryColumnListOptions.Font;
            // The row indicator shows only when RowHeadersWidth is 4 or more: 0 hides it, and 20
            // shows a 20-pixel indicator. OnMouseDown tests the indicator to start a row drag, so
            // hiding it also turns off row dragging by mouse.
            currentView.OptionsView.ShowIndicator = queryColumnListOptions.RowHeadersWidth >= 4;
            if (queryColumnListOptions.RowHeadersWidth >= 4)
                currentView.IndicatorWidth = queryColumnListOptions.RowHeadersWidth;
            
            currentView.PopupMenuShowing += currentView_PopupMenuShowing;
            currentView.ShowingEditor += currentView_ShowingEditor;
            currentView.FocusedRowChanged += currentView_FocusedRowChanged;
            currentView.KeyDown += currentView_KeyDown;
            currentView.CustomUnboundColumnData += currentView_CustomUnboundColumnData;
            // Row, alternate-row and empty-area colors come from the options only when theme
            // colors are overridden; otherwise the active skin supplies them.
            if (CyviNix.SyveVio.QueryBuilder.OverrideDevExpressThemeColors)
            {
                currentView.Appearance.Row.BackColor = queryColumnListOptions.BackColor;
                currentView.Appearance.Row.ForeColor = queryColumnListOptions.TextColor;
                currentView.OptionsView.EnableAppearanceEvenRow = true;
                currentView.Appearance.EvenRow.BackColor = queryColumnListOptions.AlternateRowColor;
                currentView.Appearance.Empty.BackColor = queryColumnListOptions.EmptySpaceColor;
            }
            // The columns are created here but configured later, once the repository editors they
            // use as ColumnEdit exist. The first condition column enters andOrColumns now, so it
            // is index 0.
            columnOutput = new DevExpress.XtraGrid.Columns.GridColumn();
            columnExpression = new DevExpress.XtraGrid.Columns.GridColumn();
            columnAggregate = new DevExpress.XtraGrid.Columns.GridColumn();
            columnAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            columnSortType = new DevExpress.XtraGrid.Columns.GridColumn();
            columnSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            columnGrouping = new DevExpress.XtraGrid.Columns.GridColumn();
            columnGroupingType = new DevExpress.XtraGrid.Columns.GridColumn();
            columnConditionType = new DevExpress.XtraGrid.Columns.GridColumn();
            andOrColumns.Add(new DevExpress.XtraGrid.Columns.GridColumn());
            currentView.EndInit();

            // The view becomes this control's main view. ProcessGridKey is hooked so the Alt
            // shortcuts are caught before the grid handles them.
            Name = Constants.strgridControl;
            ViewCollection.Add(currentView);
            MainView = currentView;
            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            AllowDrop = true;
            ProcessGridKey += this_ProcessGridKey;

            // comboBoxOutput serves the aggregate, sort type, sort order, grouping type and
            // condition type columns. It also serves the expression column when no expression
            // builder is available. Its items are refilled for the focused cell on Enter.
            comboBoxOutput = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            comboBoxOutput.Enter += AllObjectsEnter;
            comboBoxOutput.BeforeShowMenu += comboBoxTextEdit_BeforeShowMenu;
            comboBoxOutput.DrawItem += comboBox_DrawItem;
            comboBoxOutput.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            RepositoryItems.Add(comboBoxOutput);

            comboBoxExpression = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // The expression combo adds an ellipsis button. A click on it opens the builder or a
            // subquery menu through comboBoxTextEditWithButton_ButtonClick.
            comboBoxExpression.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
            comboBoxExpression.Enter += AllObjectsEnter;
            comboBoxExpression.BeforeShowMenu += comboBoxTextEdit_BeforeShowMenu;
            comboBoxExpression.DrawItem += comboBox_DrawItem;
            comboBoxExpression.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            comboBoxExpression.ButtonClick += comboBoxTextEditWithButton_ButtonClick;
            RepositoryItems.Add(comboBoxExpression);

            // Button editor for condition cells when useThirdStateGroupBy is true. Otherwise
            // textExpression serves them, and textExpression always serves the alias column.
            buttonExpression = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            buttonExpression.Enter += AllObjectsEnter;
            buttonExpression.BeforeShowMenu += comboBoxTextEdit_BeforeShowMenu;
            buttonExpression.ButtonClick += comboBoxTextEditWithButton_ButtonClick;
            RepositoryItems.Add(buttonExpression);

            textExpression = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            textExpression.Enter += AllObjectsEnter;
            textExpression.BeforeShowMenu += comboBoxTextEdit_BeforeShowMenu;
            RepositoryItems.Add(textExpression);

            // One check editor serves both the output and grouping columns. Each toggle commits at
            // once through checkEdit_CheckedChanged.
            checkAll = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            checkAll.CheckedChanged += checkEdit_CheckedChanged;
            RepositoryItems.Add(checkAll);

            // Each column's Name and FieldName are the same constant. A width of 0 or less in the
            // options hides the column at start. UnboundType makes the grid ask
            // currentView_CustomUnboundColumnData for every value of the column.
            columnOutput.Name = columnOutput.FieldName = Constants.strOutput;
            columnOutput.Caption = Helpers.Localizer.GetString(Constants.Output, Constants.strCriteriaOutput);
            columnOutput.Width = QueryColumnListOptions.OutputColumnWidth;
            columnOutput.Visible = (QueryColumnListOptions.OutputColumnWidth > 0);
            columnOutput.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            columnOutput.ColumnEdit = checkAll;

            columnExpression.Name = columnExpression.FieldName = Constants.strExpression;
            columnExpression.Caption = Helpers.Localizer.GetString(Constants.Expression, Constants.strCriteriaExpression);
            columnExpression.Width = QueryColumnListOptions.ExpressionColumnWidth;
            columnExpression.Visible = (QueryColumnListOptions.ExpressionColumnWidth > 0);
            columnExpression.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            columnExpression.ColumnEdit = isCanUseExpressionBuilder
                ? (DevExpress.XtraEditors.Repository.RepositoryItem)comboBoxExpression
                : (DevExpress.XtraEditors.Repository.RepositoryItem)comboBoxOutput;

            columnAggregate.Name = columnAggregate.FieldName = Constants.strAggregate;
            columnAggregate.Caption = Helpers.Localizer.GetString(Constants.Aggregate, Constants.strCriteriaAggregate);
            columnAggregate.Width = QueryColumnListOptions.AggregateColumnWidth;
            columnAggregate.Visible = (QueryColumnListOptions.AggregateColumnWidth > 0);
            columnAggregate.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnAggregate.ColumnEdit = comboBoxOutput;

            columnAlias.Name = columnAlias.FieldName = Constants.strAlias;
            columnAlias.Caption = Helpers.Localizer.GetString(Constants.Alias, Constants.strCriteriaAlias);
            columnAlias.Width = QueryColumnListOptions.AliasColumnWidth;
            columnAlias.Visible = (QueryColumnListOptions.AliasColumnWidth > 0);
            columnAlias.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnAlias.ColumnEdit = textExpression;

            columnSortType.Name = columnSortType.FieldName = Constants.strSortType;
            columnSortType.Caption = Helpers.Localizer.GetString(Constants.SortType, Constants.strCriteriaSortType);
            columnSortType.Width = QueryColumnListOptions.SortTypeColumnWidth;
            columnSortType.Visible = (QueryColumnListOptions.SortTypeColumnWidth > 0);
            columnSortType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnSortType.ColumnEdit = comboBoxOutput;

            columnSortOrder.Name = columnSortOrder.FieldName = Constants.strSortOrder;
            columnSortOrder.Caption = Helpers.Localizer.GetString(Constants.SortOrder, Constants.strCriteriaSortOrder);
            columnSortOrder.Width = QueryColumnListOptions.SortOrderColumnWidth;
            columnSortOrder.Visible = (QueryColumnListOptions.SortOrderColumnWidth > 0);
            columnSortOrder.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnSortOrder.ColumnEdit = comboBoxOutput;

            columnGrouping.Name = columnGrouping.FieldName = Constants.strGrouping;
            columnGrouping.Caption = Helpers.Localizer.GetString(Constants.Grouping, Constants.strCriteriaGrouping);
            columnGrouping.Width = QueryColumnListOptions.GroupingColumnWidth;
            columnGrouping.Visible = (QueryColumnListOptions.GroupingColumnWidth > 0);
            columnGrouping.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            columnGrouping.ColumnEdit = checkAll;

            columnGroupingType.Name = columnGroupingType.FieldName = Constants.strGroupingType;
            columnGroupingType.Caption = Helpers.Localizer.GetString(Constants.GroupBy, Constants.strCriteriaGroupBy);
            columnGroupingType.Width = QueryColumnListOptions.GroupingTypeColumnWidth;
            columnGroupingType.Visible = (QueryColumnListOptions.GroupingTypeColumnWidth > 0);
            columnGroupingType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnGroupingType.ColumnEdit = comboBoxOutput;

            columnConditionType.Name = columnConditionType.FieldName = Constants.strConditionType;
            columnConditionType.Caption = Helpers.Localizer.GetString(Constants.CriteriaType, Constants.strCriteriaCriteriaType);
            columnConditionType.Width = QueryColumnListOptions.ConditionTypeColumnWidth;
            columnConditionType.Visible = (QueryColumnListOptions.ConditionTypeColumnWidth > 0);
            columnConditionType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnConditionType.ColumnEdit = comboBoxOutput;

            andOrColumns[0].Name = andOrColumns[0].FieldName = Constants.strAnd;
            andOrColumns[0].Caption = Helpers.Localizer.GetString(Constants.And, Constants.strCriteriaCriteria);
            andOrColumns[0].Width = QueryColumnListOptions.ConditionColumnWidth;
            andOrColumns[0].Visible = (QueryColumnListOptions.ConditionColumnWidth > 0);
            andOrColumns[0].UnboundType = DevExpress.Data.UnboundColumnType.String;
            // Condition columns take the button editor when useThirdStateGroupBy is true, else the
            // plain text editor. AddORColumn repeats this choice for every later column.
            andOrColumns[0].ColumnEdit = useThirdStateGroupBy
                ? (DevExpress.XtraEditors.Repository.RepositoryItem)buttonExpression
                : (DevExpress.XtraEditors.Repository.RepositoryItem)textExpression;

            // Bound after the columns are configured. Because every column is unbound, the proxy
            // supplies the rows while the values come from GetValue.
            QueryGridDataProxy = new QueryColumnListProxy(queryColumnList);
            this.DataSource = QueryGridDataProxy;

            // The order of addition fixes each AbsoluteIndex: Output 0, Expression 1, Alias 2,
            // SortType 3, SortOrder 4, Aggregate 5, Grouping 6, GroupingType 7, ConditionType 8,
            // the And column 9 and Or columns from 10. CurrentColumn, SetColumnWidth,
            // SetCurrentCell and the cell-change events all use these indexes.
            currentView.Columns.Add(columnOutput);
            currentView.Columns.Add(columnExpression);
            currentView.Columns.Add(columnAlias);
            currentView.Columns.Add(columnSortType);
            currentView.Columns.Add(columnSortOrder);
            currentView.Columns.Add(columnAggregate);
            currentView.Columns.Add(columnGrouping);
            currentView.Columns.Add(columnGroupingType);
            currentView.Columns.Add(columnConditionType);
            currentView.Columns.Add(andOrColumns[0]);
            // With InitialOrColumnsCount 2, andOrColumns ends up with 3 entries. That is the same
            // baseline FillList computes as InitialOrColumnsCount + 1.
            for (int i = 0; i < QueryColumnListOptions.InitialOrColumnsCount; i++)
                AddORColumn();

            // These handlers are attached after the columns are sized. The width assignments above
            // therefore never reach currentView_ColumnWidthChanged and are not written back into
            // the options.
            currentView.ColumnWidthChanged += currentView_ColumnWidthChanged;
            currentView.CustomDrawColumnHeader += currentView_CustomDrawColumnHeader;
            currentView.Click += currentView_Click;
            queryColumnListOptions.Updated += queryColumnListOptions_Updated;
            optionsVisual.Updated += optionsVisual_Updated;
        }

        /// <summary>
        /// See base class for method description.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before base disposal. isDisposing is set so that grid
            // callbacks arriving during teardown return early in FillList and
            // currentView_CustomUnboundColumnData.
            queryColumnListOptions.Updated -= queryColumnListOptions_Updated;
            optionsVisual.Updated -= optionsVisual_Updated;
            isDisposing = true;
            ProcessGridKey -= this_ProcessGridKey;
            currentView.PopupMenuShowing -= currentView_PopupMenuShowing;
            currentView.ShowingEditor -= currentView_ShowingEditor;
            currentView.FocusedRowChanged -= currentView_FocusedRowChanged;
            currentView.KeyDown -= currentView_KeyDown;
            currentView.ColumnWidthChanged -= currentView_ColumnWidthChanged;
            currentView.CustomDrawColumnHeader -= currentView_CustomDrawColumnHeader;
            currentView.CustomUnboundColumnData -= currentView_CustomUnboundColumnData;

            comboBoxOutput.Enter -= AllObjectsEnter;
            comboBoxOutput.BeforeShowMenu -= comboBoxTextEdit_BeforeShowMenu;
            comboBoxOutput.DrawItem -= comboBox_DrawItem;
            comboBoxOutput.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            comboBoxExpression.Enter -= AllObjectsEnter;
            comboBoxExpression.BeforeShowMenu -= comboBoxTextEdit_BeforeShowMenu;
            comboBoxExpression.DrawItem -= comboBox_DrawItem;
            comboBoxExpression.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            comboBoxExpression.ButtonClick -= comboBoxTextEditWithButton_ButtonClick;
            buttonExpression.Enter -= AllObjectsEnter;
            buttonExpression.BeforeShowMenu -= comboBoxTextEdit_BeforeShowMenu;
            buttonExpression.ButtonClick -= comboBoxTextEditWithButton_ButtonClick;
            textExpression.Enter -= AllObjectsEnter;
            textExpression.BeforeShowMenu -= comboBoxTextEdit_BeforeShowMenu;
            checkAll.CheckedChanged -= checkEdit_CheckedChanged;
            base.Dispose(disposing);
        }

        #region Event handlers

        #region grid
        /// <summary>
        /// Catches Alt+Up, Alt+Down, Alt+Delete and Alt+Insert, without Shift or Ctrl, and moves,
        /// removes or inserts rows through the current item's menu handlers. The editor is hidden
        /// first so no cell editor is open while rows change. With Count 5, Up works on rows 1 to
        /// 4, Down on rows 0 to 2, and Delete and Insert on rows 0 to 3. Keys outside these ranges
        /// fall through to the grid.
        /// </summary>
        private void this_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // keydowns we want to override
            if (CurrentRow < QueryColumnList.Count)
            {
                if (e.KeyCode == Keys.Up && e.Alt && !e.Shift && !e.Control)
                {
                    if (CurrentRow > 0)
                    {
                        currentView.HideEditor();
                        QueryColumnList[CurrentRow].MenuHandlerMoveUp(this, EventArgs.Empty);

                        // Handled stops the grid from also treating the key as navigation or cell
                        // input.
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Down && e.Alt && !e.Shift && !e.Control)
                {
                    if (CurrentRow < QueryColumnList.Count - 2)
                    {
                        currentView.HideEditor();
                        QueryColumnList[CurrentRow].MenuHandlerMoveDown(this, EventArgs.Empty);
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Delete && e.Alt && !e.Shift && !e.Control)
                {
                    if (CurrentRow < QueryColumnList.Count - 1)
                    {
                        currentView.HideEditor();
                        QueryColumnList[CurrentRow].MenuHandlerRemove(this, EventArgs.Empty);
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Insert && e.Alt && !e.Shift && !e.Control)
                {
                    if (CurrentRow < QueryColumnList.Count - 1)
                    {
                        currentView.HideEditor();
                        QueryColumnList[CurrentRow].MenuHandlerInsertEmpty(this, EventArgs.Empty);
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enter on an Output or Grouping cell opens the shared check editor and flips it, as a
        /// click would. The cast holds because both columns use checkAll, and the flip then commits
        /// through checkEdit_CheckedChanged.
        /// </summary>
        private void currentView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !e.Alt && !e.Shift && !e.Control && (currentView.FocusedColumn == columnOutput || currentView.FocusedColumn == columnGrouping))
            {
                currentView.ShowEditor();
                if (currentView.ActiveEditor != null)
                {
                    DevExpress.XtraEditors.CheckEdit editor = (DevExpress.XtraEditors.CheckEdit)currentView.ActiveEditor;
                    editor.Checked = !editor.Checked;
                }

            }
        }

        /// <summary>
        /// Closing the editor on each pick commits the value at once. This runs the set branch of
        /// currentView_CustomUnboundColumnData without waiting for the user to leave the cell.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentView.CloseEditor();
        }

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            currentView.CloseEditor();
        }

        /// <summary>
        /// Replaces the grid's row menu with the focused item's own popup, placed at the mouse in
        /// client coordinates. Rows beyond Items get no menu, because Allow is already false.
        /// </summary>
        private void currentView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                e.Allow = false;
                if (CurrentRow >= 0 && CurrentRow < this.QueryColumnList.Items.Count)
                {
                    ICustomContextMenu popup = this.QueryColumnList.Items[CurrentRow].GetPopupMenu();
                    this.QueryBuilder.ShowContextMenu(popup, this, QueryColumnList.Items[CurrentRow], this.PointToClient(Control.MousePosition));
                }
            }
        }

        /// <summary>
        /// Appends one Or condition column, named by its future index: with 3 columns already in
        /// andOrColumns, the new one gets suffix 3 and condition index 3. Width and visibility
        /// follow ConditionColumnWidth. The column joins both andOrColumns and the view, so its
        /// AbsoluteIndex comes after all existing columns.
        /// </summary>
        private void AddORColumn()
        {
            DevExpress.XtraGrid.Columns.GridColumn newColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            newColumn.FieldName = Constants.strandOrColumn + andOrColumns.Count.ToString();
            newColumn.Name = Constants.strandOrColumn + andOrColumns.Count.ToString();
            newColumn.Caption = Helpers.Localizer.GetString(Constants.Or, Constants.strCriteriaOr);
            newColumn.Width = this.QueryColumnListOptions.ConditionColumnWidth;
            newColumn.Visible = (this.QueryColumnListOptions.ConditionColumnWidth > 0);
            newColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            newColumn.ColumnEdit = useThirdStateGroupBy
                ? (DevExpress.XtraEditors.Repository.RepositoryItem)buttonExpression
                : (DevExpress.XtraEditors.Repository.RepositoryItem)textExpression;
            andOrColumns.Add(newColumn);
            currentView.Columns.Add(newColumn);
        }
        #endregion

        /// <summary>
        /// Refreshes the grid data and adds "or" columns when needed.
        /// </summary>
        public void FillList()
        {
            // Skipped while this control or the QueryBuilder is disposing, since a refresh would
            // read items that are being torn down.
            if (isDisposing || QueryBuilder.IsDisposing)
                return;

            //If necessary, add "or" columns
            int newColumnsCount = (QueryColumnListOptions.InitialOrColumnsCount + 1);
            bool showConditionType = false;
            // newColumnsCount ends one above the largest ConditionCount and is never below
            // InitialOrColumnsCount + 1, so even the item with the most conditions has an empty
            // condition column. Example: InitialOrColumnsCount 2 gives 3, and an item with
            // ConditionCount 4 raises it to 5. With andOrColumns at 3, the loop below then adds 2
            // columns.
            for (int i = 0; i < QueryColumnList.Count; i++)
            {
                if (QueryColumnList[i].ConditionCount >= newColumnsCount)
                    newColumnsCount = (QueryColumnList[i].ConditionCount + 1);
                // Any grouping item turns on the condition type column, provided its option width
                // is positive.
                if (QueryColumnList[i].Grouping)
                    showConditionType = (QueryColumnListOptions.ConditionTypeColumnWidth > 0);
            }
            // Without MS-style grouping, the Aggregate and Grouping columns follow their widths
            // and GroupingType hides. With it, only GroupingType can show. ConditionType can
            // appear only in the first mode.
            if (!QueryColumnListOptions.UseMSStyleGrouping)
            {
                columnAggregate.Visible = (QueryColumnListOptions.AggregateColumnWidth > 0);
                columnGrouping.Visible = (QueryColumnListOptions.GroupingColumnWidth > 0);
                columnGroupingType.Visible = false;
                columnConditionType.Visible = showConditionType;
            }
            else
            {
                columnAggregate.Visible = false;
                columnGrouping.Visible = false;
                columnGroupingType.Visible = (QueryColumnListOptions.GroupingTypeColumnWidth > 0);
                columnConditionType.Visible = false;
            }

            // Columns are only added here, never removed, so the count stays at its largest value
            // even after conditions are cleared.
            for (int countOfOrColumns = andOrColumns.Count; countOfOrColumns < newColumnsCount; countOfOrColumns++)
                AddORColumn();

            // RefreshData makes the grid ask for every unbound value again. BestFitColumns then
            // sizes the columns to their content when AutoSizeColumns is on.
            currentView.RefreshData();
            if (QueryColumnListOptions.AutoSizeColumns)
                currentView.BestFitColumns();
        }

        /// <summary>
        /// Runs when any shared editor gains focus, and sets it up for the focused cell, because
        /// one repository editor serves many columns. In DevExpress a ComboBoxEdit is also a
        /// ButtonEdit and a TextEdit, so a combo passes through all three blocks and the later
        /// settings add to the earlier ones.
        /// </summary>
        private void AllObjectsEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (comboBox != null)
            {
                // On the expression column with isAllowDirectEditingExpression set, typing is
                // disabled, and only list picks or the builder change the value.
                if (currentView.FocusedColumn == columnExpression && isAllowDirectEditingExpression)
                {
                    comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else
                {
                    comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                }
                // After the refill, the entry whose text equals the cell's current value is
                // selected. If nothing matches, nothing is selected.
                FillCombobox(comboBox);
                for (int i = 0; i < comboBox.Properties.Items.Count; i++)
                {
                    if (comboBox.EditValue.ToString() == comboBox.Properties.Items[i].ToString())
                    {
                        comboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
            if (ed != null)
            {
                // Button editors follow the same rule for the expression column. They also disable
                // typing in condition columns when isAllowDirectEditingCondition is set.
                if (currentView.FocusedColumn == columnExpression && isAllowDirectEditingExpression
                    || andOrColumns.Contains(currentView.FocusedColumn) && isAllowDirectEditingCondition)
                {
                    ed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else
                {
                    ed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                }
            }
            // Condition cells become read-only when isAllowDirectEditingCondition is set. Every
            // other case resets ReadOnly to false, since the shared editor can still hold the
            // setting from a previous cell.
            if (sender is DevExpress.XtraEditors.TextEdit edit)
            {
                if (andOrColumns.Contains(currentView.FocusedColumn))
                {
                    if (isAllowDirectEditingCondition)
                    {
                        edit.Properties.ReadOnly = true;
                        return;
                    }
                }

                edit.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// Replaces the editor's built-in text menu, but only on the expression and condition
        /// columns; other columns keep the default menu. The new menu always has Insert Subquery.
        /// It has Expression Builder when isCanUseExpressionBuilder (expression) or
        /// useThirdStateGroupBy (conditions) allows it. When the active editor is a TextEdit, it
        /// also has an Edit submenu whose entries are enabled from the editor's state.
        /// </summary>
        private void comboBoxTextEdit_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            if (currentView.FocusedColumn == columnExpression || andOrColumns.Contains(currentView.FocusedColumn))
            {
                e.Menu.Items.Clear();
                ICustomContextMenu popup = DevExpressControlFactory.CreateContextMenu();
                if (currentView.FocusedColumn == columnExpression && isCanUseExpressionBuilder
                    || andOrColumns.Contains(currentView.FocusedColumn) && useThirdStateGroupBy)
                    popup.AddItem(Helpers.Localizer.GetString(Constants.ExpressionBuilder, Constants.strExpressionBuilder), Expression_Click);
                popup.AddItem(Helpers.Localizer.GetString(Constants.InsertSubQuery, Constants.strInsertSubQuery), Insert_Click);

                DevExpress.XtraEditors.TextEdit textEdit = currentView.ActiveEditor as DevExpress.XtraEditors.TextEdit;
                if (textEdit != null)
                {
                    ICustomContextMenuBase editMenu = (ICustomContextMenuBase)popup.AddSubMenu(Helpers.Localizer.GetString(Constants.EditSubMenu, Constants.strEditSubMenu));
                    // Undo needs CanUndo; Cut, Copy and Delete need a non-empty selection; Paste
                    // needs text on the clipboard. Select All is enabled unless the whole text is
                    // already selected: in "a+b", 2 selected characters enable it and all 3 do
                    // not.
                    editMenu.AddItem(Helpers.Localizer.GetString(Constants.Undo, Constants.strUndo), Undo_Click, false, textEdit.CanUndo, (Image)null, null);
                    editMenu.AddSeparator();
                    editMenu.AddItem(Helpers.Localizer.GetString(Constants.Cut, Constants.strCut), Cut_Click, false, textEdit.SelectionLength > 0, (Image)null, null);
                    editMenu.AddItem(Helpers.Localizer.GetString(Constants.Copy, Constants.strCopy), Copy_Click, false, textEdit.SelectionLength > 0, (Image)null, null);
                    editMenu.AddItem(Helpers.Localizer.GetString(Constants.Paste, Constants.strPaste), Paste_Click, false, Clipboard.ContainsText(), (Image)null, null);
                    editMenu.AddItem(Helpers.Localizer.GetString(Constants.Delete, Constants.strDelete), Delete_Click, false, textEdit.SelectionLength > 0, (Image)null, null);
                    editMenu.AddSeparator();
                    editMenu.AddItem(Helpers.Localizer.GetString(Constants.SelectAll, Constants.strSelectAll), SelectAll_Click, false, textEdit.SelectionLength != textEdit.Text.Length, (Image)null, null);
                }

                // The menu is shown over the sending editor at the click location and tied to the
                // focused row's item.
                this.QueryBuilder.ShowContextMenu(popup, (Control)sender, QueryColumnList.Items[CurrentRow], e.Location);
            }
        }

        /// <summary>
        /// Draws table and field items of the drop-down list.
        /// </summary>
        /// <param name="sender">The combo box being drawn.</param>
        /// <param name="e">A <see cref="DevExpress.XtraEditors.ListBoxDrawItemEventArgs">ListDrawItemEventArgs</see> object that contains the event data.</param>
        private void comboBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit comboBox = (DevExpress.XtraEditors.ComboBoxEdit)sender;

            // An index of -1 has no item to draw, so the default drawing is left alone.
            if (e.Index == -1)
                return;

            // Only CustomComboBoxItem entries, which FillCombobox adds for the expression list,
            // get custom drawing, and only while the popup is open. Plain string items and the
            // closed editor's text are drawn by the editor.
            if (comboBox.Properties.Items[e.Index] is CustomComboBoxItem)
            {
                if (comboBox.IsPopupOpen)
                {
                    var item = comboBox.Properties.Items[e.Index] as CustomComboBoxItem;

                    var flags = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;
                    // Selected rows use the highlight colors of the active look and feel; other
                    // rows use the appearance background and WindowText.
                    var selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                    using (Brush backBrush = selected
                        ? new SolidBrush(DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.Highlight))
                        : new SolidBrush(e.Appearance.BackColor))
                    {
                        Color textColor = selected
                            ? DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.HighlightText)
                            : SystemColors.WindowText;

                        e.Graphics.FillRectangle(backBrush, e.Bounds);

                        Icon fieldIcon = Properties.Resources.field_bullet;
                        Icon tableIcon = Properties.Resources.table;

                        // In a row of height h, the icon slot is h wide at the left and the text
                        // starts at h + 2. With X 0 and h 16, the text starts at 18.
                        Rectangle bmpRectangle = e.Bounds;
                        bmpRectangle.Width = e.Bounds.Height;

                        Rectangle textRect = e.Bounds;
                        textRect.X += (e.Bounds.Height + 2);
                        textRect.Width -= (e.Bounds.Height + 2);

                        // There are three layouts. A table entry whose Table is
                        // Constants.strAsterisk shows text only. A table entry whose Field is
                        // Constants.strAsterisk or empty shows the table icon and item.ToString().
                        // A field entry indents its icon and shows only the field name.
                        if ((item.Table == Constants.strAsterisk))
                        {
                            TextRenderer.DrawText(e.Graphics, item.Table, e.Appearance.Font, textRect, textColor, flags);
                        }
                        else if (item.Field == Constants.strAsterisk || string.IsNullOrEmpty(item.Field) )
                        {
                            e.Graphics.DrawIcon(tableIcon, bmpRectangle.X, bmpRectangle.Y);

                            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Appearance.Font, textRect, textColor, flags);
                        }
                        else
                        {
                            // Field rows move the icon to X + h and the text a further h - 1. With
                            // h 16, the icon sits at 16 and the text starts at 18 + 15 = 33, so
                            // fields appear nested under their table.
                            bmpRectangle.X += e.Bounds.Height;
                            e.Graphics.DrawIcon(fieldIcon, bmpRectangle.X, bmpRectangle.Y);

                            textRect.X += (e.Bounds.Height - 1);
                            textRect.Width -= (e.Bounds.Height - 1);
        
                            TextRenderer.DrawText(e.Graphics, item.Field, e.Appearance.Font, textRect, textColor, flags);
                        }
                    }
                    // Handled stops the default drawing from painting over the custom row.
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region menu
        /// <summary>
        /// Every editor opening is checked by AllowEditCell, so a cell whose item can't take that
        /// property never shows an editor.
        /// </summary>
        private void currentView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !AllowEditCell(currentView.FocusedColumn, CurrentRow);
        }

        /// <summary>
        /// Handles the expression column's ellipsis and any button on a condition cell. The item is
        /// fetched before the editor closes, and closing commits the typed text so the item's AST
        /// reflects it. If that AST holds no subqueries, the expression builder opens directly.
        /// Otherwise a menu offers the builder plus one entry per subquery, shown just below the
        /// editor.
        /// </summary>
        private void comboBoxTextEditWithButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn viewCol = currentView.FocusedColumn;
            if ((viewCol == columnExpression &&
                 e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) ||
                andOrColumns.Contains(currentView.FocusedColumn))
            {
                DevExpress.XtraEditors.ButtonEdit editor = (DevExpress.XtraEditors.ButtonEdit)sender;

                QueryColumnListItem item = GetItem(CurrentRow);

                currentView.CloseEditor();
                currentView.RefreshEditor(true);

                // A row past the list has no item, so only the commit above takes place.
                if (item == null) return;

                AstNode rootNode;
                // The condition index is the column's position in andOrColumns, so the second
                // condition column reads GetASTCondition(1).
                if (currentView.FocusedColumn == columnExpression)
                    rootNode = item.Expression;
                else if (andOrColumns.Contains(currentView.FocusedColumn))
                    rootNode = item.GetASTCondition(andOrColumns.IndexOf(currentView.FocusedColumn));
                else
                    rootNode = null;

                var subqueryList = new ArrayList();

                if (rootNode != null)
                    item.CollectSubqueryProxiesByRootNode(subqueryList, rootNode);
                
                if (subqueryList.Count == 0)
                {
                    Expression_Click(this, EventArgs.Empty);
                    return;
                }

                var popup = DevExpressControlFactory.CreateContextMenu();
                popup.AddItem(Helpers.Localizer.GetString(Constants.ExpressionBuilder, Constants.strExpressionBuilder), Expression_Click);
                popup.AddSeparator();
                item.FillQueriesMenuItems(popup, subqueryList);

                // The popup is anchored at the editor's bottom-left corner in this control's
                // coordinates.
                item.QueryBuilder.ShowContextMenu(popup, this, QueryColumnList, new Point(editor.Bounds.Left, editor.Bounds.Bottom));
            }
        }

        /// <summary>
        /// Passes the focused expression or condition to the custom expression builder.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Expression_Click(object sender, EventArgs e)
        {
            // The focused column picks the text: the item's expression for the expression column,
            // otherwise the condition string at the column's andOrColumns index. For the
            // expression column, IndexOf returns -1, and the event receives that as
            // conditionIndex. The event also gets the column's AbsoluteIndex and the row, and
            // RefreshEditor then shows any new value.
            QueryColumnListItem item = GetItem(CurrentRow);
            if (item == null)
                return;

            int conditionIndex = andOrColumns.IndexOf(currentView.FocusedColumn);
            string text = currentView.FocusedColumn == columnExpression ? item.ExpressionString : item.ConditionStrings[conditionIndex];
            QueryBuilder.FireCustomExpressionBuilderEvent(item, CurrentColumn, CurrentRow, conditionIndex, text);
            currentView.RefreshEditor(true);
        }

        /// <summary>
        /// Fills the combo box with the values available for the focused cell.
        /// </summary>
        /// <param name="cb">The combo box to fill.</param>
        public void FillCombobox(DevExpress.XtraEditors.ComboBoxEdit cb)
        {
            // Items are cleared before any check, so a row past the list leaves the editor with an
            // empty list.
            int currentRow = CurrentRow;

            DevExpress.XtraGrid.Columns.GridColumn viewCol = currentView.FocusedColumn;
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = cb.Properties.Items;
            items.Clear();

            if (currentRow >= QueryColumnList.Count)
                return;

            QueryColumnListItem item = GetItem(currentRow);

            // Expression
            if (viewCol == columnExpression)
            {
                // The top asterisk entry is added only when a syntax provider exists, it supports
                // all-fields selection, and HideAsteriskItem is off.
                if ((QueryBuilder.SyntaxProvider != null) && (QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection()) && !(QueryBuilder.DataSourceOptions.HideAsteriskItem))
                    cb.Properties.Items.Add(new CustomComboBoxItem(Constants.strAsterisk));

                var datasources = new ArrayList();
                item.QueryColumnList.UnionSubQuery.FromClause.GetDatasources(datasources);
                for(int j = 0; j < datasources.Count; j++)
                {
                    DataSource ds = (DataSource)datasources[j];

                    var alias = ds.AliasAST;
                    string tableAlias;
                    // The table label is the alias rendered as SQL when there is one. Otherwise a
                    // DataSourceObject uses its qualified name, and any other source is skipped.
                    // An alias that renders empty falls back the same way.
                    if (alias == null)
                    {
                        if (ds is DataSourceObject)
                            tableAlias = ((SQLQualifiedName)((SQLFromObject)ds.FromSource).Name).QualifiedName;
                        else
                            continue;
                    }
                    else
                        tableAlias = alias.Alias.GetSQL(alias.SQLContext.SQLBuilderExpression);

                    if (String.IsNullOrEmpty(tableAlias))
                    {
                        if (ds is DataSourceObject)
                            tableAlias = ((SQLQualifiedName)((SQLFromObject)ds.FromSource).Name).QualifiedName;
                        else
                            continue;
                    }

                    // The else pairs with the inner if. A provider that supports all-fields
                    // selection gives a table entry with Constants.strAsterisk as its field, and
                    // one that doesn't gives an empty field. With no provider, no table entry is
                    // added. Both forms draw as table rows in comboBox_DrawItem.
                    if (QueryBuilder.SyntaxProvider != null)
                        if ((QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection()) && !(QueryBuilder.DataSourceOptions.HideAsteriskItem))
                            cb.Properties.Items.Add(new CustomComboBoxItem(tableAlias, Constants.strAsterisk)); 
                        else
                            cb.Properties.Items.Add(new CustomComboBoxItem(tableAlias, String.Empty));

                    foreach (MetadataField mdf in ds.FromSource.Metadata.Fields)
                    {
                        // The field text is the alternate name when UseAltNames is on and one
                        // exists. It stays unquoted when quoting is None, or when the name is a
                        // valid identifier and quoting isn't IfNeed; otherwise it is wrapped in
                        // the provider's quote characters. Without an alternate name, the field's
                        // qualified SQL name is used.
                        string fullFieldName = null;
                        if (QueryBuilder.BehaviorOptions.UseAltNames && !String.IsNullOrEmpty(mdf.AltName))
                              if ((QueryColumnList.SQLContext.SQLBuilderExpression.QuoteIdentifiers == IdentQuotation.None) || (QueryColumnList.SQLContext.IsValidIdent(mdf.AltName) && (QueryColumnList.SQLContext.SQLBuilderExpression.QuoteIdentifiers != IdentQuotation.IfNeed)))
                                  fullFieldName = mdf.AltName;
                              else
                                  fullFieldName = QueryColumnList.SQLContext.SyntaxProvider.QuoteBegin + mdf.AltName + QueryColumnList.SQLContext.SyntaxProvider.QuoteEnd;
                        if (String.IsNullOrEmpty(fullFieldName))
                            fullFieldName = mdf.GetQualifiedNameSQL((MetadataItem)null, QueryColumnList.SQLContext.SQLBuilderExpression);
                        cb.Properties.Items.Add(new CustomComboBoxItem(tableAlias, fullFieldName));

                    }
                }
                return;
            }

            // Aggregates columns
            if (viewCol == columnAggregate)
            {
                // Aggregate choices, like grouping-type choices below, come from the item itself,
                // so they can differ from row to row.
                var aggrList = new System.Collections.Generic.List<string>();

                item.GetAggregateStringList(aggrList);
                foreach (var a in aggrList)
                    cb.Properties.Items.Add(a);

                return;
            }

            // Sort type column
            if (viewCol == columnSortType)
            {
                // Sort types start from Helpers.SortTypeNames. When the provider supports null
                // ordering and NullOrderingInOrderBy is on, four more entries join the ascending
                // or descending text with the nulls-first or nulls-last suffix.
                items.AddRange(Helpers.SortTypeNames);
                if ((this.QueryColumnList.SQLContext.SyntaxProvider != null) && (this.QueryColumnList.SQLContext.SyntaxProvider.IsSupportNullOrdering()) && QueryColumnListOptions.NullOrderingInOrderBy)
                {
                    cb.Properties.Items.Add(String.Concat(Helpers.Localizer.GetString(Constants.SortTypeAscending, Constants.strSortTypeAscending), Constants.strNullOrderingNullsFirst));
                    cb.Properties.Items.Add(String.Concat(Helpers.Localizer.GetString(Constants.SortTypeAscending, Constants.strSortTypeAscending), Constants.strNullOrderingNullsLast));                        
                    cb.Properties.Items.Add(String.Concat(Helpers.Localizer.GetString(Constants.SortTypeDescending, Constants.strSortTypeDescending), Constants.strNullOrderingNullsFirst));
                    cb.Properties.Items.Add(String.Concat(Helpers.Localizer.GetString(Constants.SortTypeDescending, Constants.strSortTypeDescending), Constants.strNullOrderingNullsLast));
                }
                return;
            }

            // Sort order column
            if (viewCol == columnSortOrder)
            {
                // Sort positions run from 1 to OrderByItemsCount - 1, and an unsorted item also
                // gets OrderByItemsCount + 1. With OrderByItemsCount 3, a sorted row lists 1 and
                // 2, and an unsorted row lists 1, 2 and 4.
                for (int j = 1; j < this.QueryColumnList.OrderByItemsCount; j++)
                    cb.Properties.Items.Add(j.ToString());
                if (item.SortType == ItemSortType.None)
                    cb.Properties.Items.Add((this.queryColumnList.OrderByItemsCount + 1).ToString());
                return;
            }

            // GroupingType
            if (viewCol == columnGroupingType)
            {
                var groupTypeList = new System.Collections.Generic.List<string>();
                item.GetGroupingTypeStringList(groupTypeList);
                foreach (var groupBy in groupTypeList)
                    cb.Properties.Items.Add(groupBy);
                return;
            }
            // ConditionType (Where, Having)
            if (viewCol == columnConditionType)
            {
                // The texts come from Helpers.ConditionTypes indexed by the enum. The set path
                // compares against the same texts to tell Where from Having.
                cb.Properties.Items.Add(Helpers.ConditionTypes[(int)ConditionType.Where]);
                cb.Properties.Items.Add(Helpers.ConditionTypes[(int)ConditionType.Having]);
            }
        }

        /// <summary>
        /// Selects all text in the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void SelectAll_Click(object sender, EventArgs e)
        {
            // The edit-menu handlers act on whichever editor is active and ignore any exception it
            // throws, so a failed action raises no error.
            if (currentView.ActiveEditor != null)
            {
                try
                {
                    currentView.ActiveEditor.SelectAll();
                }
                catch { }
            }
        }

        /// <summary>
        /// Undoes the last change in the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Undo_Click(object sender, EventArgs e)
        {
            // The cast expects a TextEdit. comboBoxTextEdit_BeforeShowMenu adds the Edit submenu
            // only when the active editor is one.
            if (currentView.ActiveEditor != null)
            {
                try
                {
                    ((DevExpress.XtraEditors.TextEdit)currentView.ActiveEditor).Undo();
                }
                catch { }
            }
        }

        /// <summary>
        /// Cuts the selected text of the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Cut_Click(object sender, EventArgs e)
        {
            if (currentView.ActiveEditor != null)
            {
                try
                {
                    ((DevExpress.XtraEditors.TextEdit)currentView.ActiveEditor).Cut();
                }
                catch { }
            }
        }

        /// <summary>
        /// Copies the selected text of the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Copy_Click(object sender, EventArgs e)
        {
            if (currentView.ActiveEditor != null)
            {
                try
                {
                    ((DevExpress.XtraEditors.TextEdit)currentView.ActiveEditor).Copy();
                }
                catch { }
            }
        }

        /// <summary>
        /// Pastes clipboard text into the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Paste_Click(object sender, EventArgs e)
        {
            if (currentView.ActiveEditor != null)
            {
                try
                {
                    ((DevExpress.XtraEditors.TextEdit)currentView.ActiveEditor).Paste();
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes the selected text of the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Delete_Click(object sender, EventArgs e)
        {
            if (currentView.ActiveEditor != null)
            {
                try
                {
                    ((DevExpress.XtraEditors.TextEdit)currentView.ActiveEditor).SelectedText = "";
                }
                catch { }
            }
        }

        /// <summary>
        /// Inserts a placeholder text into the active editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
        private void Insert_Click(object sender, EventArgs e)
        {
            // Inserts a placeholder over the current selection and selects it, so the next typing
            // replaces it. Inside parentheses it uses Constants.strInsertField, in a condition
            // column Constants.strInsertCondition, and elsewhere Constants.strInsertValue.
            // Example: "SUM()" with the caret at 4 and no selection has '(' before and ')' at 4,
            // so the field placeholder is used.
            try
            {
                string selectedText = "";
                int currentSelectionPosition = 0;
                int currentSelectionLength = 0;

                var editor = currentView.ActiveEditor;
                if (editor == null)
                    return;

                // ComboBoxEdit is tested before ButtonEdit and TextEdit because it derives from
                // both. All three branches read the same text and selection members.
                if (editor is DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
                {
                    selectedText = comboBoxEdit.Text;
                    currentSelectionPosition = comboBoxEdit.SelectionStart;
                    currentSelectionLength = comboBoxEdit.SelectionLength;
                }
                else if (editor is DevExpress.XtraEditors.ButtonEdit buttonEdit)
                {
                    selectedText = buttonEdit.Text;
                    currentSelectionPosition = buttonEdit.SelectionStart;
                    currentSelectionLength = buttonEdit.SelectionLength;
                }
                else if (editor is DevExpress.XtraEditors.TextEdit textEdit)
                {
                    selectedText = textEdit.Text;
                    currentSelectionPosition = textEdit.SelectionStart;
                    currentSelectionLength = textEdit.SelectionLength;
                }

                string textToEnter;
                if (selectedText.Length > 0 && currentSelectionPosition > 0 &&
                    currentSelectionPosition <= selectedText.Length &&
                    selectedText[currentSelectionPosition - 1] == '(' &&
                    currentSelectionPosition + currentSelectionLength < selectedText.Length  &&
                    selectedText[currentSelectionPosition + currentSelectionLength] == ')') 
                {
                    textToEnter = Constants.strInsertField;
                }
                else if(andOrColumns.Contains(currentView.FocusedColumn))
                {
                    textToEnter = Constants.strInsertCondition;
                }
                else
                {
                    textToEnter = Constants.strInsertValue;
                }

                if (editor is DevExpress.XtraEditors.ComboBoxEdit comboBox)
                {
                    comboBox.SelectedText = textToEnter;
                    comboBox.SelectionStart = currentSelectionPosition;
                    comboBox.SelectionLength = textToEnter.Length;
                }
                else if (editor is DevExpress.XtraEditors.ButtonEdit buttonEdit)
                {
                    buttonEdit.SelectedText = textToEnter;
                    buttonEdit.SelectionStart = currentSelectionPosition;
                    buttonEdit.SelectionLength = textToEnter.Length;
                }
                else if (editor is DevExpress.XtraEditors.TextEdit textEdit)
                {
                    textEdit.SelectedText = textToEnter;
                    textEdit.SelectionStart = currentSelectionPosition;
                    textEdit.SelectionLength = textToEnter.Length;
                }

                // Closing the editor commits the new text to the item through the unbound set
                // path.
                currentView.CloseEditor();
                currentView.RefreshEditor(true);
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Maps a row handle to its item. It returns null for negative handles and for rows at or
        /// past Count, and callers test for that null.
        /// </summary>
        private QueryColumnListItem GetItem(int aValue)
        {
            if (aValue < 0)
                return null;
            if (aValue < this.QueryColumnList.Count)
                return this.QueryColumnList[aValue];
            return null;
        }

        /// <summary>
        /// Decides, per column, whether the item in the given row may be edited. The expression
        /// cell is always editable. Aggregate and grouping type need an expression. Output, alias,
        /// sorting and grouping follow the item's own capability checks. Condition type and
        /// condition cells need both an expression and condition support. Other columns, and rows
        /// with no item, are read-only.
        /// </summary>
        private bool AllowEditCell(DevExpress.XtraGrid.Columns.GridColumn column, int row)
        {
            QueryColumnListItem item = GetItem(row);
            if (item == null)
                return false;
            item = queryColumnList.Items[row];
            if (column == columnOutput)
                return item.IsCanSelect();
            else if (column == columnExpression)
                return true;
            else if (column == columnAggregate)
                return (item.Expression != null);
            else if (column == columnAlias)
                return item.IsSupportsAlias();
            else if (column == columnSortType)
                return item.IsCanSort();
            else if (column == columnSortOrder)
                return item.IsCanSort();
            else if (column == columnGrouping)
                return item.IsCanGrouping();
            else if (column == columnGroupingType)
                return (item.Expression != null);
            else if (column == columnConditionType)
                return item.Expression != null && item.IsSupportConditions();
            else if (andOrColumns.Contains(column))
                return item.Expression != null && item.IsSupportConditions();
            return false;
        }

        #region checkEdits
        /// <summary>
        /// Updates the tree position for the focused row.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> object that contains the event data.</param>
        private void currentView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Keeps the query tree selection in step with the focused row. A row past the list
            // clears it by passing null, unless the builder is disposing.
            if (queryColumnList.IsDisposing)
                return;

            if (CurrentRow < QueryColumnList.Count)
            {
                this.QueryBuilder.UpdateTreePosition(this.QueryColumnList[CurrentRow]);
                return;
            }

            if ((this.QueryBuilder != null) && (!this.QueryBuilder.IsDisposing))
                this.QueryBuilder.UpdateTreePosition(null);
        }
        #endregion

        #region ColumnVisibility
        /// <summary>
        /// Sets the width of specified column.
        /// </summary>
        /// <param name="index">The zero-based index of column to set width.</param>
        /// <param name="width">The column's width.</param>
        public void SetColumnWidth(int index, int width)
        {
            // The index is the column's AbsoluteIndex, set by the order of Columns.Add in the
            // constructor.
            currentView.Columns[index].Width = width;
        }

        /// <summary>
        /// Autosizes columns.
        /// </summary>
        /// <param name="autoSize">true to autosize columns; otherwise false.</param>
        public void SetAutoSizeColumns(bool autoSize)
        {
            // Only true triggers a fit. False keeps the current widths and does not restore the
            // option widths.
            if (autoSize)
                currentView.BestFitColumns();
        }
        #endregion

        /// <summary>
        /// Updates the header captions of columns.
        /// </summary>
        public void UpdateHeaders()
        {
            // Reads every caption from the localizer again. The And column gets its own string,
            // and every Or column shares one string, as in the constructor and AddORColumn.
            this.columnOutput.Caption = Helpers.Localizer.GetString(Constants.Output, Constants.strCriteriaOutput);
            this.columnExpression.Caption = Helpers.Localizer.GetString(Constants.Expression, Constants.strCriteriaExpression);
            this.columnAggregate.Caption = Helpers.Localizer.GetString(Constants.Aggregate, Constants.strCriteriaAggregate);
            this.columnAlias.Caption = Helpers.Localizer.GetString(Constants.Alias, Constants.strCriteriaAlias);
            this.columnSortType.Caption = Helpers.Localizer.GetString(Constants.SortType, Constants.strCriteriaSortType);
            this.columnSortOrder.Caption = Helpers.Localizer.GetString(Constants.SortOrder, Constants.strCriteriaSortOrder);
            this.columnGrouping.Caption = Helpers.Localizer.GetString(Constants.Grouping, Constants.strCriteriaGrouping);
            this.columnGroupingType.Caption = Helpers.Localizer.GetString(Constants.GroupBy, Constants.strCriteriaGroupBy);
            this.columnConditionType.Caption = Helpers.Localizer.GetString(Constants.CriteriaType, Constants.strCriteriaCriteriaType);
            this.andOrColumns[0].Caption = Helpers.Localizer.GetString(Constants.And, Constants.strCriteriaCriteria);
            string strOr = Helpers.Localizer.GetString(Constants.Or, Constants.strCriteriaOr);
            for (int i = 1; i < andOrColumns.Count; i++)
                andOrColumns[i].Caption = strOr;
        }

        /// <summary>
        /// Moves the cursor to grid cell with specified coordinates.
        /// </summary>
        /// <param name="column">The index of grid column to move the cursor.</param>
        /// <param name="row">The index of grid row to move the cursor.</param>
        public void SetCurrentCell(int column, int row)
        {
            // The column is set first and then the row, so focus lands on the given cell. The
            // column index follows the AbsoluteIndex order from the constructor.
            currentView.FocusedColumn = currentView.Columns[column];
            currentView.FocusedRowHandle = row;
        }

        /// <summary>
        /// Is raised before query column list changes.
        /// </summary>
        public void BeforeQueryColumnListChanges()
        {
        }

        /// <summary>
        /// Is raised after query column list changes.
        /// </summary>
        public void AfterQueryColumnListChanges()
        {
        }

        private void currentView_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            // With AutoSizeColumns on, widths come from best fit and are not saved. Otherwise a
            // user's resize is stored in the matching Internal width. Only the first condition
            // column's width is saved; resizing an Or column stores nothing.
            bool avoidChange = QueryColumnListOptions.AutoSizeColumns;
            if (avoidChange)
                return;
            if (e.Column == columnOutput)
                queryColumnListOptions.InternalOutputColumnWidth = e.Column.Width;
            else if (e.Column == columnExpression)
                queryColumnListOptions.InternalExpressionColumnWidth = e.Column.Width;
            else if (e.Column == columnAggregate)
                queryColumnListOptions.InternalAggregateColumnWidth = e.Column.Width;
            else if (e.Column == columnAlias)
                queryColumnListOptions.InternalAliasColumnWidth = e.Column.Width;
            else if (e.Column == columnSortType)
                queryColumnListOptions.InternalSortTypeColumnWidth = e.Column.Width;
            else if (e.Column == columnSortOrder)
                queryColumnListOptions.InternalSortOrderColumnWidth = e.Column.Width;
            else if (e.Column == columnGrouping)
                queryColumnListOptions.InternalGroupingColumnWidth = e.Column.Width;
            else if (e.Column == columnGroupingType)
                queryColumnListOptions.InternalGroupingTypeColumnWidth = e.Column.Width;
            else if (e.Column == columnConditionType)
                queryColumnListOptions.InternalConditionTypeColumnWidth = e.Column.Width;
            else if (e.Column == andOrColumns[0])
                queryColumnListOptions.InternalConditionColumnWidth = e.Column.Width;
        }

        #region IQueryColumnListControl Members

        System.Windows.Forms.Control IQueryColumnListControl.GetControl()
        {
            return this;
        }
        #endregion

        #region Mouse handling

        // OnMouseDown and OnMouseMove stuff used for handling drag & drop grid reorder
        /// <summary>
        /// handles left mouse button down over row header/indicator column
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A left press on a row indicator arms a drag, with a SystemInformation.DragSize box
            // centered on the press. With a 4 by 4 drag size and a press at (100, 50), the box is
            // (98, 48, 4, 4). A press anywhere else disarms it.
            if (e.Button == MouseButtons.Left)
            {
                if (currentView.CalcHitInfo(new Point(e.X, e.Y)).HitTest ==
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
                {
                    Size dragSize = SystemInformation.DragSize;
                    dragRect = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
                }
                else
                    dragRect = Rectangle.Empty;
            }
            // After the grid has handled the press, the builder is told which item has focus. The
            // RowCount check avoids indexing an empty list.
            base.OnMouseDown(e);
            // additional mouse down logic
            if (currentView.RowCount > 0)
                this.QueryBuilder.FireControlOwnerFocusedEvent(this.QueryColumnList[CurrentRow]);
        }

        /// <summary>
        /// handles mouving mouse while left mouse button down over row header/indicator column
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The drag starts only once the mouse leaves the armed box while still over a row
                // indicator. The row handle is passed as an int, which OnDragOver recognizes as a
                // row move. Leaving the box anywhere else disarms the drag.
                if (dragRect != Rectangle.Empty && !dragRect.Contains(e.X, e.Y))
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = currentView.CalcHitInfo(new Point(e.X, e.Y));

                    if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
                        DoDragDrop(hitInfo.RowHandle, DragDropEffects.Move);
                    else
                        dragRect = Rectangle.Empty;
                }
            }
            base.OnMouseMove(e);
        }
        #endregion

        #region Drag & Drop (grid reorder and metadata drop)
        /// <summary>
        /// Sets the drop effect for three kinds of drag. Metadata objects get Copy when at least
        /// one dragged item is a MetadataField, and data source field lists get Copy. Row moves
        /// started in OnMouseMove carry an int row handle. Any other data gets None.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(MetadataDragObject)))
            {
                MetadataDragObject modList = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
                for (int i = 0; i < modList.MetadataDragged.Count; i++)
                    if (modList.MetadataDragged[i] as MetadataField != null)
                    {
                        e.Effect = DragDropEffects.Copy;
                        break;
                    }
            }
            else if (e.Data.GetDataPresent(typeof(DevExpressDataSourceFieldList)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(int)))
            {
                // The event's screen coordinates are turned into client coordinates before the
                // target row is hit-tested.
                Point localPoint = PointToClient(new Point(e.X, e.Y));
                int srcInd = (int)e.Data.GetData(typeof(int));
                int destInd = currentView.CalcHitInfo(localPoint).RowHandle;
                Rectangle newDragDropMarker = Rectangle.Empty;
                // A move is valid when the source isn't the last row, the target is a real row in
                // the list, and the target differs from the source. With Count 5, rows 0 to 3 can
                // be dragged onto any of rows 0 to 4 other than themselves.
                if (srcInd >= 0 && srcInd < this.QueryColumnList.Count - 1 &&
                    destInd < this.QueryColumnList.Count && destInd != -1 && destInd != srcInd)
                {
                    e.Effect = DragDropEffects.Move;
                    // The marker is a 2-pixel line at the top or bottom edge of the target row.
                    // When moving up, it goes above the target if the target is the row just above
                    // the source or the pointer is in its upper half, and below it otherwise. With
                    // target bounds Y 40 and height 20, pointer Y 45 is above the middle (50), so
                    // the line is at Y 39; pointer Y 55 puts it at 40 + 19 = 59.
                    if (destInd >= 0 && destInd < srcInd)
                    {
                        newDragDropMarker = (currentView.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo).GetGridRowInfo(destInd).Bounds;
                        if (destInd == srcInd - 1)
                            newDragDropMarker.Y--;
                        else if (localPoint.Y < newDragDropMarker.Top + newDragDropMarker.Height / 2)
                            newDragDropMarker.Y--;
                        else
                            newDragDropMarker.Y += newDragDropMarker.Height - 1;
                        newDragDropMarker.Height = 2;
                    }
                    else if (destInd < this.QueryColumnList.Count - 1 && destInd > srcInd)
                    {
                        newDragDropMarker = (currentView.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo).GetGridRowInfo(destInd).Bounds;
                        if (destInd == srcInd + 1)
                            newDragDropMarker.Y += newDragDropMarker.Height - 1;
                        else if (localPoint.Y < newDragDropMarker.Top + newDragDropMarker.Height / 2)
                            newDragDropMarker.Y--;
                        else
                            newDragDropMarker.Y += newDragDropMarker.Height - 1;
                        newDragDropMarker.Height = 2;
                    }

                    // The old line is erased, by invalidating its rectangle, only when it has
                    // changed. The new line is painted straight onto the control with
                    // CreateGraphics, so it lasts until that area is next repainted.
                    if (newDragDropMarker != dragDropMarker && !dragDropMarker.IsEmpty)
                    {
                        Invalidate(dragDropMarker);
                        dragDropMarker = Rectangle.Empty;
                    }
                    if (!newDragDropMarker.IsEmpty)
                        using (Graphics g = CreateGraphics())
                            g.FillRectangle(Brushes.Red, newDragDropMarker);
                    dragDropMarker = newDragDropMarker;
                }
                else
                {
                    // An invalid target clears the effect and erases any marker left from an
                    // earlier position.
                    e.Effect = DragDropEffects.None;
                    if (!dragDropMarker.IsEmpty)
                        Invalidate(dragDropMarker);
                    dragDropMarker = Rectangle.Empty;
                }
            }
            else
                e.Effect = DragDropEffects.None;

            base.OnDragOver(e);
        }
        #endregion

        /// <summary>
        /// Draws a check box in the Grouping header that shows whether the query groups at all. The
        /// caption is cleared so the default painter draws the header without text. The check glyph
        /// goes in a square of header height at the left, the saved caption is drawn after it
        /// shifted by height + 1, and the caption is then restored.
        /// </summary>
        private void currentView_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null && e.Column == columnGrouping)
            {
                string s = e.Info.Caption;
                e.Info.Caption = "";
                e.Painter.DrawObject(e.Info);
                Rectangle chkbounds = new Rectangle(e.Bounds.Location, new Size(e.Bounds.Height, e.Bounds.Height));
                DevExpress.Utils.Drawing.CheckObjectPainter painter = DevExpress.Utils.Drawing.CheckPainterHelper.GetPainter(this.LookAndFeel);
                DevExpress.Utils.Drawing.CheckObjectInfoArgs chinfo = new DevExpress.Utils.Drawing.CheckObjectInfoArgs(e.Cache, null);
                chinfo.GlyphRect = chkbounds;
                if (this.QueryColumnList.IsQueryWithGrouping())
                    chinfo.CheckState = CheckState.Checked;
                else
                    chinfo.CheckState = CheckState.Unchecked;
                painter.DrawObject(chinfo);

                Rectangle boundsAfterCheckBox = e.Bounds;
                boundsAfterCheckBox.X += (e.Bounds.Height+1);
                boundsAfterCheckBox.Width -= (e.Bounds.Height+1);

                e.Appearance.DrawString(e.Cache, s, boundsAfterCheckBox);
                e.Info.Caption = s;
                e.Handled = true;
            }
        }

        /// <summary>
        /// A click on the Grouping header's check box toggles grouping for the whole list. The hit
        /// square starts at the column's left edge, with sides equal to the column panel height,
        /// matching the glyph from currentView_CustomDrawColumnHeader. If the query groups, every
        /// item's Grouping is cleared. Otherwise grouping turns on for items that can group, are
        /// selected or sorted, and have no aggregate.
        /// </summary>
        private void currentView_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = currentView.CalcHitInfo(this.PointToClient(Control.MousePosition));
            if (ghi.InColumn)
            {
                if (ghi.Column == columnGrouping)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo viewInfo = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)currentView.GetViewInfo();

                    int left = viewInfo.ViewRects.ColumnPanelLeft + viewInfo.GetColumnLeftCoord(ghi.Column);
                    Rectangle checkRect = new Rectangle(left, viewInfo.Bounds.Top, viewInfo.ViewRects.ColumnPanel.Height, viewInfo.ViewRects.ColumnPanel.Height);
                    Point point = this.PointToClient(Control.MousePosition);
                    if (checkRect.Contains(point))
                    {
                        if (this.QueryColumnList.IsQueryWithGrouping())
                        {
                            for (int i = 0; i < this.QueryColumnList.Count; i++)
                                this.QueryColumnList[i].Grouping = false;
                        }
                        else
                        {
                            for (int i = 0; i < this.QueryColumnList.Count; i++)
                            {
                                QueryColumnListItem item = this.QueryColumnList[i];
                                if ((item.IsCanGrouping()) && (item.Select || (item.SortType != ItemSortType.None)) && (item.Aggregate == null))
                                    item.Grouping = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies font, colors and column layout after the options change. Visible columns get
        /// consecutive VisibleIndex values in a fixed order, skipping hidden ones: with Output
        /// width 0, Expression 100 and Alias 80, Expression gets 0 and Alias 1. Condition columns
        /// come last, all with ConditionColumnWidth.
        /// </summary>
        private void queryColumnListOptions_Updated(object sender, EventArgs e)
        {
            Font = queryColumnListOptions.Font;
            if (CyviNix.SyveVio.QueryBuilder.OverrideDevExpressThemeColors)
            {
                // These assignments go through the BackColor and ForeColor overrides, which push
                // them into the row appearance.
                BackColor = queryColumnListOptions.BackColor;
                ForeColor = queryColumnListOptions.TextColor;
                currentView.Appearance.OddRow.BackColor = queryColumnListOptions.AlternateRowColor;
                currentView.Appearance.Empty.BackColor = queryColumnListOptions.EmptySpaceColor;
            }
            int columnIndex = 0;

            if (queryColumnListOptions.OutputColumnWidth > 0)
            {
                columnOutput.Width = queryColumnListOptions.OutputColumnWidth;
                columnOutput.VisibleIndex = columnIndex++;
                columnOutput.Visible = true;
            }
            else
                columnOutput.Visible = false;
            if (queryColumnListOptions.ExpressionColumnWidth > 0)
            {
                columnExpression.Width = queryColumnListOptions.ExpressionColumnWidth;
                columnExpression.VisibleIndex = columnIndex++;
                columnExpression.Visible = true;
            }
            else
                columnExpression.Visible = false;

            if (!queryColumnListOptions.UseMSStyleGrouping)
            {
                if (queryColumnListOptions.AggregateColumnWidth > 0)
                {
                    columnAggregate.Width = queryColumnListOptions.AggregateColumnWidth;
                    columnAggregate.VisibleIndex = columnIndex++;
                    columnAggregate.Visible = true;
                }
                else
                    columnAggregate.Visible = false;
            }
            else
                columnAggregate.Visible = false;

            if (queryColumnListOptions.AliasColumnWidth > 0)
            {
                columnAlias.Width = queryColumnListOptions.AliasColumnWidth;
                columnAlias.VisibleIndex = columnIndex++;
                columnAlias.Visible = true;
            }
            else
                columnAlias.Visible = false;
            if (queryColumnListOptions.SortTypeColumnWidth > 0)
            {
                columnSortType.Width = queryColumnListOptions.SortTypeColumnWidth;
                columnSortType.VisibleIndex = columnIndex++;
                columnSortType.Visible = true;
            }
            else
                columnSortType.Visible = false;
            if (queryColumnListOptions.SortOrderColumnWidth > 0)
            {
                columnSortOrder.Width = queryColumnListOptions.SortOrderColumnWidth;
                columnSortOrder.VisibleIndex = columnIndex++;
                columnSortOrder.Visible = true;
            }
            else
                columnSortOrder.Visible = false;
            // ConditionType gets a place only in non-MS grouping mode, when some item groups and
            // ConditionTypeColumnWidth is positive. FillList uses the same rule.
            bool isConditionTypeWidthCanBeSet = false;
            for (int i = 0; i < this.QueryColumnList.Count; i++)
                if (this.QueryColumnList[i].Grouping)
                    isConditionTypeWidthCanBeSet = (queryColumnListOptions.ConditionTypeColumnWidth > 0);
            if (!queryColumnListOptions.UseMSStyleGrouping)
            {
                if (queryColumnListOptions.GroupingColumnWidth > 0)
                {
                    columnGrouping.Width = queryColumnListOptions.GroupingColumnWidth;
                    columnGrouping.VisibleIndex = columnIndex++;
                    columnGrouping.Visible = true;
                }
                else
                    columnGrouping.Visible = false;
                columnGroupingType.Visible = false;
                if (isConditionTypeWidthCanBeSet)
                {
                    columnConditionType.Width = queryColumnListOptions.ConditionTypeColumnWidth;
                    columnConditionType.VisibleIndex = columnIndex++;
                    columnConditionType.Visible = true;
                }
                else
                    columnConditionType.Visible = false;
            }
            else
            {
                columnGrouping.Visible = false;
                if (queryColumnListOptions.GroupingTypeColumnWidth > 0)
                {
                    columnGroupingType.Width = queryColumnListOptions.GroupingTypeColumnWidth;
                    columnGroupingType.VisibleIndex = columnIndex++;
                    columnGroupingType.Visible = true;
                }
                else
                    columnGroupingType.Visible = false;
                columnConditionType.Visible = false;
            }
            for (int i = 0; i < andOrColumns.Count; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = andOrColumns[i];
                if (queryColumnListOptions.ConditionColumnWidth > 0)
                {
                    column.Width = queryColumnListOptions.ConditionColumnWidth;
                    column.VisibleIndex = columnIndex++;
                    column.Visible = true;
                }
                else
                    column.Visible = false;
            }
            // Best fit runs last so that it works on the final set of visible columns.
            SetAutoSizeColumns(queryColumnListOptions.AutoSizeColumns);
        }

        private void optionsVisual_Updated(object sender, EventArgs e)
        {
            currentView.BorderStyle = optionsVisual.FlatBorders ? DevExpress.XtraEditors.Controls.BorderStyles.Flat : DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
        }

        /// <summary>
        /// Answers the grid's requests for unbound values and receives its edits. A read returns
        /// GetValue for rows that have an item. A write converts the value to text, then fires the
        /// cell-value-changing event with the old value and a ref new value. If the handler
        /// cancels, the old value is restored; otherwise the possibly replaced value goes into the
        /// item's property for that column and the changed event fires.
        /// </summary>
        private void currentView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (isDisposing)
                return;

            QueryBuilder qb = QueryBuilder;
            if (qb != null && qb.IsDisposing)
                return;

            QueryColumnListItem currentItem = GetItem(e.ListSourceRowIndex);
            if (e.IsGetData)
            {
                if (currentItem != null)
                    e.Value = GetValue(e.Column, e.ListSourceRowIndex);
            }
            else if (e.IsSetData)
            {
                object oldVoalue = GetValue(e.Column, e.ListSourceRowIndex);
                object newValue = e.Value;
                // Non-string values, such as the check editor's bool, become text here. The check
                // columns therefore parse back with Convert.ToBoolean: true becomes "True" and
                // parses back to true.
                if (!(newValue is string))
                    newValue = newValue.ToString();
                bool cancel = false;
                currentItem.QueryBuilder.FireGridCellValueChangingEvent(currentItem, e.Column.AbsoluteIndex,
                                                                                     e.ListSourceRowIndex, oldVoalue,
                                                                                     ref newValue, ref cancel);
                if (cancel)
                {
                    e.Value = oldVoalue;
                    return;
                }

                if (e.Column == columnOutput)
                    currentItem.SelectUI = Convert.ToBoolean(newValue);
                else if (e.Column == columnExpression)
                    currentItem.ExpressionStringUI = (string)newValue;
                else if (e.Column == columnAggregate)
                        currentItem.AggregateStringUI = (string)newValue;
                else if (e.Column == columnAlias)
                    currentItem.AliasStringUI = (string)newValue;
                else if (e.Column == columnSortType)
                    currentItem.SortTypeString = (string)newValue;
                else if (e.Column == columnSortOrder)
                    currentItem.SortOrderString = (string)newValue;
                else if (e.Column == columnGrouping)
                    currentItem.GroupingUI = Convert.ToBoolean(newValue);
                else if (e.Column == columnGroupingType)
                    currentItem.GroupingTypeString = (string)newValue;
                else if (e.Column == columnConditionType)
                    currentItem.ConditionTypeUI = (((string)newValue) == Helpers.ConditionTypes[(int)ConditionType.Where])
                                                        ? ConditionType.Where
                                                        : ConditionType.Having;
                else
                {
                    // Any other column is looked up in andOrColumns, and its index there is the
                    // condition index written. A column not found is ignored.
                    int andOrColumnIndex = andOrColumns.IndexOf(e.Column);
                    if (andOrColumnIndex != -1)
                        currentItem.ConditionStrings[andOrColumnIndex] = newValue as string;
                }
                currentItem.QueryBuilder.FireGridCellValueChangedEvent(currentItem, e.Column.AbsoluteIndex,
                                                                                    e.ListSourceRowIndex, oldVoalue,
                                                                                    newValue);
            }
        }

        /// <summary>
        /// Reads one cell's display value from its item. Output returns null rather than a bool
        /// when the item has no expression or can't be selected, so the check box shows no value on
        /// such rows. Condition columns read ConditionStrings at the column's andOrColumns index.
        /// Rows with no item give null.
        /// </summary>
        private object GetValue(DevExpress.XtraGrid.Columns.GridColumn column, int index)
        {
            object val = null;
            QueryColumnListItem item = GetItem(index);
            if (item != null)
            {
                if (column == columnOutput)
                    val = (item.Expression != null && item.IsCanSelect()) ? item.Select : (object)null;
                else if (column == columnExpression)
                    val = item.ExpressionString;
                else if (column == columnAggregate)
                    val = item.AggregateString;
                else if (column == columnAlias)
                    val = item.AliasString;
                else if (column == columnSortType)
                    val = item.SortTypeString;
                else if (column == columnSortOrder)
                    val = item.SortOrderString;
                else if (column == columnGrouping)
                    val = item.Grouping;
                else if (column == columnGroupingType)
                    val = item.GroupingTypeString;
                else if (column == columnConditionType)
                    val = Helpers.ConditionTypes[(int)item.ConditionType];
                else
                {
                    int andOrColumnIndex = andOrColumns.IndexOf(column);
                    string conditionString = (andOrColumnIndex != -1) ?
                        item.ConditionStrings[andOrColumnIndex] : null;
                    val = conditionString;
                }
            }
            return val;
        }
        #region WinAPI WndProc message handling
        /// <summary>
        /// Commits the active editor and moves the focus on left mouse button down.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            // On a left press, any open editor is closed first so its text is committed before the
            // click lands. Focus then goes to the QueryBuilder, and comes back to this control if
            // it doesn't already have it. Either disposing check returns before base.WndProc, so
            // the grid never sees that press; otherwise the message reaches the base grid for
            // normal click handling.
            if (msg.Msg == 0x0201) //WM_LBUTTONDOWN
            {
                if (queryColumnList.IsDisposing) return;
                if (currentView.IsEditing)
                {
                    currentView.CloseEditor();
                    currentView.RefreshEditor(true);
                }
                if (this.QueryColumnList.QueryBuilder.CanFocus)
                    this.QueryColumnList.QueryBuilder.Focus();
                if (this.Disposing)
                    return;
                if (!this.Focused)
                {
                    if (CanFocus)
                        Focus();
                }
            }
            base.WndProc(ref msg);
        }
        #endregion
        #region CommitChanges method
        
        /// <summary>
        /// Commits changes made in active edit box.
        /// </summary>
        public void CommitChanges()
        {
            // Closing the editor writes its value through the unbound set path, so pending edits
            // reach the item before callers read it.
            currentView.CloseEditor();
        }
        #endregion
    }
    #endregion
}
