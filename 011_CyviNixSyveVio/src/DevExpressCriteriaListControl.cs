/*
 * Shows a query's criteria list as an editable DevExpress grid, with one row per criteria item,
 * one column per item property and a growing set of condition columns at the right. Every column
 * is unbound: the grid asks GridCustomUnboundColumnData for each cell, which reads through
 * GetCriteriaValue and writes back through the item's UI setters between the query builder's
 * changing and changed events. A few shared repository editors serve all columns; on Enter each is
 * set up and refilled for the focused column, and ShowingEditor refuses cells the item cannot
 * edit. FillList must run after the list changes so the condition columns grow and the data is
 * re-read. Mouse, keyboard, drag-drop and menu handlers pass their actions to the criteria items
 * or to the query builder.
 */
namespace CyviNix.SyveVio
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraTreeList.Menu;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Kept out of the designer toolbox; the constructor needs a CriteriaList owner, so instances
    /// are built in code.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class DevExpressCriteriaListControl : GridControl, ICriteriaListControl, IDisposable
    {
        /// <summary>
        /// The only view of this grid, created in the constructor and made MainView; every focus,
        /// editor and refresh call goes through it.
        /// </summary>
        private readonly GridView gridView;
        /// <summary>
        /// Bound as DataSource, so it supplies the rows the grid shows; cell values come from the
        /// unbound-column handler instead.
        /// </summary>
        private readonly CriteriaListProxy listProxy;
        /// <summary>
        /// The criteria list this grid edits; the constructor casts the ControlOwner argument to
        /// CriteriaList, so any other owner type fails the cast.
        /// </summary>
        private readonly CriteriaList owner;
        private readonly IDiagramPane ownerPane;
        /// <summary>
        /// Set first in Dispose; FillList checks it and returns, so a refresh asked for during or
        /// after teardown is ignored.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// When true the expression column uses the combo with an ellipsis button, and the context
        /// menu on that column offers the expression builder.
        /// </summary>
        private bool hasExpressionEditor;
        /// <summary>
        /// When true the condition columns use the button edit, and their context menu offers the
        /// expression builder.
        /// </summary>
        private bool hasSubqueryEditor;
        /// <summary>
        /// Set from DisableDirectEditingIn; on Enter the expression editor is switched to a style
        /// that blocks typing, leaving buttons and menus to change the value.
        /// </summary>
        private bool hideExpressionButton;
        /// <summary>
        /// Set from DisableDirectEditingIn; on Enter condition editors block typing or become
        /// read-only.
        /// </summary>
        private bool hideSubqueryButton;
        /// <summary>
        /// The fixed columns are added in the constructor in this field order, so their
        /// AbsoluteIndex values run 0 to 8; CurrentColumn, SetColumnWidth, SetCurrentCell and the
        /// cell-value events all use those indexes.
        /// </summary>
        private readonly GridColumn column0;
        private readonly GridColumn columnExpression;
        private readonly GridColumn columnAggregate;
        private readonly GridColumn columnAlias;
        private readonly GridColumn columnSortType;
        private readonly GridColumn columnSortOrder;
        private readonly GridColumn columnGrouping;
        private readonly GridColumn columnGroupingType;
        private readonly GridColumn columnConditionType;
        /// <summary>
        /// Condition columns in display order, starting at AbsoluteIndex 9. Position i in this list
        /// is the index into the item's ConditionStrings and GetASTCondition. Index 0 is the
        /// Criteria column and the later ones are named Condition1, Condition2 and so on. Columns
        /// are only added here, never removed.
        /// </summary>
        private readonly List<GridColumn> criterionColumns = new List<GridColumn>();
        /// <summary>
        /// Plain combo shared by the aggregate, sort type, sort order, grouping type and condition
        /// type columns, and by the expression column when no expression editor exists; its items
        /// are rebuilt for the focused column each time an editor enters.
        /// </summary>
        private readonly RepositoryItemComboBox reponseFieldComboBox;
        /// <summary>
        /// Combo with an extra ellipsis button, used only for the expression column when
        /// hasExpressionEditor is set.
        /// </summary>
        private readonly RepositoryItemComboBox repositoryComboBox;
        /// <summary>
        /// Button edit for the condition columns when hasSubqueryEditor is set; its button opens
        /// the expression builder or a subquery menu.
        /// </summary>
        private readonly RepositoryItemButtonEdit repositoryFieldButtonEdit;
        /// <summary>
        /// Text edit shared by the alias column and by the condition columns when no subquery
        /// editor exists.
        /// </summary>
        private readonly RepositoryItemTextEdit repositoryItemTextEdit;
        /// <summary>
        /// Check editor shared by the Select and Grouping columns.
        /// </summary>
        private readonly RepositoryItemCheckEdit selectEdit;
        /// <summary>
        /// Backing value for BackColor; field initializers run before any constructor, so it holds
        /// a color even if BackColor is read before gridView exists.
        /// </summary>
        private Color backColor = SystemColors.Window;

        public CriteriaList CriteriaList
        {
            get
            {
                return this.owner;
            }
        }

        public IDiagramPane DiagramPane
        {
            get
            {
                return this.ownerPane;
            }
        }

        /// <summary>
        /// Row handle of the focused row. Sorting, grouping and filtering are turned off, and the
        /// handlers use this value directly as an index into CriteriaList.
        /// </summary>
        public int CurrentRow
        {
            get
            {
                return this.gridView.FocusedRowHandle;
            }
            set
            {
                this.gridView.FocusedRowHandle = value;
            }
        }

        /// <summary>
        /// Uses AbsoluteIndex, the order in which the column was added, not its visible position,
        /// so hidden columns still count; the setter expects the same index.
        /// </summary>
        public int CurrentColumn
        {
            get
            {
                return this.gridView.FocusedColumn.AbsoluteIndex;
            }
            set
            {
                this.gridView.FocusedColumn = this.gridView.Columns[value];
            }
        }

        /// <summary>
        /// The setter applies the font to the base control, then sets every appearance of every
        /// view to CriteriaListFont from the options rather than to value, so grid text follows the
        /// options font.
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

                foreach (BaseView viewItem in this.ViewCollection)
                {
                    foreach (AppearanceObject appear in viewItem.Appearance)
                    {
                        appear.Font = this.CriteriaList.QueryBuilder.CriteriaListOptions.CriteriaListFont;
                    }
                }
            }
        }

        /// <summary>
        /// Only the row appearance takes the color. The null check covers a set that arrives before
        /// the constructor body creates gridView; the constructor later copies backColor into the
        /// row appearance.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;

                if (this.gridView != null)
                {
                    this.gridView.Appearance.Row.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DevExpressCriteriaListControl"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public DevExpressCriteriaListControl(ControlOwner owner)
        {
            // The cast and pane lookup come first because every step below reads QueryBuilder
            // options through CriteriaList.
            this.owner = (CriteriaList)owner;
            this.ownerPane = this.CriteriaList.UnionSubQuery.DiagramPane;

            // An expression editor object, or a custom builder for Output or All, enables the
            // builder on the expression column; the next block does the same for condition columns
            // with Conditions or All.
            if ((this.CriteriaList.QueryBuilder.ExpressionEditor != null)
                || (this.CriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.Output)
                || (this.CriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.All))
            {
                this.hasExpressionEditor = true;
            }

            if ((this.CriteriaList.QueryBuilder.ExpressionEditor != null)
                || (this.CriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.Conditions)
                || (this.CriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.All))
            {
                this.hasSubqueryEditor = true;
            }

            // DisableDirectEditingIn of Output or All blocks typing in the expression column;
            // Conditions or All does so for the condition columns.
            if ((this.CriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.Output)
                || (this.CriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.All))
            {
                this.hideExpressionButton = true;
            }

            if ((this.CriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.Conditions)
                || (this.CriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.All))
            {
                this.hideSubqueryButton = true;
            }

            // BeginInit and EndInit bracket the view setup and column creation. Sorting, grouping,
            // filtering, column moving, and adding or deleting rows through the grid are all off,
            // so row handles stay in list order and rows change only through the criteria list.
            this.gridView = new GridView();
            this.gridView.BeginInit();
            this.gridView.Name = "gridView";
            this.gridView.GridControl = this;
            this.gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            // Tab leaves the grid instead of moving between cells.
            this.gridView.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.InvertSelection = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // Arrow keys at a row's end do not move focus to the next row.
            this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
            this.gridView.BorderStyle = this.CriteriaList.QueryBuilder.FlatBorders ? BorderStyles.Flat : BorderStyles.Style3D;
            this.gridView.Appearance.Row.BackColor = this.backColor;
            this.gridView.ShowGridMenu += this.HandlerCriteriaList_GridMenu;
            this.gridView.ShowingEditor += this.Handler_ShowingEditor;
            this.gridView.FocusedRowChanged += this.HandlerCriteriaListFocusedRowChanged;
            this.gridView.KeyDown += this.Handler_CriteriaListKeyDown;
            // Wired before any column exists because every column is unbound and gets its data
            // only through this handler.
            this.gridView.CustomUnboundColumnData += this.GridCustomUnboundColumnData;

            // Adding order fixes the indexes 0 through 9 used by CurrentColumn and the cell-value
            // events; inserting a column here would shift every later index.
            this.column0 = this.gridView.Columns.Add();
            this.columnExpression = this.gridView.Columns.Add();
            this.columnAggregate = this.gridView.Columns.Add();
            this.columnAlias = this.gridView.Columns.Add();
            this.columnSortType = this.gridView.Columns.Add();
            this.columnSortOrder = this.gridView.Columns.Add();
            this.columnGrouping = this.gridView.Columns.Add();
            this.columnGroupingType = this.gridView.Columns.Add();
            this.columnConditionType = this.gridView.Columns.Add();
            this.criterionColumns.Add(this.gridView.Columns.Add());

            this.gridView.EndInit();
            this.Name = "gridList";
            // The configured view is registered and made MainView only after EndInit.
            this.ViewCollection.Add(this.gridView);
            this.MainView = this.gridView;
            this.Dock = DockStyle.Fill;
            this.DoubleBuffered = true;

            // Lets OnDragOver and OnDragDrop receive field-list drags.
            this.AllowDrop = true;

            // Alt shortcuts for moving, removing and inserting rows go through ProcessGridKey, at
            // control level, rather than the view's KeyDown.
            this.ProcessGridKey += this.Handler_CriteriaListGridKey;

            // Each repository item is added to RepositoryItems so this control owns it and columns
            // can use it as ColumnEdit.
            this.reponseFieldComboBox = new RepositoryItemComboBox();
            // Enter prepares and fills the combo, BeforeShowMenu replaces its context menu,
            // DrawItem paints the entries and SelectedIndexChanged commits a pick at once.
            this.reponseFieldComboBox.Enter += this.Handler_CriteriaListEditorEnter;
            this.reponseFieldComboBox.BeforeShowMenu += this.Handler_CriteriaListBeforeShowMenu;
            this.reponseFieldComboBox.DrawItem += this.Handler_ResponseFieldComboBoxDrawItem;
            this.reponseFieldComboBox.SelectedIndexChanged += this.Handler_CriteriaListSelectedIndexChanged;
            this.RepositoryItems.Add(this.reponseFieldComboBox);

            this.repositoryComboBox = new RepositoryItemComboBox();
            // The ellipsis button is what Handler_CriteriaListButtonClick treats as the expression
            // button.
            this.repositoryComboBox.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
            this.repositoryComboBox.Enter += this.Handler_CriteriaListEditorEnter;
            this.repositoryComboBox.BeforeShowMenu += this.Handler_CriteriaListBeforeShowMenu;
            this.repositoryComboBox.DrawItem += this.Handler_ResponseFieldComboBoxDrawItem;
            this.repositoryComboBox.SelectedIndexChanged += this.Handler_CriteriaListSelectedIndexChanged;
            this.repositoryComboBox.ButtonClick += this.Handler_CriteriaListButtonClick;
            this.RepositoryItems.Add(this.repositoryComboBox);

            this.repositoryFieldButtonEdit = new RepositoryItemButtonEdit();
            this.repositoryFieldButtonEdit.Enter += this.Handler_CriteriaListEditorEnter;
            this.repositoryFieldButtonEdit.BeforeShowMenu += this.Handler_CriteriaListBeforeShowMenu;
            this.repositoryFieldButtonEdit.ButtonClick += this.Handler_CriteriaListButtonClick;
            this.RepositoryItems.Add(this.repositoryFieldButtonEdit);

            this.repositoryItemTextEdit = new RepositoryItemTextEdit();
            this.repositoryItemTextEdit.Enter += this.Handler_CriteriaListEditorEnter;
            this.repositoryItemTextEdit.BeforeShowMenu += this.Handler_CriteriaListBeforeShowMenu;
            this.RepositoryItems.Add(this.repositoryItemTextEdit);

            this.selectEdit = new RepositoryItemCheckEdit();
            this.selectEdit.CheckedChanged += this.Handler_SelectEditCheckedChanged;
            this.RepositoryItems.Add(this.selectEdit);

            // Each column gets equal Name and FieldName, and a width of 0 in the options hides it
            // from the start. Select is a Boolean column edited with the shared check box.
            this.column0.Name = this.column0.FieldName = "Select";
            this.column0.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaOutput, Helpers.strCriteriaOutput);
            this.column0.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.OutputColumnWidth;
            this.column0.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.OutputColumnWidth > 0;
            this.column0.UnboundType = UnboundColumnType.Boolean;
            this.column0.ColumnEdit = this.selectEdit;

            this.columnExpression.Name = this.columnExpression.FieldName = "Expression";
            this.columnExpression.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaExpression, Helpers.strCriteriaExpression);
            this.columnExpression.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.ExpressionColumnWidth;
            this.columnExpression.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.ExpressionColumnWidth > 0;
            this.columnExpression.UnboundType = UnboundColumnType.String;
            // With an expression editor the expression cell offers the ellipsis combo; otherwise
            // the plain combo.
            if (this.hasExpressionEditor)
            {
                this.columnExpression.ColumnEdit = this.repositoryComboBox;
            }
            else
            {
                this.columnExpression.ColumnEdit = this.reponseFieldComboBox;
            }

            this.columnAggregate.Name = this.columnAggregate.FieldName = "Aggregate";
            this.columnAggregate.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaAggregate, Helpers.strCriteriaAggregate);
            this.columnAggregate.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.AggregateColumnWidth;
            this.columnAggregate.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.AggregateColumnWidth > 0;
            this.columnAggregate.UnboundType = UnboundColumnType.String;
            this.columnAggregate.ColumnEdit = this.reponseFieldComboBox;

            // The alias column's field name is KeyWord; the handlers compare column objects, not
            // names, so the name only labels the column.
            this.columnAlias.Name = this.columnAlias.FieldName = "KeyWord";
            this.columnAlias.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaAlias, Helpers.strCriteriaAlias);
            this.columnAlias.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.AliasColumnWidth;
            this.columnAlias.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.AliasColumnWidth > 0;
            this.columnAlias.UnboundType = UnboundColumnType.String;
            this.columnAlias.ColumnEdit = this.repositoryItemTextEdit;

            this.columnSortType.Name = this.columnSortType.FieldName = "SortType";
            this.columnSortType.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaSortType, Helpers.strCriteriaSortType);
            this.columnSortType.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.SortTypeColumnWidth;
            this.columnSortType.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.SortTypeColumnWidth > 0;
            this.columnSortType.UnboundType = UnboundColumnType.String;
            this.columnSortType.ColumnEdit = this.reponseFieldComboBox;

            this.columnSortOrder.Name = this.columnSortOrder.FieldName = "SortOrder";
            this.columnSortOrder.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaSortOrder, Helpers.strCriteriaSortOrder);
            this.columnSortOrder.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.SortOrderColumnWidth;
            this.columnSortOrder.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.SortOrderColumnWidth > 0;
            this.columnSortOrder.UnboundType = UnboundColumnType.String;
            this.columnSortOrder.ColumnEdit = this.reponseFieldComboBox;

            this.columnGrouping.Name = this.columnGrouping.FieldName = "Grouping";
            this.columnGrouping.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaGrouping, Helpers.strCriteriaGrouping);
            this.columnGrouping.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.GroupingColumnWidth;
            this.columnGrouping.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.GroupingColumnWidth > 0;
            // Grouping is a Boolean column sharing the check editor with Select; its header also
            // gets a custom check glyph.
            this.columnGrouping.UnboundType = UnboundColumnType.Boolean;
            this.columnGrouping.ColumnEdit = this.selectEdit;

            this.columnGroupingType.Name = this.columnGroupingType.FieldName = "GroupingType";
            this.columnGroupingType.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaGroupBy, Helpers.strCriteriaGroupBy);
            this.columnGroupingType.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.GroupingTypeColumnWidth;
            this.columnGroupingType.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.GroupingTypeColumnWidth > 0;
            this.columnGroupingType.UnboundType = UnboundColumnType.String;
            this.columnGroupingType.ColumnEdit = this.reponseFieldComboBox;

            this.columnConditionType.Name = this.columnConditionType.FieldName = "CriteriaType";
            this.columnConditionType.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaCriteriaType, Helpers.strCriteriaCriteriaType);
            this.columnConditionType.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionTypeColumnWidth;
            this.columnConditionType.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionTypeColumnWidth > 0;
            this.columnConditionType.UnboundType = UnboundColumnType.String;
            this.columnConditionType.ColumnEdit = this.reponseFieldComboBox;

            // The first condition column gets the Criteria caption; every later one gets the Or
            // caption through AddOrColumn.
            this.criterionColumns[0].Name = this.criterionColumns[0].FieldName = "Criteria";
            this.criterionColumns[0].Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaCriteria, Helpers.strCriteriaCriteria);
            this.criterionColumns[0].Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth;
            this.criterionColumns[0].Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth > 0;
            this.criterionColumns[0].UnboundType = UnboundColumnType.String;
            // With a subquery editor condition cells get the button edit; otherwise the plain text
            // edit.
            if (this.hasSubqueryEditor)
            {
                this.criterionColumns[0].ColumnEdit = this.repositoryFieldButtonEdit;
            }
            else
            {
                this.criterionColumns[0].ColumnEdit = this.repositoryItemTextEdit;
            }

            // The data source is set after the fixed columns are configured and before the extra
            // Or columns are added; the proxy wraps the same CriteriaList.
            this.listProxy = new CriteriaListProxy(this.CriteriaList);
            this.DataSource = this.listProxy;

            // Adds InitialOrColumnsCount Or columns after Criteria; a count of 2 gives Criteria,
            // Condition1 and Condition2. FillList adds more later when an item holds more
            // conditions.
            for (int columnsCount = 0; columnsCount < this.CriteriaList.QueryBuilder.CriteriaListOptions.InitialOrColumnsCount; columnsCount++)
            {
                this.AddOrColumn();
            }

            // These three handlers are attached last, so the widths set above are not written back
            // into the options.
            this.gridView.ColumnWidthChanged += this.HandlerCriteriaList_ColumnWidthChanged;
            this.gridView.CustomDrawColumnHeader += this.GridCustomDrawColumnHeader;
            this.gridView.Click += this.GridViewClick;

            // The query builder is told about the control only after it is fully built, so its
            // handler can read or change any column or editor.
            this.CriteriaList.QueryBuilder.OnCriteriaListControlInitialization(this);
        }

        /// <summary>
        /// Marks the control disposed before detaching, so a FillList triggered during teardown
        /// returns early; then removes the handlers attached in the constructor from the grid, the
        /// view and each repository item before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.disposed = true;

            this.ProcessGridKey -= this.Handler_CriteriaListGridKey;
            this.gridView.ShowGridMenu -= this.HandlerCriteriaList_GridMenu;
            this.gridView.ShowingEditor -= this.Handler_ShowingEditor;
            this.gridView.FocusedRowChanged -= this.HandlerCriteriaListFocusedRowChanged;
            this.gridView.KeyDown -= this.Handler_CriteriaListKeyDown;
            this.gridView.ColumnWidthChanged -= this.HandlerCriteriaList_ColumnWidthChanged;

            this.gridView.CustomDrawColumnHeader -= this.GridCustomDrawColumnHeader;

            this.gridView.CustomUnboundColumnData -= this.GridCustomUnboundColumnData;

            this.reponseFieldComboBox.Enter -= this.Handler_CriteriaListEditorEnter;
            this.reponseFieldComboBox.BeforeShowMenu -= this.Handler_CriteriaListBeforeShowMenu;
            this.reponseFieldComboBox.DrawItem -= this.Handler_ResponseFieldComboBoxDrawItem;
            this.reponseFieldComboBox.SelectedIndexChanged -= this.Handler_CriteriaListSelectedIndexChanged;

            this.repositoryComboBox.Enter -= this.Handler_CriteriaListEditorEnter;
            this.repositoryComboBox.BeforeShowMenu -= this.Handler_CriteriaListBeforeShowMenu;
            this.repositoryComboBox.DrawItem -= this.Handler_ResponseFieldComboBoxDrawItem;
            this.repositoryComboBox.SelectedIndexChanged -= this.Handler_CriteriaListSelectedIndexChanged;
            this.repositoryComboBox.ButtonClick -= this.Handler_CriteriaListButtonClick;

            this.repositoryFieldButtonEdit.Enter -= this.Handler_CriteriaListEditorEnter;
            this.repositoryFieldButtonEdit.BeforeShowMenu -= this.Handler_CriteriaListBeforeShowMenu;
            this.repositoryFieldButtonEdit.ButtonClick -= this.Handler_CriteriaListButtonClick;

            this.repositoryItemTextEdit.Enter -= this.Handler_CriteriaListEditorEnter;
            this.repositoryItemTextEdit.BeforeShowMenu -= this.Handler_CriteriaListBeforeShowMenu;

            this.selectEdit.CheckedChanged -= this.Handler_SelectEditCheckedChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Alt alone with Up, Down, Delete or Insert moves, removes or inserts the focused item
        /// through its own menu handlers, hiding the editor first. With Count 5, Up works on rows 1
        /// to 4, Down on rows 0 to 2, and Delete and Insert on rows 0 to 3. So the last row is
        /// never removed or used for an insert, and Down never moves an item into the last
        /// position. A key that is acted on is marked handled.
        /// </summary>
        private void Handler_CriteriaListGridKey(object sender, KeyEventArgs e)
        {
            if (e.Alt && !e.Shift && !e.Control)
            {
                if (this.CurrentRow < this.CriteriaList.Count)
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (this.CurrentRow > 0)
                        {
                            this.gridView.HideEditor();
                            this.CriteriaList[this.CurrentRow].MenuHandlerMoveUp(this, EventArgs.Empty);
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (this.CurrentRow < (this.CriteriaList.Count - 2))
                        {
                            this.gridView.HideEditor();
                            this.CriteriaList[this.CurrentRow].MenuHandlerMoveDown(this, EventArgs.Empty);
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        if (this.CurrentRow < (this.CriteriaList.Count - 1))
                        {
                            this.gridView.HideEditor();
                            this.CriteriaList[this.CurrentRow].MenuHandlerRemove(this, EventArgs.Empty);
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Insert)
                    {
                        if (this.CurrentRow < (this.CriteriaList.Count - 1))
                        {
                            this.gridView.HideEditor();
                            this.CriteriaList[this.CurrentRow].MenuHandlerInsertEmpty(this, EventArgs.Empty);
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain Enter on the Select or Grouping column toggles the check box. ShowEditor opens it,
        /// or leaves ActiveEditor null when ShowingEditor refuses the cell. The toggle raises
        /// CheckedChanged, which commits the value. The cast holds because both columns use
        /// selectEdit.
        /// </summary>
        private void Handler_CriteriaListKeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && !e.Shift && !e.Control)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((this.gridView.FocusedColumn == this.column0) || (this.gridView.FocusedColumn == this.columnGrouping))
                    {
                        this.gridView.ShowEditor();

                        if (this.gridView.ActiveEditor != null)
                        {
                            var checkBox = (CheckEdit)this.gridView.ActiveEditor;
                            checkBox.Checked = !checkBox.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closing the editor right after a pick sends the value to the item through the unbound
        /// setter instead of waiting for the user to leave the cell.
        /// </summary>
        private void Handler_CriteriaListSelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridView.CloseEditor();
        }

        /// <summary>
        /// Commits a check box change at once, the same way a combo pick is committed.
        /// </summary>
        private void Handler_SelectEditCheckedChanged(object sender, EventArgs e)
        {
            this.gridView.CloseEditor();
        }

        /// <summary>
        /// Turns off the grid's own row menu. When the focused row is a real item, it asks that
        /// item to build its menu and has the query builder show it at the mouse position in client
        /// coordinates. Focus outside 0 to Items.Count - 1 shows no menu.
        /// </summary>
        private void HandlerCriteriaList_GridMenu(object Sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                e.Allow = false;

                if ((this.CurrentRow >= 0) && (this.CurrentRow < this.CriteriaList.Items.Count))
                {
                    var p = (CriteriaItem)this.CriteriaList.Items[this.CurrentRow];
                    p.GetPopupMenu();

                    this.CriteriaList.QueryBuilder.PopupMenuPopup(this, p, this.PointToClient(Control.MousePosition));
                }
            }
        }

        /// <summary>
        /// Appends one condition column. The name uses the count before adding, so the column
        /// placed at list index n is named Condition n. Width and visibility come from
        /// ConditionColumnWidth, and the editor follows hasSubqueryEditor like the Criteria column.
        /// </summary>
        private void AddOrColumn()
        {
            GridColumn newColumn = this.gridView.Columns.Add();
            newColumn.Name = newColumn.FieldName = "Condition" + this.criterionColumns.Count;
            newColumn.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaOr, Helpers.strCriteriaOr);
            newColumn.Width = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth;
            newColumn.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth > 0;
            newColumn.UnboundType = UnboundColumnType.String;
            if (this.hasSubqueryEditor)
            {
                newColumn.ColumnEdit = this.repositoryFieldButtonEdit;
            }
            else
            {
                newColumn.ColumnEdit = this.repositoryItemTextEdit;
            }

            this.criterionColumns.Add(newColumn);
        }

        public void FillList()
        {
            // Does nothing after disposal or while the query builder is disposing.
            if (this.disposed)
            {
                return;
            }

            if (this.CriteriaList.QueryBuilder.IsDisposing)
            {
                return;
            }

            // columnsCount ends as one more than the largest ConditionCount, and never below
            // InitialOrColumnsCount + 1. InitialOrColumnsCount 2 starts it at 3, and an item with
            // ConditionCount 4 raises it to 5, so two columns are appended below. Any item with
            // Grouping set makes the condition type column visible when its width option is
            // positive.
            int columnsCount = this.CriteriaList.QueryBuilder.CriteriaListOptions.InitialOrColumnsCount + 1;
            bool conditionTypeVisible = false;

            for (int c = 0; c < this.CriteriaList.Count; c++)
            {
                if (this.CriteriaList[c].ConditionCount >= columnsCount)
                {
                    columnsCount = this.CriteriaList[c].ConditionCount + 1;
                }

                if (this.CriteriaList[c].Grouping)
                {
                    conditionTypeVisible = this.CriteriaList.QueryBuilder.CriteriaListOptions.ConditionTypeColumnWidth > 0;
                }
            }

            // Without MS-style grouping, Aggregate and Grouping show when their widths are
            // positive and the grouping type column hides. With it, the single grouping type
            // column takes the place of Aggregate, Grouping and condition type.
            if (!this.CriteriaList.QueryBuilder.CriteriaListOptions.UseMSStyleGrouping)
            {
                this.columnAggregate.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.AggregateColumnWidth > 0;
                this.columnGrouping.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.GroupingColumnWidth > 0;
                this.columnGroupingType.Visible = false;
                this.columnConditionType.Visible = conditionTypeVisible;
            }
            else
            {
                this.columnAggregate.Visible = false;
                this.columnGrouping.Visible = false;
                this.columnGroupingType.Visible = this.CriteriaList.QueryBuilder.CriteriaListOptions.GroupingTypeColumnWidth > 0;
                this.columnConditionType.Visible = false;
            }

            // Only adds columns; extra columns from earlier fills stay.
            for (int c = this.criterionColumns.Count; c < columnsCount; c++)
            {
                this.AddOrColumn();
            }

            // RefreshData re-reads every unbound cell; BestFitColumns then sizes the columns to
            // their content when AutoSizeColumns is on.
            this.gridView.RefreshData();

            if (this.CriteriaList.QueryBuilder.CriteriaListOptions.AutoSizeColumns)
            {
                this.gridView.BestFitColumns();
            }
        }

        /// <summary>
        /// ComboBoxEdit derives from ButtonEdit, which derives from TextEdit. So a combo sender
        /// runs all three blocks below, a button edit runs the last two, and a later block can
        /// overwrite the TextEditStyle an earlier one set.
        /// </summary>
        private void Handler_CriteriaListEditorEnter(object sender, EventArgs e)
        {
            ComboBoxEdit cb = sender as ComboBoxEdit;
            if (cb != null)
            {
                // The expression column blocks typing when hideExpressionButton is set, and other
                // combos allow it. The list is then rebuilt for the focused column, and the first
                // entry whose text equals the cell value is selected.
                GridColumn col = this.gridView.FocusedColumn;
                if ((col == this.columnExpression) && this.hideExpressionButton)
                {
                    cb.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }
                else
                {
                    cb.Properties.TextEditStyle = TextEditStyles.Standard;
                }

                this.FillCombobox(cb);

                for (int idx = 0; idx < cb.Properties.Items.Count; idx++)
                {
                    if (cb.EditValue.ToString() == cb.Properties.Items[idx].ToString())
                    {
                        cb.SelectedIndex = idx;

                        break;
                    }
                }
            }

            var bcb = sender as ButtonEdit;

            if (bcb != null)
            {
                // Typing is blocked in the expression column, or in a condition column, when that
                // column's hide flag is set; for combos this block decides the final style.
                if (((this.gridView.FocusedColumn == this.columnExpression) && this.hideExpressionButton)
                    || (this.criterionColumns.Contains(this.gridView.FocusedColumn) && this.hideSubqueryButton))
                {
                    bcb.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }
                else
                {
                    bcb.Properties.TextEditStyle = TextEditStyles.Standard;
                }
            }

            var edit = sender as TextEdit;

            if (edit != null)
            {
                // Condition cells become read-only when hideSubqueryButton is set, and every other
                // cell is made editable; this covers the shared text edit and the button edits
                // alike.
                if (this.criterionColumns.Contains(this.gridView.FocusedColumn))
                {
                    if (this.hideSubqueryButton)
                    {
                        edit.Properties.ReadOnly = true;
                    }
                    else
                    {
                        edit.Properties.ReadOnly = false;
                    }
                }
                else
                {
                    edit.Properties.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Paints every entry itself: highlight background and text for the selected entry, window
        /// background and the combo's fore color for the rest.
        /// </summary>
        private void Handler_ResponseFieldComboBoxDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            ComboBoxEdit combobox = (ComboBoxEdit)sender;
            var state = e.State & DrawItemState.Selected;
            const DrawItemState selectedLocal = DrawItemState.Selected;

            if (state == selectedLocal)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds); 
            }

            Color textColor = state == selectedLocal ? SystemColors.HighlightText : combobox.ForeColor;

            // For index -1 only the background is painted and Handled stays false.
            if (e.Index != -1)
            {
                if (combobox.Properties.Items[e.Index] is NamePair)
                {
                    NamePair item = (NamePair)combobox.Properties.Items[e.Index];

                    // In the open list NamePair entries get a glyph area one row-height wide. With
                    // bounds at x 0, width 200 and height 16, a "*" entry draws its text at x 16.
                    // A source entry, with "*" or an empty secondary part, draws the not-qualified
                    // icon at x 0 and its text at x 16. A field entry is indented: the qualified
                    // icon sits at x 16 and the field name at x 30, width 170.
                    if (combobox.IsPopupOpen)
                    {
                        var icoQualified = CyviNix.SyveVio.Properties.Resources.Qualified;
                        var icoNotQualified = CyviNix.SyveVio.Properties.Resources.NotQualified;
                        Rectangle rc1 = e.Bounds;
                        rc1.Width = e.Bounds.Height;

                        Rectangle rc2 = e.Bounds;
                        rc2.X += e.Bounds.Height;
                        rc2.Width -= e.Bounds.Height;

                        if (item.Primary == "*")
                        {
                            TextRenderer.DrawText(e.Graphics, item.Primary, combobox.Font, rc2, textColor, TextFormatFlags.Default);
                        }
                        else if ((item.Secondary == "*") || string.IsNullOrEmpty(item.Secondary))
                        {
                            e.Graphics.DrawIcon(icoNotQualified, rc1.X, rc1.Y);

                            TextRenderer.DrawText(e.Graphics, item.ToString(), combobox.Font, rc2, textColor, TextFormatFlags.Default);
                        }
                        else
                        {
                            rc1.X += e.Bounds.Height;
                            e.Graphics.DrawIcon(icoQualified, rc1.X, rc1.Y);
                            rc2.X += e.Bounds.Height - 2;

                            rc2.Width -= e.Bounds.Height - 2;
                            TextRenderer.DrawText(e.Graphics, item.Secondary, combobox.Font, rc2, textColor, TextFormatFlags.Default);
                        }
                    }
                    else
                    {
                        // The closed box draws the pair's ToString text across the full bounds.
                        TextRenderer.DrawText(e.Graphics, item.ToString(), combobox.Font, e.Bounds, textColor, TextFormatFlags.Default);
                    }
                }
                else
                {
                    // Any other entry is drawn as a string.
                    TextRenderer.DrawText(e.Graphics, (string)combobox.Properties.Items[e.Index], combobox.Font, e.Bounds, textColor,
                        TextFormatFlags.Default);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Only the expression and condition columns get a custom menu; the others keep the
        /// editor's own. Here the editor's items are cleared and a WinForms ContextMenu is shown in
        /// their place.
        /// </summary>
        void Handler_CriteriaListBeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            if ((this.gridView.FocusedColumn != this.columnExpression)
                && !this.criterionColumns.Contains(this.gridView.FocusedColumn))
            {
                return;
            }

            e.Menu.Items.Clear();

            ContextMenu aMenu = new ContextMenu();

            Menu.MenuItemCollection items = aMenu.MenuItems;
            items.Clear();

            // The expression builder entry appears only when the matching editor is available, and
            // it is made the menu's default item.
            if (((this.gridView.FocusedColumn == this.columnExpression) && this.hasExpressionEditor)
                || (this.criterionColumns.Contains(this.gridView.FocusedColumn) && this.hasSubqueryEditor))
            {
                MenuItem miExpBuilder = aMenu.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.ExpressionBuilder, Helpers.strExpressionBuilder), this.Handler_CriteriaListExpressionBuilder);
                miExpBuilder.DefaultItem = true;
            }

            // Insert subquery is always offered and runs HandlerSubQueryEditor.
            aMenu.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.InsertSubQuery, Helpers.strInsertSubQuery), this.HandlerSubQueryEditor);

            // The edit submenu follows the active text editor's state. Undo needs CanUndo; Cut,
            // Copy and Delete need a selection; Paste needs text on the clipboard; Select all is
            // off when the whole text is already selected.
            if (this.gridView.ActiveEditor is TextEdit)
            {
                MenuItem mi = aMenu.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.EditSubMenu, Helpers.strEditSubMenu));
                mi.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.Undo, Helpers.strUndo), this.Handler_CriteriaListUndoClick).Enabled = ((TextEdit)this.gridView.ActiveEditor).CanUndo;
                mi.MenuItems.Add("-");
                mi.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.Cut, Helpers.strCut), this.Handler_CriteriaListCutClick).Enabled = ((TextEdit)this.gridView.ActiveEditor).SelectionLength > 0;
                mi.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.Copy, Helpers.strCopy), this.Handler_CriteriaListCopyClick).Enabled = ((TextEdit)this.gridView.ActiveEditor).SelectionLength > 0;
                mi.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.Paste, Helpers.strPaste), this.Handler_CriteriaListPasteClick).Enabled = Clipboard.ContainsText();
                mi.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.Delete, Helpers.strDelete), this.Handler_CriteriaListDeleteTextClick).Enabled = ((TextEdit)this.gridView.ActiveEditor).SelectionLength > 0;
                mi.MenuItems.Add("-");
                mi.MenuItems.Add(Helpers.Localizer.GetString(LocalizationName.SelectAll, Helpers.strSelectAll), this.Handler_CriteriaListSelectAllTextClick).Enabled = !((TextEdit)this.gridView.ActiveEditor).SelectionLength.Equals(((Control)this.gridView.ActiveEditor).Text.Length);
            }

            // The query builder gets the built menu and the focused item before it is shown; the
            // lookup uses CurrentRow directly, so this path expects focus on a valid row.
            this.CriteriaList.QueryBuilder.ValidatePopupMenu((Control)sender, (CriteriaItem)this.CriteriaList.Items[this.CurrentRow], aMenu);
            aMenu.Show((Control)sender, e.Location);
        }

        /// <summary>
        /// Each edit command casts the active editor to TextEdit and discards any exception, a
        /// failed cast included, so a failing command leaves the text as it was without an error.
        /// </summary>
        private void Handler_CriteriaListUndoClick(object sender, EventArgs e)
        {
            if (this.gridView.ActiveEditor != null)
            {
                try
                {
                    ((TextEdit)this.gridView.ActiveEditor).Undo();
                }
                catch
                {
                }
            }
        }

        private void Handler_CriteriaListCutClick(object sender, EventArgs e)
        {
            if (this.gridView.ActiveEditor != null)
            {
                try
                {
                    ((TextEdit)this.gridView.ActiveEditor).Cut();
                }
                catch
                {
                }
            }
        }

        private void Handler_CriteriaListCopyClick(object sender, EventArgs e)
        {
            if (this.gridView.ActiveEditor != null)
            {
                try
                {
                    ((TextEdit)this.gridView.ActiveEditor).Copy();
                }
                catch
                {
                }
            }
        }

        private void Handler_CriteriaListPasteClick(object sender, EventArgs e)
        {
            if (this.gridView.ActiveEditor != null)
            {
                try
                {
                    ((TextEdit)this.gridView.ActiveEditor).Paste();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Setting SelectedText to an empty string removes the selected text.
        /// </summary>
        private void Handler_CriteriaListDeleteTextClick(object sender, EventArgs e)
        {
            if (this.gridView.ActiveEditor != null)
            {
                try
                {
                    ((TextEdit)this.gridView.ActiveEditor).SelectedText = "";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// SelectAll is called on the base editor, so no cast is needed here.
        /// </summary>
        private void Handler_CriteriaListSelectAllTextClick(object sender, EventArgs e)
        {
            if (this.gridView.ActiveEditor != null)
            {
                try
                {
                    this.gridView.ActiveEditor.SelectAll();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Cancels the editor for cells the focused item cannot edit, including rows past the end
        /// of the list, so those cells never open an editor.
        /// </summary>
        private void Handler_ShowingEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = !this.IsCriteriaListCanFocusCell(this.gridView.FocusedColumn, this.CurrentRow);
        }

        /// <summary>
        /// Acts only for the ellipsis button in the expression column or any button in a condition
        /// column. The editor is closed first so typed text reaches the item before its expression
        /// tree is read.
        /// </summary>
        private void Handler_CriteriaListButtonClick(object sender, ButtonPressedEventArgs e)
        {
            bool IsExpressionButton = false;

            if (this.gridView.FocusedColumn == this.columnExpression
                && e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                IsExpressionButton = true;
            }

            if (!IsExpressionButton && !this.criterionColumns.Contains(this.gridView.FocusedColumn))
            {
                return;
            }

            var cb = (ButtonEdit)sender;
            CriteriaItem crit = this.GetCriteriaByGridRow(this.CurrentRow);
            this.gridView.CloseEditor();
            this.gridView.RefreshEditor(true);

            if (crit == null)
            {
                return;
            }

            AstNode astNode;

            // The expression column reads the item's Expression tree; a condition column reads the
            // condition at its position in criterionColumns.
            if (this.gridView.FocusedColumn == this.columnExpression)
            {
                astNode = crit.Expression;
            }
            else if (this.criterionColumns.Contains(this.gridView.FocusedColumn))
            {
                astNode = crit.GetASTCondition(this.criterionColumns.IndexOf(this.gridView.FocusedColumn));
            }
            else
            {
                astNode = null;
            }

            // Subquery proxies found in that tree decide the action. With none, the expression
            // builder opens at once. Otherwise a menu lists the builder, a separator and one entry
            // per subquery, and pops up at the editor's bottom-left corner.
            var proxies = new ArrayList();

            if (astNode != null)
            {
                crit.CollectSubqueryProxiesByRootNode(proxies, astNode);
            }

            if (proxies.Count == 0)
            {
                this.Handler_CriteriaListExpressionBuilder(this, EventArgs.Empty);
            }
            else
            {
                crit.QueryBuilder.PopupMenuClear();
                crit.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString(LocalizationName.ExpressionBuilder, Helpers.strExpressionBuilder),
                    this.Handler_CriteriaListExpressionBuilder, true, false, true, null);
                crit.QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);
                crit.FillQueriesMenuItems(null, proxies);
                crit.QueryBuilder.PopupMenuCompleted();

                Rectangle r = cb.Bounds;
                crit.QueryBuilder.PopupMenuPopup(this, this.CriteriaList, new Point(r.Left, r.Bottom));
            }
        }

        /// <summary>
        /// Hands the focused cell's text to the query builder's custom expression builder, then
        /// refreshes the editor.
        /// </summary>
        private void Handler_CriteriaListExpressionBuilder(object sender, EventArgs e)
        {
            CriteriaItem crit = this.GetCriteriaByGridRow(this.CurrentRow);

            if (crit == null)
            {
                return;
            }

            // conditionIndex is -1 on the expression column, where ExpressionString is used; on a
            // condition column it picks the matching ConditionStrings entry.
            int conditionIndex = this.criterionColumns.IndexOf(this.gridView.FocusedColumn);
            string expression = (this.gridView.FocusedColumn == this.columnExpression)
                ? crit.ExpressionString
                : crit.ConditionStrings[conditionIndex];

            this.CriteriaList.QueryBuilder.OnCustomExpressionBuilder(this.CriteriaList.QueryBuilder, crit, this.CurrentColumn, this.CurrentRow,
                conditionIndex, expression);
            this.gridView.RefreshEditor(true);
        }

        /// <summary>
        /// Rebuilds the combo's items for the focused column of the current row. The loop body runs
        /// at most once, for CurrentRow, and ends with break, so when CurrentRow is at or past the
        /// list count the combo stays empty.
        /// </summary>
        public void FillCombobox(ComboBoxEdit cb)
        {
            int c;
            GridColumn col = this.gridView.FocusedColumn;
            var items = cb.Properties.Items;
            items.Clear();

            for (c = this.CurrentRow; c < this.CriteriaList.Count; c++)
            {
                CriteriaItem crit = this.GetCriteriaByGridRow(c);

                // The expression column lists "*" first when the syntax supports selecting all
                // fields and the asterisk is not hidden, then an entry for each datasource in the
                // FROM clause and one for each of its fields.
                if (col == this.columnExpression)
                {
                    if ((this.CriteriaList.QueryBuilder.SyntaxProvider != null)
                        && this.CriteriaList.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection()
                        && !this.CriteriaList.QueryBuilder.FieldListOptions.HideAsteriskItem)
                    {
                        cb.Properties.Items.Add(new NamePair("*"));
                    }
                    ArrayList dataSources = new ArrayList();
                    crit.CriteriaList.UnionSubQuery.FromClause.GetDatasources(dataSources);

                    for (int ds = 0; ds < dataSources.Count; ds++)
                    {
                        DataSource source = (DataSource)dataSources[ds];
                        SQLAliasObjectAlias alias = source.AliasAST;

                        // The source name is the alias written as SQL. Without an alias, or when
                        // the alias writes as empty, only plain object sources fall back to their
                        // qualified name; other sources are skipped.
                        string sourceName;
                        if (alias != null)
                            sourceName =
                                (alias.Alias).SimpleSQL(alias.SQLContext.SQLBuilderExpression);
                        else
                        {
                            if (!(source is DataSourceObject))
                                continue;

                            sourceName =
                                ((SQLFromObject)((source).FromSource)).FromObj.QualifiedName;
                        }

                        if (string.IsNullOrEmpty(sourceName))
                        {
                            if (!(source is DataSourceObject))
                                continue;

                            sourceName =
                                ((SQLFromObject)((source).FromSource)).FromObj.QualifiedName;
                        }

                        // A source entry is added only when a syntax provider exists: source with
                        // "*" when all-fields selection is allowed, otherwise source with an empty
                        // field part, which DrawItem shows with the not-qualified icon.
                        if (this.CriteriaList.QueryBuilder.SyntaxProvider != null)
                        {
                            if (this.CriteriaList.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection()
                                && !this.CriteriaList.QueryBuilder.FieldListOptions.HideAsteriskItem)
                            {
                                cb.Properties.Items.Add(new NamePair(sourceName, "*"));
                            }
                            else
                            {
                                cb.Properties.Items.Add(new NamePair(sourceName, ""));
                            }
                        }

                        for (int f = 0; f < (source).FromSource.FieldList.Count; f++)
                        {
                            string alias2 = null;
                            MetadataField field = (source).FromSource.FieldList[f];

                            // Alternate names are used when UseAltNames is on and the field has
                            // one. They stay bare when quoting is None, or when the name is a
                            // valid identifier and quoting is not forced; otherwise they are
                            // wrapped in the provider's quote characters. Without an alternate
                            // name the field's qualified name is used.
                            if (this.CriteriaList.QueryBuilder.UseAltNames && !string.IsNullOrEmpty(field.AltName))
                            {
                                if ((this.CriteriaList.SQLContext.SQLBuilderExpression.QuoteIdentifiers == IdentQuotation.None)
                                    || ((this.CriteriaList.SQLContext.IsValidIdent(field.AltName)
                                    && (this.CriteriaList.SQLContext.SQLBuilderExpression.QuoteIdentifiers != IdentQuotation.AlwaysQuoteIdentifiers))))
                                {
                                    alias2 = field.AltName;
                                }
                                else
                                {
                                    alias2 = this.CriteriaList.SQLContext.SyntaxProvider.QuoteBegin + field.AltName
                                        + this.CriteriaList.SQLContext.SyntaxProvider.QuoteEnd;
                                }
                            }

                            if (string.IsNullOrEmpty(alias2))
                            {
                                alias2 = field.Name.QualifiedName;
                            }

                            cb.Properties.Items.Add(new NamePair(sourceName, alias2));
                        }
                    }
                }
                else if (col == this.columnAggregate)
                {
                    // Aggregate choices come from the item itself.
                    List<string> aggregateList = new List<string>();
                    crit.GetAggregateStringList(aggregateList);

                    foreach (string item in aggregateList)
                    {
                        cb.Properties.Items.Add(item);
                    }
                }
                else if (col == this.columnSortType)
                {
                    // Sort type choices are the base names, plus four NULLS FIRST and NULLS LAST
                    // variants when the syntax supports null ordering and the options show them.
                    cb.Properties.Items.AddRange(Helpers.SortTypeNames);

                    if ((this.CriteriaList.SQLContext.SyntaxProvider != null) && this.CriteriaList.SQLContext.SyntaxProvider.IsSupportNullOrdering()
                        && this.CriteriaList.QueryBuilder.CriteriaListOptions.ShowNullOrderingInSortTypeColumn)
                    {
                        cb.Properties.Items.Add(Helpers.Localizer.GetString(LocalizationName.SortTypeAscending, Helpers.strSortTypeAscending) + " NULLS FIRST");
                        cb.Properties.Items.Add(Helpers.Localizer.GetString(LocalizationName.SortTypeAscending, Helpers.strSortTypeAscending) + " NULLS LAST");
                        cb.Properties.Items.Add(Helpers.Localizer.GetString(LocalizationName.SortTypeDescending, Helpers.strSortTypeDescending) + " NULLS FIRST");
                        cb.Properties.Items.Add(Helpers.Localizer.GetString(LocalizationName.SortTypeDescending, Helpers.strSortTypeDescending) + " NULLS LAST");
                    }
                }
                else if (col == this.columnSortOrder)
                {
                    // Offers positions 1 to OrderByItemsCount - 1, plus OrderByItemsCount + 1 for
                    // an item that is not sorted yet. With 3 order-by items, a sorted item sees 1
                    // and 2 and an unsorted one sees 1, 2 and 4.
                    for (int mi = 1; mi < this.CriteriaList.OrderByItemsCount; mi++)
                    {
                        cb.Properties.Items.Add(mi.ToString());
                    }

                    if (crit.SortType == ItemSortType.None)
                    {
                        cb.Properties.Items.Add((this.owner.OrderByItemsCount + 1).ToString());
                    }
                }
                else if (col == this.columnGroupingType)
                {
                    List<string> strList = new List<string>();
                    crit.GetGroupingTypeStringList(strList);

                    foreach (string item in strList)
                    {
                        cb.Properties.Items.Add(item);
                    }
                }
                else if (col == this.columnConditionType)
                {
                    // The condition type column offers only Or and And, in that order.
                    cb.Properties.Items.Add(Helpers.ConditionTypes[(int)ConditionType.Or]);
                    cb.Properties.Items.Add(Helpers.ConditionTypes[(int)ConditionType.And]);
                }

                break;
            }
        }

        /// <summary>
        /// Returns the item at gridRow when 0 &lt;= gridRow &lt; Count, otherwise null; the loop
        /// runs at most once. All handlers use it so that negative handles and rows past the list
        /// count as having no item.
        /// </summary>
        private CriteriaItem GetCriteriaByGridRow(int gridRow)
        {
            int row = gridRow;

            while (row >= 0)
            {
                if (gridRow < this.CriteriaList.Count)
                {
                    return (this.CriteriaList[gridRow]);
                }

                break;
            }

            return null;
        }

        /// <summary>
        /// Puts a subquery template into the active editor at the caret, replacing any selection,
        /// and selects the inserted text. Any exception is discarded and the editor is left as it
        /// was at that point.
        /// </summary>
        private void HandlerSubQueryEditor(object sender, EventArgs e)
        {
            try
            {
                string insertString = "";

                BaseEdit cb = this.gridView.ActiveEditor;

                if (cb == null)
                {
                    return;
                }

                string strVal = "";
                int caretPos = 0;
                int selLength = 0;

                // Text and selection are read through the most specific type first; ComboBoxEdit
                // and ButtonEdit derive from TextEdit, so all three branches read the same
                // properties.
                if (cb is ComboBoxEdit)
                {
                    strVal = ((Control)cb).Text;
                    caretPos = ((ComboBoxEdit)cb).SelectionStart;
                    selLength = ((ComboBoxEdit)cb).SelectionLength;
                }
                else if (cb is ButtonEdit)
                {
                    strVal = ((Control)cb).Text;
                    caretPos = ((ButtonEdit)cb).SelectionStart;
                    selLength = ((ButtonEdit)cb).SelectionLength;
                }
                else if (cb is TextEdit)
                {
                    strVal = ((Control)cb).Text;
                    caretPos = ((TextEdit)cb).SelectionStart;
                    selLength = ((TextEdit)cb).SelectionLength;
                }

                // If the caret sits just after "(" and the selection ends just before ")", the
                // bracket template is used. For text IN () with caret 4 and no selection, index 3
                // holds "(" and index 4 holds ")". Otherwise condition columns get the simple
                // subquery template and other columns the correlated one.
                if ((strVal.Length > 0) && (caretPos > 0) && (caretPos <= strVal.Length) && (strVal[caretPos - 1] == '(')
                    && ((caretPos + selLength) < strVal.Length) && (strVal[caretPos + selLength] == ')'))
                {
                    insertString = Helpers.strInsertBetweenBrackets;
                }
                else if (this.criterionColumns.Contains(this.gridView.FocusedColumn))
                {
                    insertString = Helpers.strInsertSimpleSubQuery;
                }
                else
                {
                    insertString = Helpers.strInsertCorrelatedSubQuery;
                }

                if (cb is ComboBoxEdit)
                {
                    ((ComboBoxEdit)cb).SelectedText = insertString;
                    ((ComboBoxEdit)cb).SelectionStart = caretPos;
                    ((ComboBoxEdit)cb).SelectionLength = insertString.Length;
                }
                else if (cb is ButtonEdit)
                {
                    ((ButtonEdit)cb).SelectedText = insertString;
                    ((ButtonEdit)cb).SelectionStart = caretPos;
                    ((ButtonEdit)cb).SelectionLength = insertString.Length;
                }
                else if (cb is TextEdit)
                {
                    ((TextEdit)cb).SelectedText = insertString;
                    ((TextEdit)cb).SelectionStart = caretPos;
                    ((TextEdit)cb).SelectionLength = insertString.Length;
                }

                // Closing the editor commits the new text to the item through the unbound setter.
                this.gridView.CloseEditor();
                this.gridView.RefreshEditor(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decides which cells may open an editor. Select needs IsCanSelect, and the expression
        /// cell is always editable. Aggregate and grouping type need an expression; alias needs
        /// alias support; both sort columns need IsCanSort; Grouping needs IsCanGrouping. Condition
        /// type and condition columns need an expression and condition support. Unknown columns and
        /// rows without an item are not editable.
        /// </summary>
        private bool IsCriteriaListCanFocusCell(GridColumn column, int gridRow)
        {
            CriteriaItem crit = this.GetCriteriaByGridRow(gridRow);

            if (crit == null)
            {
                return false;
            }

            if (column == this.column0)
            {
                return (crit.IsCanSelect());
            }

            if (column == this.columnExpression)
            {
                return (true);
            }

            if (column == this.columnAggregate)
            {
                return (crit.Expression != null);
            }

            if (column == this.columnAlias)
            {
                return (crit.IsSupportsAlias());
            }

            if (column == this.columnSortType)
            {
                return (crit.IsCanSort());
            }

            if (column == this.columnSortOrder)
            {
                return (crit.IsCanSort());
            }

            if (column == this.columnGrouping)
            {
                return (crit.IsCanGrouping());
            }

            if (column == this.columnGroupingType)
            {
                return (crit.Expression != null);
            }

            if (column == this.columnConditionType)
            {
                return (crit.Expression != null) && crit.IsSupportConditions();
            }

            if (this.criterionColumns.Contains(column))
            {
                return (crit.Expression != null) && crit.IsSupportConditions();
            }

            return false;
        }

        /// <summary>
        /// Keeps the query builder's tree position in step with the grid. A row holding an item
        /// selects that item, and a row at or past the end clears the position unless the query
        /// builder is missing or disposing. Nothing happens while the criteria list is disposing;
        /// the loop runs at most once.
        /// </summary>
        private void HandlerCriteriaListFocusedRowChanged(object Sender, FocusedRowChangedEventArgs e)
        {
            if (this.CriteriaList.IsDisposing)
            {
                return;
            }

            int row = this.CurrentRow;
            int cnt = this.CriteriaList.Count;

            while (row < cnt)
            {
                this.CriteriaList.QueryBuilder.UpdateTreePosition(this.CriteriaList[this.CurrentRow]);

                return;
            }

            if (!((this.CriteriaList.QueryBuilder == null) || this.CriteriaList.QueryBuilder.IsDisposing))
            {
                this.CriteriaList.QueryBuilder.UpdateTreePosition(null);
            }
        }

        /// <summary>
        /// index is the column's AbsoluteIndex; the change raises ColumnWidthChanged, which may
        /// store the width in the options.
        /// </summary>
        public void SetColumnWidth(int index, int width)
        {
            this.gridView.Columns[index].Width = width;
        }

        /// <summary>
        /// Passing false leaves the current widths as they are.
        /// </summary>
        public void SetAutoSizeColumns(bool autoSize)
        {
            if (autoSize)
            {
                this.gridView.BestFitColumns();
            }
        }

        /// <summary>
        /// Re-reads every localized caption; all Or columns share one caption.
        /// </summary>
        public void UpdateHeaders()
        {
            this.column0.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaOutput, Helpers.strCriteriaOutput);
            this.columnExpression.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaExpression, Helpers.strCriteriaExpression);
            this.columnAggregate.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaAggregate, Helpers.strCriteriaAggregate);
            this.columnAlias.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaAlias, Helpers.strCriteriaAlias);
            this.columnSortType.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaSortType, Helpers.strCriteriaSortType);
            this.columnSortOrder.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaSortOrder, Helpers.strCriteriaSortOrder);
            this.columnGrouping.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaGrouping, Helpers.strCriteriaGrouping);
            this.columnGroupingType.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaGroupBy, Helpers.strCriteriaGroupBy);
            this.columnConditionType.Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaCriteriaType, Helpers.strCriteriaCriteriaType);
            this.criterionColumns[0].Caption = Helpers.Localizer.GetString(LocalizationName.CriteriaCriteria, Helpers.strCriteriaCriteria);

            string regexString = Helpers.Localizer.GetString(LocalizationName.CriteriaOr, Helpers.strCriteriaOr);

            for (int column = 1; column < this.criterionColumns.Count; column++)
            {
                this.criterionColumns[column].Caption = regexString;
            }
        }

        /// <summary>
        /// Sets the column before the row; column is an AbsoluteIndex and row a row handle.
        /// </summary>
        public void SetCurrentCell(int column, int row)
        {
            this.gridView.FocusedColumn = this.gridView.Columns[column];
            this.gridView.FocusedRowHandle = row;
        }

        public void BeforeCriteriaListChanges()
        {
        }

        public void AfterCriteriaListChanges()
        {
        }

        /// <summary>
        /// While auto-size is off, a width change on a fixed column is stored straight into the
        /// matching options field. Among the condition columns only the first one's width is
        /// stored.
        /// </summary>
        private void HandlerCriteriaList_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            bool columnsAutoSized = this.CriteriaList.QueryBuilder.CriteriaListOptions.AutoSizeColumns;

            if (columnsAutoSized == false)
            {
                if (e.Column == this.column0)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._outputColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnExpression)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._expressionColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnAggregate)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._aggregateColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnAlias)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._aliasColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnSortType)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._sortTypeColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnSortOrder)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._sortOrderColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnGrouping)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._groupingColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnGroupingType)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._groupingTypeColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.columnConditionType)
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._conditionTypeColumnWidth = e.Column.Width;
                }
                else if (e.Column == this.criterionColumns[0])
                {
                    this.CriteriaList.QueryBuilder.CriteriaListOptions._conditionColumnWidth = e.Column.Width;
                }
            }
        }

        /// <summary>
        /// The grid control itself is the control the interface hands out.
        /// </summary>
        Control ICriteriaListControl.GetControl()
        {
            return this;
        }

        /// <summary>
        /// Shows a link cursor only for drags that carry a datasource field list; anything else is
        /// refused.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpressDataSourceFieldList)))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpressDataSourceFieldList)))
            {
                DevExpressDataSourceFieldList fieldList = (DevExpressDataSourceFieldList)e.Data.GetData(typeof(DevExpressDataSourceFieldList));
                DataSource src = fieldList.DataSourceControl.DataSource;
                MetadataField fld = (MetadataField)((TextAndObject)fieldList.SelectedValue).obj;

                bool handled = false;

                if (fieldList != null)
                {
                    Point pt = this.PointToClient(new Point(e.X, e.Y));
                    GridHitInfo hitInfo = this.gridView.CalcHitInfo(pt);

                    int index;

                    // Drop index: row 0 or an empty list gives 0, any other row gives its handle,
                    // and a point outside the rows (negative handle) gives Count - 1. Dropping
                    // below the last of 5 rows inserts at 4.
                    if ((hitInfo.RowHandle == 0) || (this.CriteriaList.Count == 0))
                    {
                        index = 0;
                    }
                    else if (hitInfo.RowHandle >= 0)
                    {
                        index = hitInfo.RowHandle;
                    }
                    else
                    {
                        index = this.CriteriaList.Count - 1;
                    }

                    // The adding event may set handled to take over the drop; then the method
                    // returns before base.OnDragDrop. Otherwise the field is inserted at index,
                    // selected for output, and the added event reports the new item.
                    src.QueryBuilder.OnDatasourceFieldAdding(src.Query, src, fld, ref handled);

                    if (handled)
                    {
                        return;
                    }

                    CriteriaItem crit = this.CriteriaList.InsertField(index, src, fld != null ? fld.Name : null);
                    crit.Select = true;

                    src.QueryBuilder.OnDatasourceFieldAdded(src.Query, src, fld, crit);
                }
            }

            base.OnDragDrop(e);
        }

        /// <summary>
        /// Only the Grouping header is painted here. It is drawn with an empty caption, a check
        /// glyph fills a header-high square at the left, checked when the query has grouping, and
        /// the caption goes in the rest. Bounds of 80 by 20 give a 20 by 20 glyph and text from x +
        /// 21, width 59. The caption is restored after painting.
        /// </summary>
        private void GridCustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null)
            {
                if (e.Column != this.columnGrouping)
                {
                    return;
                }

                string saveCaption = e.Info.Caption;
                e.Info.Caption = "";
                e.Painter.DrawObject(e.Info);

                Rectangle ridx = new Rectangle(e.Bounds.Location, new Size(e.Bounds.Height, e.Bounds.Height));
                CheckObjectPainter painter = CheckPainterHelper.GetPainter(this.LookAndFeel);
                CheckObjectInfoArgs info = new CheckObjectInfoArgs(e.Cache, null);
                info.GlyphRect = ridx;
                info.CheckState = this.CriteriaList.IsQueryWithGrouping() ? CheckState.Checked : CheckState.Unchecked;
                painter.DrawObject(info);
                ridx = e.Bounds;
                ridx.X = ridx.X + ridx.Height + 1;
                ridx.Width = ridx.Width - (ridx.Height + 1);
                e.Appearance.DrawString(e.Cache, saveCaption, ridx);
                e.Info.Caption = saveCaption;
                e.Handled = true;
            }
        }

        /// <summary>
        /// A click in the square at the left of the Grouping header toggles grouping for the whole
        /// query, matching the glyph drawn in the header. The square starts at the column's left
        /// edge in the column panel and is as wide and high as that panel.
        /// </summary>
        private void GridViewClick(object sender, EventArgs e)
        {
            GridViewInfo gridViewInfo = (GridViewInfo)this.gridView.GetViewInfo();
            GridHitInfo hitInfo = this.gridView.CalcHitInfo(this.PointToClient(Control.MousePosition));

            if (hitInfo.InColumn)
            {
                if (hitInfo.Column == this.columnGrouping)
                {
                    Rectangle ridx = new Rectangle(gridViewInfo.ViewRects.ColumnPanelLeft + gridViewInfo.GetColumnLeftCoord(hitInfo.Column),
                        gridViewInfo.Bounds.Top, gridViewInfo.ViewRects.ColumnPanel.Height, gridViewInfo.ViewRects.ColumnPanel.Height);

                    var pos = this.PointToClient(Control.MousePosition);

                    if (ridx.Contains(pos))
                    {
                        // If the query already groups, grouping is cleared on every item;
                        // otherwise it is set on every item that can group, is selected for output
                        // and has no aggregate.
                        if (this.CriteriaList.IsQueryWithGrouping())
                        {
                            for (int i = 0; i < this.CriteriaList.Count; i++)
                            {
                                this.CriteriaList[i].Grouping = false;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < this.CriteriaList.Count; i++)
                            {
                                CriteriaItem criterion = this.CriteriaList[i];

                                if (criterion.IsCanGrouping() && criterion.Select && (criterion.Aggregate == null))
                                {
                                    criterion.Grouping = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the cells of every column. A read returns GetCriteriaValue. A write
        /// first raises OnGridCellValueChanging with the old value and a new value the handler may
        /// change; cancel puts the old value back. Otherwise the value goes to the item's property
        /// for that column and OnGridCellValueChanged reports both values. Rows without an item are
        /// ignored.
        /// </summary>
        private void GridCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var crit = this.GetCriteriaByGridRow(e.ListSourceRowIndex);

            if (crit != null)
            {
                if (e.IsGetData)
                {
                    e.Value = this.GetCriteriaValue(e.Column, e.ListSourceRowIndex);
                }
                else if (e.IsSetData)
                {
                    var oldValue = this.GetCriteriaValue(e.Column, e.ListSourceRowIndex);
                    var newValue = e.Value;
                    bool cancel = false;
                    crit.QueryBuilder.OnGridCellValueChanging(crit.CriteriaList.UnionSubQuery, crit.CriteriaList, crit, e.Column.AbsoluteIndex,
                        e.ListSourceRowIndex, oldValue, ref newValue, ref cancel);

                    if (cancel)
                    {
                        e.Value = oldValue;

                        return;
                    }
                    else
                    {
                        // Check columns go through Convert.ToBoolean and text columns are cast to
                        // string. The condition type becomes Or only when the text equals the Or
                        // name; any other text becomes And.
                        if (e.Column == this.column0)
                        {
                            crit.SelectUI = Convert.ToBoolean(newValue);
                        }
                        else if (e.Column == this.columnExpression)
                        {
                            crit.ExpressionStringUI = (string)newValue;
                        }
                        else if (e.Column == this.columnAggregate)
                        {
                            crit.AggregateStringUI = (string)newValue;
                        }
                        else if (e.Column == this.columnAlias)
                        {
                            crit.AliasStringUI = (string)newValue;
                        }
                        else if (e.Column == this.columnSortType)
                        {
                            crit.SortTypeString = (string)newValue;
                        }
                        else if (e.Column == this.columnSortOrder)
                        {
                            crit.SortOrderString = (string)newValue;
                        }
                        else if (e.Column == this.columnGrouping)
                        {
                            crit.GroupingUI = Convert.ToBoolean(newValue);
                        }
                        else if (e.Column == this.columnGroupingType)
                        {
                            crit.GroupingTypeString = (string)newValue;
                        }
                        else if (e.Column == this.columnConditionType)
                        {
                            crit.ConditionTypeUI = ((string)newValue == Helpers.ConditionTypes[(int)ConditionType.Or])
                                ? ConditionType.Or
                                : ConditionType.And;
                        }
                        else
                        {
                            // Any other column is looked up in criterionColumns, and its position
                            // picks the ConditionStrings entry; a column not in the list is
                            // ignored.
                            int col = this.criterionColumns.IndexOf(e.Column);

                            if (col != -1)
                            {
                                crit.ConditionStrings[col] = newValue as string;
                            }
                        }

                        crit.QueryBuilder.OnGridCellValueChanged(crit.CriteriaList.UnionSubQuery, crit.CriteriaList, crit, e.Column.AbsoluteIndex,
                            e.ListSourceRowIndex, oldValue, newValue);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the cell value for one column of one row, or null when the row has no item.
        /// </summary>
        private object GetCriteriaValue(GridColumn column, int gridRow)
        {
            object data = null;

            var crit = this.GetCriteriaByGridRow(gridRow);

            if (crit != null)
            {
                CriteriaItem critCopy = crit;

                if (column == this.column0)
                {
                    // Select shows a value only when the item has an expression and can be
                    // selected; otherwise the cell gets null.
                    if ((critCopy.Expression != null) && critCopy.IsCanSelect())
                    {
                        data = critCopy.Select;
                    }
                }
                else if (column == this.columnExpression)
                {
                    data = critCopy.ExpressionString;
                }
                else if (column == this.columnAggregate)
                {
                    data = critCopy.AggregateString;
                }
                else if (column == this.columnAlias)
                {
                    data = critCopy.AliasString;
                }
                else if (column == this.columnSortType)
                {
                    data = critCopy.SortTypeString;
                }
                else if (column == this.columnSortOrder)
                {
                    data = critCopy.SortOrderString;
                }
                else if (column == this.columnGrouping)
                {
                    data = critCopy.Grouping;
                }
                else if (column == this.columnGroupingType)
                {
                    data = critCopy.GroupingTypeString;
                }
                else if (column == this.columnConditionType)
                {
                    // The condition type enum is turned into text through Helpers.ConditionTypes
                    // by its integer value.
                    data = Helpers.ConditionTypes[(int)critCopy.ConditionType];
                }
                else
                {
                    // Condition columns read ConditionStrings at their list position; a column not
                    // in the list gives null.
                    int idx = this.criterionColumns.IndexOf(column);
                    data = idx == -1 ? null : critCopy.ConditionStrings[idx];
                }
            }

            return data;
        }

        /// <summary>
        /// On a left button press, the Windows WM_LBUTTONDOWN message, the message is dropped if
        /// the criteria list is disposing. Otherwise any open editor is closed and its value
        /// committed, and the query builder control is focused when it can be. The message is
        /// dropped if this control is disposing by then; otherwise the grid takes focus if it lacks
        /// it, and the press goes on to the grid.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            int lMsg = msg.Msg;
            const int defWm_lButtonDown = 0x201;

            if (lMsg == defWm_lButtonDown)
            {
                if (this.CriteriaList.IsDisposing)
                {
                    return;
                }

                bool isEditing = this.gridView.IsEditing;

                while (isEditing)
                {
                    this.gridView.CloseEditor();
                    this.gridView.RefreshEditor(true);

                    break;
                }

                if (((Control)this.CriteriaList.QueryBuilder).CanFocus)
                {
                    ((Control)this.CriteriaList.QueryBuilder).Focus();
                }

                if (this.Disposing)
                {
                    return;
                }

                if (!this.Focused)
                {
                    while (this.CanFocus)
                    {
                        this.Focus();

                        break;
                    }
                }
            }

            base.WndProc(ref msg);
        }
    }
}
