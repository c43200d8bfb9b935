/*
 * A virtual-mode DataGridView that shows a query's criteria list, one row per CriteriaItem, with
 * nine fixed columns (output, expression, aggregate, alias, sort type, sort order, grouping, group
 * by, condition type) followed by a growing set of condition columns. The grid stores no cell
 * values: OnCellValueNeeded reads them from the item through OnGetValue, and OnCellValuePushed
 * writes edits back between the QueryBuilder's changing and changed hooks, so a handler can veto
 * an edit. Combo editors are refilled for the current cell by FillCombobox each time an editor is
 * shown. Editor buttons and context menus lead to the custom expression builder or to subquery
 * insertion. Row headers act as drag handles for reordering rows, and fields dragged from a data
 * source field list become new items. User-resized widths are written back into the shared
 * CriteriaListOptions unless auto-sizing is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// This class is used to visualize a criteria list.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class CriteriaListControl: DataGridView, ICriteriaListControl
    {
        /// <summary>
        /// Owning list, cast from the ControlOwner given to the constructor; every row lookup,
        /// option read and QueryBuilder call goes through it.
        /// </summary>
        readonly CriteriaList _parentCriteriaList;
        /// <summary>
        /// Taken once from the owning list's union subquery at construction and only handed out by
        /// the DiagramPane property.
        /// </summary>
        readonly IDiagramPane _diagramPane;

        /// <summary>
        /// Set first thing in Dispose so OnCellValueNeeded and FillList return early instead of
        /// reading items while the grid is being torn down.
        /// </summary>
        bool _disposed;

        /// <summary>
        /// Box of system drag size centred on the last left press on a row header; OnMouseMove
        /// starts a row drag only after the pointer leaves it. It is Rectangle.Empty when the press
        /// was elsewhere.
        /// </summary>
        Rectangle _dragBoxFromMouseDown;
        /// <summary>
        /// Drop marker last painted by OnDragOver, kept so that exact area can be invalidated when
        /// the marker moves, the drag leaves a valid target or the drop completes.
        /// </summary>
        Rectangle _rectDragOver = Rectangle.Empty;

        /// <summary>
        /// True when the QueryBuilder has an ExpressionEditor or its custom builder setting covers
        /// the expression column. It picks the column type with a button and adds the Expression
        /// Builder menu entry.
        /// </summary>
        bool _isExpressionEditor;
        /// <summary>
        /// Same rule as the expression flag, applied to the condition columns: selects
        /// TextBoxWithButtonColumn and enables the Expression Builder menu entry there.
        /// </summary>
        bool _isConditionEditor;

        /// <summary>
        /// From DisableDirectEditingIn; makes the expression combo a DropDownList so only list
        /// entries can be chosen, with no typed text.
        /// </summary>
        bool _readOnlyExpressionColumn;
        /// <summary>
        /// From DisableDirectEditingIn; makes every condition column's text editor read-only when
        /// it is shown.
        /// </summary>
        bool _readOnlyConditionColumns;

        /// <summary>
        /// Fixed columns, added in the constructor in declaration order, which gives them grid
        /// indexes 0 to 8; the first condition column follows at index 9.
        /// </summary>
        readonly DataGridViewCheckBoxColumn _selectColumn;
        /// <summary>
        /// Held as the base type because it is either a ComboBoxWithButtonColumn or a
        /// DataGridViewComboBoxColumn; the constructor casts it to DataGridViewComboBoxColumn, so
        /// either type must be a combo box column.
        /// </summary>
        readonly DataGridViewColumn _expressionColumn;
        readonly DataGridViewComboBoxColumn _aggregateColumn;
        readonly DataGridViewTextBoxColumn _aliasColumn;
        readonly DataGridViewComboBoxColumn _sortTypeColumn;
        readonly DataGridViewComboBoxColumn _sortOrderColumn;
        readonly DataGridViewCheckBoxColumn _groupingColumn;
        readonly DataGridViewComboBoxColumn _groupByColumn;
        readonly DataGridViewComboBoxColumn _conditionTypeColumn;
        /// <summary>
        /// Condition columns; entry 0 is the Criteria column and later entries are the Or columns.
        /// A column's position in this list is the index used into the item's ConditionStrings and
        /// GetASTCondition.
        /// </summary>
        readonly List<DataGridViewColumn> _conditionColumns = new List<DataGridViewColumn>();

        /// <summary>
        /// Themed check box renderers for the grouping column header, created lazily in
        /// OnCellPainting and only when visual styles are active.
        /// </summary>
        VisualStyleRenderer _uncheckedImage;
        VisualStyleRenderer _checkedImage;

        public CriteriaList CriteriaList
        {
            get { return _parentCriteriaList; }
        }

        public IDiagramPane DiagramPane
        {
            get { return _diagramPane; }
        }

        /// <summary>
        /// Explicit interface row accessor; the getter reads the current cell and the setter keeps
        /// the current column while moving to the given row, so both need a current cell to exist.
        /// </summary>
        int ICriteriaListControl.CurrentRow
        {
            get { return CurrentCell.RowIndex; }
            set { CurrentCell = this[CurrentCell.ColumnIndex, value]; }
        }

        /// <summary>
        /// Column counterpart of CurrentRow: keeps the current row and moves to the given column,
        /// and likewise needs a current cell.
        /// </summary>
        int ICriteriaListControl.CurrentColumn
        {
            get { return CurrentCell.ColumnIndex; }
            set { CurrentCell = this[value, CurrentCell.RowIndex]; }
        }

        /// <summary>
        /// Routed to DefaultCellStyle, so BackColor colours the cells rather than the grid's own
        /// background area; the constructor copies it into SelectionBackColor right after setting
        /// it.
        /// </summary>
        public override Color BackColor
        {
            get { return DefaultCellStyle.BackColor; }
            set { DefaultCellStyle.BackColor = value; }
        }

        public CriteriaListControl(ControlOwner owner)
        {
            // The owner must be a CriteriaList; any other ControlOwner makes this cast throw and
            // the control is never built.
            _parentCriteriaList = (CriteriaList)owner;
            _diagramPane = CriteriaList.UnionSubQuery.DiagramPane;

            // An assigned ExpressionEditor turns on the button editor for the expression column;
            // the UseCustomExpressionBuilder values ExpressionColumn and Both do the same.
            if (_parentCriteriaList.QueryBuilder.ExpressionEditor != null ||
                _parentCriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.ExpressionColumn ||
                _parentCriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.Both)
                _isExpressionEditor = true;

            // Mirror of the expression check for the condition columns, with ConditionColumns or
            // Both as the triggering values.
            if (_parentCriteriaList.QueryBuilder.ExpressionEditor != null ||
                _parentCriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.ConditionColumns ||
                _parentCriteriaList.QueryBuilder.UseCustomExpressionBuilder == CustomExpressionBuilderColumns.Both)
                _isConditionEditor = true;

            // DisableDirectEditingIn of ExpressionColumn or Both locks typing in the expression
            // column; the next check does the same for ConditionColumns or Both.
            if (_parentCriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.ExpressionColumn ||
                _parentCriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.Both)
                _readOnlyExpressionColumn = true;

            if (_parentCriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.ConditionColumns ||
                _parentCriteriaList.QueryBuilder.CriteriaListOptions.DisableDirectEditingIn == CustomExpressionBuilderColumns.Both)
                _readOnlyConditionColumns = true;

            // The true argument makes the column three-state, which it needs because OnGetValue
            // returns Indeterminate for rows whose item cannot be selected.
            _selectColumn = new DataGridViewCheckBoxColumn(true);
            // The expression column type is chosen once here from the flag; changing QueryBuilder
            // settings later does not swap it.
            if (_isExpressionEditor)
                _expressionColumn = new ComboBoxWithButtonColumn();
            else
                _expressionColumn = new DataGridViewComboBoxColumn();

            _aggregateColumn = new DataGridViewComboBoxColumn();
            _aliasColumn = new DataGridViewTextBoxColumn();
            _sortTypeColumn = new DataGridViewComboBoxColumn();
            _sortOrderColumn = new DataGridViewComboBoxColumn();
            _groupingColumn = new DataGridViewCheckBoxColumn();
            _groupByColumn = new DataGridViewComboBoxColumn();
            _conditionTypeColumn = new DataGridViewComboBoxColumn();

            // Criteria columns
            if (_isConditionEditor)
                _conditionColumns.Add(new TextBoxWithButtonColumn());
            else
                _conditionColumns.Add(new DataGridViewTextBoxColumn());

            // Batches the property changes below; the matching ResumeLayout(false) resumes without
            // forcing an immediate layout pass.
            SuspendLayout();

            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            // In virtual mode cells keep no values of their own; the grid asks OnCellValueNeeded
            // for each one shown and reports edits through OnCellValuePushed.
            VirtualMode = true;
            // EditOnEnter opens an editor as soon as a cell becomes current, so
            // OnEditingControlShowing runs on nearly every cell move.
            EditMode = DataGridViewEditMode.EditOnEnter;

            // Row headers end up visible after being turned off a few lines above; OnMouseDown
            // uses them as drag handles for reordering rows.
            RowHeadersVisible = true;
            RowHeadersWidth = CriteriaList.QueryBuilder.CriteriaListOptions.RowHeadersWidth;
            ShowEditingIcon = false;

            // Colors
            BorderStyle = _parentCriteriaList.QueryBuilder.FlatBorders ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            AllowDrop = true;
            BackColor = CriteriaList.QueryBuilder.CriteriaListOptions.BackColor;
            // Selection colours copy the normal colours so selected cells look unselected; only
            // the select column overrides SelectionBackColor with the system highlight.
            DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
            DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;

            _selectColumn.Name = "Select";
            _selectColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaOutput", Helpers.strCriteriaOutput);
            _selectColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.OutputColumnWidth;
            _selectColumn.FlatStyle = FlatStyle.Standard;
            _selectColumn.ValueType = typeof(CheckState);
            _selectColumn.TrueValue = CheckState.Checked;
            _selectColumn.FalseValue = CheckState.Unchecked;
            _selectColumn.IndeterminateValue = CheckState.Indeterminate;
            _selectColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // A configured width of zero or less hides the column; every column set up below
            // follows the same rule.
            _selectColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.OutputColumnWidth > 0;
            _selectColumn.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;

            _expressionColumn.Name = "Expression";
            _expressionColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaExpression", Helpers.strCriteriaExpression);
            _expressionColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.ExpressionColumnWidth;
            ((DataGridViewComboBoxColumn)_expressionColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _expressionColumn.ValueType = typeof(string);
            _expressionColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.ExpressionColumnWidth > 0;

            _aggregateColumn.Name = "Aggregate";
            _aggregateColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaAggregate", Helpers.strCriteriaAggregate);
            _aggregateColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.AggregateColumnWidth;
            _aggregateColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _aggregateColumn.ValueType = typeof(string);
            _aggregateColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.AggregateColumnWidth > 0;

            _aliasColumn.Name = "Alias";
            _aliasColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaAlias", Helpers.strCriteriaAlias);
            _aliasColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.AliasColumnWidth;
            _aliasColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            _aliasColumn.ValueType = typeof(string);
            _aliasColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.AliasColumnWidth > 0;

            _sortTypeColumn.Name = "SortType";
            _sortTypeColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaSortType", Helpers.strCriteriaSortType);
            _sortTypeColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.SortTypeColumnWidth;
            _sortTypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _sortTypeColumn.ValueType = typeof(string);
            _sortTypeColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.SortTypeColumnWidth > 0;

            // Sort Order
            _sortOrderColumn.Name = "SortOrder";
            _sortOrderColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaSortOrder", Helpers.strCriteriaSortOrder);
            _sortOrderColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.SortOrderColumnWidth;
            _sortOrderColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _sortOrderColumn.ValueType = typeof(string);
            _sortOrderColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.SortOrderColumnWidth > 0;

            _groupingColumn.Name = "Grouping";
            _groupingColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaGrouping", Helpers.strCriteriaGrouping);
            _groupingColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.GroupingColumnWidth;
            _groupingColumn.FlatStyle = FlatStyle.Standard;
            _groupingColumn.ValueType = typeof(CheckState);
            _groupingColumn.TrueValue = CheckState.Checked;
            _groupingColumn.FalseValue = CheckState.Unchecked;
            _groupingColumn.IndeterminateValue = CheckState.Indeterminate;
            _groupingColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            _groupingColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.GroupingColumnWidth > 0;

            _groupByColumn.Name = "GroupBy";
            _groupByColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaGroupBy", Helpers.strCriteriaGroupBy);
            _groupByColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.GroupingTypeColumnWidth;
            _groupByColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _groupByColumn.ValueType = typeof(string);
            _groupByColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.GroupingTypeColumnWidth > 0;

            _conditionTypeColumn.Name = "CriteriaType";
            _conditionTypeColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaCriteriaType", Helpers.strCriteriaCriteriaType);
            _conditionTypeColumn.Width = CriteriaList.QueryBuilder.CriteriaListOptions.ConditionTypeColumnWidth;
            _conditionTypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _conditionTypeColumn.ValueType = typeof(string);
            _conditionTypeColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.ConditionTypeColumnWidth > 0;

            // Only this first condition column gets a Name; Or columns added later by
            // AddConditionColumn have none.
            _conditionColumns[0].Name = "Criteria";
            _conditionColumns[0].HeaderText = Helpers.Localizer.GetString("strCriteriaCriteria", Helpers.strCriteriaCriteria);
            _conditionColumns[0].Width = CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth;
            _conditionColumns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            _conditionColumns[0].ValueType = typeof(string);
            _conditionColumns[0].Visible = CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth > 0;

            // Add order fixes the indexes: select 0, expression 1, aggregate 2, alias 3, sort type
            // 4, sort order 5, grouping 6, group by 7, condition type 8, Criteria 9.
            Columns.Add(_selectColumn);
            Columns.Add(_expressionColumn);
            Columns.Add(_aggregateColumn);
            Columns.Add(_aliasColumn);
            Columns.Add(_sortTypeColumn);
            Columns.Add(_sortOrderColumn);
            Columns.Add(_groupingColumn);
            Columns.Add(_groupByColumn);
            Columns.Add(_conditionTypeColumn);
            Columns.Add(_conditionColumns[0]);

            // Adds InitialOrColumnsCount Or columns after the Criteria column; a count of 2 gives
            // condition columns at indexes 9, 10 and 11.
            for (var i = 0; i < CriteriaList.QueryBuilder.CriteriaListOptions.InitialOrColumnsCount; ++i)
                AddConditionColumn();

            // AllCells auto-sizing follows the AutoSizeColumns option; with it on,
            // ColumnWidthChangedHandler stores no widths.
            AutoSizeColumnsMode = CriteriaList.QueryBuilder.CriteriaListOptions.AutoSizeColumns
                                      ? DataGridViewAutoSizeColumnsMode.AllCells
                                      : DataGridViewAutoSizeColumnsMode.None;

            // Starts with one row until FillList sets RowCount to the item count.
            RowCount = 1;

            ResumeLayout(false);

            // Subscribed only after all widths above are set, so construction-time widths are not
            // written back into the options.
            ColumnWidthChanged += ColumnWidthChangedHandler;

            // Gives the QueryBuilder a chance to adjust the grid once its columns and settings are
            // complete.
            _parentCriteriaList.QueryBuilder.OnCriteriaListControlInitialization(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Raised before anything else so value requests fired by the calls below return early.
            _disposed = true;

            ColumnWidthChanged -= ColumnWidthChangedHandler;

            // Cancelling the edit and dropping all rows stops the editor and any further value
            // requests; any exception here is swallowed so disposal still reaches the columns and
            // the base class.
            try
            {
                this.CancelEdit();
                this.RowCount = 0;
            }
            catch
            {
            }

            _selectColumn.Dispose();
            _expressionColumn.Dispose();
            _aggregateColumn.Dispose();
            _aliasColumn.Dispose();
            _sortTypeColumn.Dispose();
            _sortOrderColumn.Dispose();
            _groupingColumn.Dispose();
            _groupByColumn.Dispose();
            _conditionTypeColumn.Dispose();

            // Criteria Columns
            foreach (var conditionColumn in _conditionColumns)
            {
                conditionColumn.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnCellContextMenuStripNeeded(DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Only rows backed by an item get the QueryBuilder popup, shown at the cursor
            // converted to client coordinates; GetPopupMenu is called on the item first.
            if (e.RowIndex >= 0 && e.RowIndex < CriteriaList.Items.Count)
            {
                CriteriaList.Items[e.RowIndex].GetPopupMenu();

                CriteriaList.QueryBuilder.PopupMenuPopup(this, CriteriaList.Items[e.RowIndex], PointToClient(Control.MousePosition));
            }

            base.OnCellContextMenuStripNeeded(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler,
            DataGridViewDataErrorEventArgs e)
        {
            // Passing false keeps the default error dialog from appearing when no DataError
            // handler is attached; the event is still raised for subscribers.
            base.OnDataError(false, e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // Branch for combo editors, which includes the expression column's button combo; text
            // editors go to the else branch.
            var cb = e.Control as DataGridViewComboBoxEditingControl;
            if (cb != null)
            {
                var comboControl = (DataGridViewComboBoxEditingControl)e.Control;

                // DropDownList blocks typing in a read-only expression column; every other combo
                // keeps DropDown so free text can be entered.
                if (CurrentCell.OwningColumn == _expressionColumn && _readOnlyExpressionColumn)
                    comboControl.DropDownStyle = ComboBoxStyle.DropDownList;
                else
                    comboControl.DropDownStyle = ComboBoxStyle.DropDown;

                // Owner drawing sends item painting to DrawItemHandler, which adds icons to
                // FieldChoice entries in the open list.
                comboControl.DrawMode = DrawMode.OwnerDrawVariable;
                // The grid reuses one editing control across cells, so each handler is removed
                // before being added to keep exactly one subscription.
                comboControl.DrawItem -= DrawItemHandler;
                comboControl.DrawItem += DrawItemHandler;

                // Items are rebuilt for the current cell on every show, since one editing control
                // serves several columns with different lists.
                FillCombobox(comboControl);

                // Selects the entry whose text matches the cell's current value; FindStringExact
                // returns -1 when none matches, which leaves nothing selected.
                comboControl.SelectedIndex = comboControl.FindStringExact((string)this[CurrentCell.ColumnIndex,
                                                                                 CurrentCell.RowIndex].Value);

                // TextChanged marks the cell dirty, so typed text that matches no list entry is
                // still pushed to the item on commit.
                comboControl.TextChanged -= ComboboxTextChangedHandler;
                comboControl.TextChanged += ComboboxTextChangedHandler;

                // ComboOnSelectedIndexChanged undoes picks of FieldChoice entries whose Table is
                // not the asterisk and whose Alias is empty.
                comboControl.SelectedIndexChanged -= ComboOnSelectedIndexChanged;
                comboControl.SelectedIndexChanged += ComboOnSelectedIndexChanged;

                // Up and Down with the list closed are passed to the grid for row navigation, and
                // Alt+Insert inserts an empty item above the row.
                comboControl.KeyDown -= TextBoxEditingKeyDownHandler;
                comboControl.KeyDown += TextBoxEditingKeyDownHandler;


                // Button combos send their button click to ButtonPanelButtonClickHandler, which
                // opens the expression builder or a subquery menu.
                if (e.Control is ComboBoxWithButtonEditingControl)
                {
                    var comboBoxWithButton = (ComboBoxWithButtonEditingControl)e.Control;
                    comboBoxWithButton.ButtonClicked -= ButtonPanelButtonClickHandler;
                    comboBoxWithButton.ButtonClicked += ButtonPanelButtonClickHandler;
                }
            }
            else
            {
                if (e.Control is TextBoxWithButtonEditingControl)
                {
                    // Text editors with a button get the same click handler and become read-only
                    // when their column's direct editing is disabled.
                    var tbe = (TextBoxWithButtonEditingControl)e.Control;
                    tbe.ButtonClicked -= ButtonPanelButtonClickHandler;
                    tbe.ButtonClicked += ButtonPanelButtonClickHandler;

                    if (((CurrentCell.OwningColumn == _expressionColumn) && _readOnlyExpressionColumn) ||
                        (_conditionColumns.Contains(CurrentCell.OwningColumn) && _readOnlyConditionColumns))
                        tbe.ReadOnly = true;
                }
                else if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // Plain text editors are made read-only only in condition columns; the alias
                    // column always stays editable here.
                    var dgvTbe = (DataGridViewTextBoxEditingControl)e.Control;

                    if (_conditionColumns.Contains(CurrentCell.OwningColumn) && _readOnlyConditionColumns)
                        dgvTbe.ReadOnly = true;
                }
            }

            // Expression and condition editors get a new empty context menu each time; its Popup
            // handler fills it at open time, so enabled states match the current text and
            // selection.
            if (CurrentCell.OwningColumn == _expressionColumn || _conditionColumns.Contains(CurrentCell.OwningColumn))
            {
                var m = new ContextMenu();
                m.Popup -= TextBoxContextMenuPopupHandler;
                m.Popup += TextBoxContextMenuPopupHandler;
                e.Control.ContextMenu = m;
            }

            // Called after configuration, so EditingControlShowing subscribers see the editor
            // already set up.
            base.OnEditingControlShowing(e);
        }

        private void DrawItemHandler(object sender, DrawItemEventArgs e)
        {
            var cb = (DataGridViewComboBoxEditingControl)sender;

            Color foreColor;
            // Selected items are drawn on the system highlight with highlight text; other items on
            // the window colour with the combo's own text colour.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                foreColor = SystemColors.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                foreColor = cb.ForeColor;
            }

            // Index -1 means there is no item to draw, as when the closed box holds no selection,
            // so only the background is painted.
            if (e.Index != -1)
            {
                // FieldChoice entries get icons and indentation only in the open list; plain
                // string entries and the closed box get text alone.
                var dfi = cb.Items[e.Index] as FieldChoice;
                if (dfi != null)
                {
                    var df = (FieldChoice)cb.Items[e.Index];
                    if (cb.DroppedDown)
                    {
                        var imageDataSource = Resources.DataSource;
                        var imageLinkField = Resources.LinkedColumn;
                            
                        // Icon slot is a square of the item height at the left edge, and text
                        // starts after it; for bounds at X 0, 200 wide and 16 high, the icon
                        // covers 0 to 16 and the text gets X 16, width 184.
                        var imageRect = e.Bounds;
                        imageRect.Width = e.Bounds.Height;

                        var textRect = e.Bounds;
                        textRect.X += e.Bounds.Height;
                        textRect.Width -= e.Bounds.Height;

                        // An entry whose Table is the asterisk gets text only, with no icon.
                        if (df.Table == CyviNix.SyveVio.Helpers.strAsterisk)
                            TextRenderer.DrawText(e.Graphics, df.Table, cb.Font, textRect, foreColor, TextFormatFlags.Default);
                        else if (df.Alias == CyviNix.SyveVio.Helpers.strAsterisk || string.IsNullOrEmpty(df.Alias))
                        {
                            // Entries whose Alias is empty or the asterisk get the LinkedColumn
                            // icon in the first slot and their ToString text.
                            e.Graphics.DrawIcon(imageLinkField ,imageRect.X, imageRect.Y);
                            TextRenderer.DrawText(e.Graphics, df.ToString(), cb.Font, textRect, foreColor, TextFormatFlags.Default);
                        }
                        else
                        {
                            // Other entries move the DataSource icon one slot right and indent the
                            // text by another height minus 2; with height 16 the icon sits at X 16
                            // and the Alias text at X 30, width 170.
                            imageRect.X = imageRect.X + e.Bounds.Height;
                            e.Graphics.DrawIcon(imageDataSource, imageRect.X, imageRect.Y);

                            textRect.X += e.Bounds.Height - 2;
                            textRect.Width -= e.Bounds.Height - 2;
                            TextRenderer.DrawText(e.Graphics, df.Alias, cb.Font, textRect, foreColor, TextFormatFlags.Default);
                        }
                    }
                    else
                        TextRenderer.DrawText(e.Graphics, df.ToString(), cb.Font, e.Bounds, foreColor, TextFormatFlags.Default);
                }
                else
                    TextRenderer.DrawText(e.Graphics, (string)cb.Items[e.Index], cb.Font, e.Bounds, foreColor, TextFormatFlags.Default);
            }
        }

        private void ButtonPanelButtonClickHandler(object sender, EventArgs e)
        {
            // Commits typed text first so the item holds it before the builder or subquery menu
            // reads it; RefreshEdit then reloads the editor from the committed value.
            CommitEdit(DataGridViewDataErrorContexts.Commit);
            RefreshEdit();

            if (CurrentCell.OwningColumn == _expressionColumn || _conditionColumns.Contains(CurrentCell.OwningColumn))
            {
                // A row with no item gets no builder and no menu.
                var item = OnGetCriteriaItem(CurrentCell.RowIndex);
                if (item == null)
                    return;

                AstNode expresionNode;

                // The AST node comes from item.clj for the expression column, or from
                // GetASTCondition with the column's position in _conditionColumns for a condition
                // column.
                if (CurrentCell.OwningColumn == _expressionColumn)
                    expresionNode = item.clj;
                else if (_conditionColumns.Contains(CurrentCell.OwningColumn))
                    expresionNode = item.GetASTCondition(_conditionColumns.IndexOf(CurrentCell.OwningColumn));
                else
                    expresionNode = null;


                // Subquery proxies are collected under that node; with none, the button opens the
                // Expression Builder directly.
                var list = new ArrayList();

                if (expresionNode != null)
                    item.CollectSubqueryProxiesByRootNode(list, expresionNode);

                if (list.Count == 0)
                    ExpressionBuilderMenuHandler(this, EventArgs.Empty);
                else
                {
                    // With subqueries present, the menu lists Expression Builder, a separator and
                    // one entry per collected subquery, filled by the item.
                    item.QueryBuilder.PopupMenuClear();
                    item.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("strExpressionBuilder", Helpers.strExpressionBuilder), ExpressionBuilderMenuHandler, true, false, true, null);
                    item.QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);
                    item.FillQueriesMenuItems(null, list);
                    item.QueryBuilder.PopupMenuCompleted();
                    // Anchor is the sender's Bounds passed through the sender's RectangleToScreen
                    // and this grid's RectangleToClient; the menu opens at that rectangle's
                    // bottom-right corner.
                    var rect = ((Control)sender).RectangleToScreen(((Control)sender).Bounds);
                    rect = RectangleToClient(rect);
                    item.QueryBuilder.PopupMenuPopup(this, CriteriaList, new Point(rect.Right, rect.Bottom));
                }
            }

            // After the commit and refresh, the same DropDownList-or-DropDown rule used in
            // OnEditingControlShowing is applied again to the active button combo editor.
            if (CurrentCell.OwningColumn is ComboBoxWithButtonColumn)
            {
                if (CurrentCell.OwningColumn == _expressionColumn && _readOnlyExpressionColumn)
                    ((ComboBoxWithButtonEditingControl)EditingControl).DropDownStyle =
                        ComboBoxStyle.DropDownList;
                else
                    ((ComboBoxWithButtonEditingControl)EditingControl).DropDownStyle =
                        ComboBoxStyle.DropDown;
            }
        }

        private void TextBoxContextMenuPopupHandler(object sender, EventArgs e)
        {
            var m = (ContextMenu)sender;

            var items = m.MenuItems;
            // Entries are rebuilt on every popup from scratch, so the menu always reflects the
            // current column and editor state.
            items.Clear();

            // The Expression Builder entry appears only when the column has the builder flag, and
            // is made the bold default item.
            if (CurrentCell.OwningColumn == _expressionColumn && _isExpressionEditor ||
                _conditionColumns.Contains(CurrentCell.OwningColumn) && _isConditionEditor)
            {
                var expressionBuilper = m.MenuItems.Add(
                    Helpers.Localizer.GetString("strExpressionBuilder", Helpers.strExpressionBuilder), ExpressionBuilderMenuHandler);
                expressionBuilper.DefaultItem = true;
            }

            // Insert Subquery is offered in every expression and condition editor, whether or not
            // the builder is enabled.
            m.MenuItems.Add(Helpers.Localizer.GetString("strInsertSubQuery", Helpers.strInsertSubQuery), InsertSubQueryMenuHandler);

            // The Edit submenu is added only for DataGridViewTextBoxEditingControl, which derives
            // from TextBox, so the casts below succeed.
            if (EditingControl is DataGridViewTextBoxEditingControl)
            {
                var item = m.MenuItems.Add(Helpers.Localizer.GetString("strEditSubMenu", Helpers.strEditSubMenu));

                var mi = item.MenuItems.Add(Helpers.Localizer.GetString("strUndo", Helpers.strUndo), MenuHandlerEditUndo);
                // Undo follows CanUndo; Cut, Copy and Delete need a selection; Paste needs text on
                // the clipboard.
                mi.Enabled = ((TextBox)EditingControl).CanUndo;

                item.MenuItems.Add("-");

                mi = item.MenuItems.Add(Helpers.Localizer.GetString("strCut", Helpers.strCut), MenuHandlerEditCut);
                mi.Enabled = ((TextBox)EditingControl).SelectionLength > 0;

                mi = item.MenuItems.Add(Helpers.Localizer.GetString("strCopy", Helpers.strCopy), MenuHandlerEditCopy);
                mi.Enabled = ((TextBox)EditingControl).SelectionLength > 0;

                mi = item.MenuItems.Add(Helpers.Localizer.GetString("strPaste", Helpers.strPaste), MenuHandlerEditPaste);
                mi.Enabled = Clipboard.ContainsText();

                mi = item.MenuItems.Add(Helpers.Localizer.GetString("strDelete", Helpers.strDelete), MenuHandlerEditDelete);
                mi.Enabled = ((TextBox)EditingControl).SelectionLength > 0;

                item.MenuItems.Add("-");

                mi = item.MenuItems.Add(Helpers.Localizer.GetString("strSelectAll", Helpers.strSelectAll), MenuHandlerEditSelectAll);
                // Select All is disabled when everything is already selected; for text "abc" with
                // all 3 characters selected it is greyed.
                mi.Enabled = ((TextBox)EditingControl).SelectionLength != EditingControl.Text.Length;
            }

            // The QueryBuilder can adjust the finished menu; it receives the control the menu was
            // opened on and the current row's item, so that row must be backed by an item.
            CriteriaList.QueryBuilder.ValidatePopupMenu(((ContextMenu)sender).SourceControl, CriteriaList.Items[CurrentCell.RowIndex], m);
        }

        private void ExpressionBuilderMenuHandler(object sender, EventArgs e)
        {
            // Rows past the items have nothing to edit, so the builder is not opened.
            var item = OnGetCriteriaItem(CurrentCell.RowIndex);
            if (item == null)
                return;

            // The index is -1 for the expression column; it is used to pick a condition string
            // only when the current column is a condition column.
            var conditionIndex = _conditionColumns.IndexOf(CurrentCell.OwningColumn);
            var text = CurrentCell.OwningColumn == _expressionColumn ? item.ExpressionString : item.ConditionStrings[conditionIndex];

            // Hands the current text, the grid column and row, and the condition index to the
            // QueryBuilder's custom builder hook.
            CriteriaList.QueryBuilder.OnCustomExpressionBuilder(CriteriaList.QueryBuilder, item, CurrentCell.ColumnIndex,
                CurrentCell.RowIndex, conditionIndex, text);

            // Reloads the editor from the cell value, so changes the hook made to the item appear
            // in the open editor.
            RefreshEdit();
        }

        private void InsertSubQueryMenuHandler(object sender, EventArgs e)
        {
            // Only acts while a cell editor is open, since text is inserted at that editor's
            // caret.
            if (EditingControl == null)
                return;

            try
            {
                // Reads text, caret position and selection length from whichever of the three
                // editor types is active; with none of them, the text stays empty.
                string text = "";
                int currentPosition = 0, selectionLength = 0;
                if (EditingControl is DataGridViewComboBoxEditingControl)
                {
                    text = EditingControl.Text;
                    currentPosition = ((DataGridViewComboBoxEditingControl)EditingControl).SelectionStart;
                    selectionLength = ((DataGridViewComboBoxEditingControl)EditingControl).SelectionLength;
                }
                else if (EditingControl is TextBoxWithButtonEditingControl)
                {
                    text = EditingControl.Text;
                    currentPosition = ((TextBoxWithButtonEditingControl)EditingControl).SelectionStart;
                    selectionLength = ((TextBoxWithButtonEditingControl)EditingControl).SelectionLength;
                }
                else if (EditingControl is DataGridViewTextBoxEditingControl)
                {
                    text = EditingControl.Text;
                    currentPosition = ((DataGridViewTextBoxEditingControl)EditingControl).SelectionStart;
                    selectionLength = ((DataGridViewTextBoxEditingControl)EditingControl).SelectionLength;
                }

                string newText;

                // When the selection sits directly inside parentheses, only strSelectFrom is
                // inserted. For "x IN ()" with caret 6 and no selection, text[5] is '(' and
                // text[6] is ')', so this branch is taken.
                if (text.Length > 0 &&
                    currentPosition > 0 &&
                    currentPosition <= text.Length &&
                    text[currentPosition - 1] == '(' &&
                    currentPosition + selectionLength < text.Length &&
                    text[currentPosition + selectionLength] == ')')
                {
                    newText = Helpers.strSelectFrom;
                }
                else if (_conditionColumns.Contains(CurrentCell.OwningColumn))
                {
                    newText = Helpers.strExistsSelectFrom;
                }
                else
                {
                    newText = Helpers.strParenthesesAndSelectFrom;
                }


                // Assigning SelectedText replaces the selection, then the inserted text is
                // selected: it starts at the old caret and has the inserted length.
                if (EditingControl is DataGridViewComboBoxEditingControl)
                {
                    ((DataGridViewComboBoxEditingControl)EditingControl).SelectedText = newText;
                    ((DataGridViewComboBoxEditingControl)EditingControl).SelectionStart = currentPosition;
                    ((DataGridViewComboBoxEditingControl)EditingControl).SelectionLength = newText.Length;
                }
                else if (EditingControl is TextBoxWithButtonEditingControl)
                {
                    ((TextBoxWithButtonEditingControl)EditingControl).SelectedText = newText;
                    ((TextBoxWithButtonEditingControl)EditingControl).SelectionStart = currentPosition;
                    ((TextBoxWithButtonEditingControl)EditingControl).SelectionLength = newText.Length;
                }
                else if (EditingControl is DataGridViewTextBoxEditingControl)
                {
                    ((DataGridViewTextBoxEditingControl)EditingControl).SelectedText = newText;
                    ((DataGridViewTextBoxEditingControl)EditingControl).SelectionStart = currentPosition;
                    ((DataGridViewTextBoxEditingControl)EditingControl).SelectionLength = newText.Length;
                }

                // Commits and reloads so the item receives the new text at once; any exception in
                // this method is swallowed, which leaves the editor as it was when it occurred.
                CommitEdit(DataGridViewDataErrorContexts.Commit);
                RefreshEdit();
            }
            catch
            {
            }

        }

        /// <summary>
        /// The Edit submenu handlers act on the editor as a TextBox; any exception, including a
        /// failed cast, is swallowed so a menu click never breaks the grid.
        /// </summary>
        private void MenuHandlerEditUndo(object sender, EventArgs e)
        {
            if (EditingControl != null)
            {
                try
                {
                    ((TextBox)EditingControl).Undo();
                }
                catch
                {
                }
            }
        }

        private void MenuHandlerEditCut(object sender, EventArgs e)
        {
            if (EditingControl != null)
            {
                try
                {
                    ((TextBox)EditingControl).Cut();
                }
                catch
                {
                }
            }
        }

        private void MenuHandlerEditCopy(object sender, EventArgs e)
        {
            if (EditingControl != null)
            {
                try
                {
                    ((TextBox)EditingControl).Copy();
                }
                catch
                {
                }
            }
        }

        private void MenuHandlerEditPaste(object sender, EventArgs e)
        {
            if (EditingControl != null)
            {
                try
                {
                    ((TextBox)EditingControl).Paste();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Delete clears the selected text without touching the clipboard, unlike Cut.
        /// </summary>
        private void MenuHandlerEditDelete(object sender, EventArgs e)
        {
            if (EditingControl != null)
            {
                try
                {
                    ((TextBox)EditingControl).SelectedText = "";
                }
                catch
                {
                }
            }
        }

        private void MenuHandlerEditSelectAll(object sender, EventArgs e)
        {
            if (EditingControl != null)
            {
                try
                {
                    ((TextBox)EditingControl).SelectAll();
                }
                catch
                {
                }
            }
        }

        private void TextBoxEditingKeyDownHandler(object sender, KeyEventArgs e)
        {
            // This handler is attached only to combo editors, so sender is a ComboBox. With its
            // list closed, Up and Down go to the grid's OnKeyDown and are marked handled so the
            // combo keeps its selection; with the list open, they move through the list.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                var cb = (ComboBox)sender;
                var isInList = cb.DroppedDown;
                if (!isInList)
                {
                    OnKeyDown(e);
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Alt && !e.Shift && !e.Control && e.KeyCode == Keys.Insert)
            {
                // Alt+Insert needs a current cell backed by an item and not on the last item; with
                // Count 5, rows 0 to 3 qualify and row 4 does not, the same limit
                // ProcessDataGridViewKey uses.
                if (CurrentCell == null || CurrentCell.RowIndex >= CriteriaList.Count)
                    return;

                if (CurrentCell.RowIndex >= CriteriaList.Count - 1)
                    return;

                // The new empty item is inserted through the current item's own menu handler.
                CriteriaList[CurrentCell.RowIndex].MenuHandlerInsertEmpty(this, EventArgs.Empty);
            }
        }

        private void ComboboxTextChangedHandler(Object sender, EventArgs e)
        {
            // Marks the cell dirty on every text change so the grid commits typed text and not
            // only list picks.
            NotifyCurrentCellDirty(true);
        }

        private void ComboOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            var cb = (DataGridViewComboBoxEditingControl) sender;
            // Picks of FieldChoice entries whose Table is not the asterisk and whose Alias is
            // empty are reset to -1, so those entries cannot be chosen.
            if (cb.SelectedIndex != -1)
            {
                if (cb.Items[cb.SelectedIndex] is FieldChoice df)
                {
                    if (df.Table != CyviNix.SyveVio.Helpers.strAsterisk && string.IsNullOrEmpty(df.Alias))
                        cb.SelectedIndex = -1;
                }
            }

        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Provides ability to editing tables in combobox stuff
            if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn columnCell){

                var comboColumn = (DataGridViewComboBoxColumn) Columns[e.ColumnIndex];

                var enteredValue = e.FormattedValue as string;
                if (enteredValue != null)
                {
                    if (!comboColumn.Items.Contains(enteredValue))
                        comboColumn.Items.Add(enteredValue);
                }
            }

            base.OnCellValidating(e);
        }

        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            // Clears any row error text once a cell passes validation.
            Rows[e.RowIndex].ErrorText = null;

            base.OnCellValidated(e);
        }

        /// <summary>
        /// Maps a grid column to the matching item property; rows without an item, and columns that
        /// are neither fixed nor condition columns, give null.
        /// </summary>
        private object OnGetValue(int column, int row)
        {
            object value = null;

            if (OnGetCriteriaItem(row) is CriteriaItem item)
            {
                if (column == _selectColumn.Index)
                {
                    // Output shows Indeterminate when the item has no clj or cannot be selected,
                    // and otherwise Checked or Unchecked from Select.
                    if (item.clj == null || !item.IsCanSelect())
                        value = CheckState.Indeterminate;
                    else if (item.Select)
                        value = CheckState.Checked;
                    else
                        value = CheckState.Unchecked;
                }
                else if (column == _expressionColumn.Index)
                {
                    value = item.ExpressionString;
                }
                else if (column == _aggregateColumn.Index)
                {
                    value = item.AggregateString;
                }
                else if (column == _aliasColumn.Index)
                {
                    value = item.AliasString;
                }
                else if (column == _sortTypeColumn.Index)
                {
                    value = item.SortTypeString;
                }
                else if (column == _sortOrderColumn.Index)
                {
                    value = item.SortOrderString;
                }
                else if (column == _groupingColumn.Index)
                {
                    value = item.Grouping ? CheckState.Checked : CheckState.Unchecked;
                }
                else if (column == _groupByColumn.Index)
                {
                    value = item.GroupingTypeString;
                }
                else if (column == _conditionTypeColumn.Index)
                {
                    // ConditionType's integer value indexes Helpers.ConditionTypes; FillCombobox
                    // offers entries 1 and 2 for editing.
                    value = Helpers.ConditionTypes[(int)item.ConditionType];
                }
                else
                {
                    // Any other column is looked up in _conditionColumns, and its position picks
                    // the matching ConditionStrings entry.
                    var conditionIndex = _conditionColumns.IndexOf(Columns[column]);

                    if (conditionIndex == -1)
                        value = null;
                    else
                        value = item.ConditionStrings[conditionIndex];
                }
            }

            return value;
        }

        private void OnAddNewComboValue(int column, string value)
        {
            // Same rule as OnCellValidating: a value read into a combo column is added to that
            // column's Items so the cell can display it.
            if (Columns[column] is DataGridViewComboBoxColumn columnCell)
            {
                var comboColumn = (DataGridViewComboBoxColumn) Columns[column];

                if (!comboColumn.Items.Contains(value))
                    comboColumn.Items.Add(value);
            }
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // No values are served after Dispose has begun or while the QueryBuilder is disposing.
            if (_disposed)
                return;

            if (CriteriaList.QueryBuilder != null && CriteriaList.QueryBuilder.IsDisposing)
                return;

            var item = OnGetCriteriaItem(e.RowIndex);
            if (item != null)
            {
                var value = OnGetValue(e.ColumnIndex, e.RowIndex);

                // Each combo column registers the value's text in its Items before returning it;
                // ToString needs a non-null value here. The alias column is a text column and is
                // skipped.
                if (e.ColumnIndex == _expressionColumn.Index ||
                    e.ColumnIndex == _aggregateColumn.Index ||
                    e.ColumnIndex == _sortTypeColumn.Index ||
                    e.ColumnIndex == _sortOrderColumn.Index ||
                    e.ColumnIndex == _groupByColumn.Index ||
                    e.ColumnIndex == _conditionTypeColumn.Index)
                {
                    OnAddNewComboValue(e.ColumnIndex, value.ToString());
                }

                e.Value = value;
            }

            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            // The old value is read before anything changes so both the changing and changed hooks
            // can compare old and new.
            var oldValue = OnGetValue(e.ColumnIndex, e.RowIndex);
            var newValue = e.Value;

            // Pushes for rows past the items are ignored, apart from the base call and the
            // repaint.
            if (e.RowIndex < CriteriaList.Count)
            {
                var item = OnGetCriteriaItem(e.RowIndex);
                var cancel = false;

                // The changing hook may rewrite newValue or set cancel; on cancel the cell value
                // is restored and the method returns before the base call and the repaint.
                item.QueryBuilder.OnGridCellValueChanging(item.CriteriaList.UnionSubQuery, item.CriteriaList, item, e.ColumnIndex, e.RowIndex, oldValue, ref newValue, ref cancel);

                if (cancel)
                {
                    e.Value = oldValue;
                    return;
                }

                // Checkbox columns arrive as CheckState, and only Checked counts as true; other
                // columns arrive as strings, and non-strings become null through the as casts.
                if (e.ColumnIndex == _selectColumn.Index)
                    item.SelectUI = (CheckState)newValue == CheckState.Checked;
                else if (e.ColumnIndex == _expressionColumn.Index)
                    item.ExpressionStringUI = newValue as string;
                else if (e.ColumnIndex == _aggregateColumn.Index)
                    item.AggregateStringUI = newValue as string;
                else if (e.ColumnIndex == _aliasColumn.Index)
                    item.AliasStringUI = newValue as string;
                else if (e.ColumnIndex == _sortTypeColumn.Index)
                    item.SortTypeString = newValue as string;
                else if (e.ColumnIndex == _sortOrderColumn.Index)
                    item.SortOrderString = newValue as string;
                else if (e.ColumnIndex == _groupingColumn.Index)
                    item.GroupingUI = (CheckState)newValue == CheckState.Checked;
                else if (e.ColumnIndex == _groupByColumn.Index)
                    item.GroupingTypeString = newValue as string;
                else if (e.ColumnIndex == _conditionTypeColumn.Index)
                {
                    // Text equal to ConditionTypes[1] selects Where, and any other value, null
                    // included, selects Having.
                    if (newValue as string == Helpers.ConditionTypes[1])
                        item.ConditionTypeUI = ConditionType.Where;
                    else
                        item.ConditionTypeUI = ConditionType.Having;
                }
                else
                {
                    // Condition columns are found by their position in _conditionColumns, which is
                    // also the ConditionStrings index written.
                    var conditionIndex = _conditionColumns.IndexOf(Columns[e.ColumnIndex]);
                    if (conditionIndex != -1)
                    {
                        item.ConditionStrings[conditionIndex] = newValue as string;
                    }
                }

                // The changed hook receives the final value, including any rewrite made by the
                // changing hook.
                item.QueryBuilder.OnGridCellValueChanged(item.CriteriaList.UnionSubQuery, item.CriteriaList, item, e.ColumnIndex, e.RowIndex, oldValue, newValue);
            }

            base.OnCellValuePushed(e);

            // Repaints the whole row because one edit can change what other cells of the item show
            // or allow.
            InvalidateRow(e.RowIndex);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Editing is vetoed for columns and rows that OnCanEdit rejects; this check reads the
            // current cell rather than the event's indexes.
            e.Cancel = !OnCanEdit(CurrentCell.OwningColumn, CurrentCell.RowIndex);

            base.OnCellBeginEdit(e);
        }

        private CriteriaItem OnGetCriteriaItem(int row)
        {
            // Valid rows are 0 to Count-1; with three items, row 3 and any negative row return
            // null.
            if (row >= 0 && row < CriteriaList.Count)
                return CriteriaList[row];

            return null;
        }

        private bool OnCanEdit(DataGridViewColumn col, int row)
        {
            var item = OnGetCriteriaItem(row);
            if (item == null)
                return false;

            item = _parentCriteriaList.Items[row];

            // Output and grouping never open an editor; OnCellClick toggles them instead.
            // Expression is always editable, and the rest depend on the item having clj and
            // supporting the feature.
            if (col == _selectColumn)
                return false;
            else if (col == _expressionColumn)
                return true;
            else if (col == _aggregateColumn)
                return item.clj != null && (item.Aggregate != null || !item.IsAggregatedExpression());
            else if (col == _aliasColumn)
                return item.IsSupportsAlias();
            else if (col == _sortTypeColumn)
                return item.IsCanSort();
            else if (col == _sortOrderColumn)
                return item.IsCanSort();
            else if (col == _groupingColumn)
                return false;
            else if (col == _groupByColumn)
                return item.clj != null;
            else if (col == _conditionTypeColumn)
                return item.clj != null && item.IsSupportConditions();
            else if (_conditionColumns.Contains(col))
                return item.clj != null && item.IsSupportConditions();

            return false;
        }

        public int AddRow()
        {
            // Returns the index of the new row.
            return Rows.Add();
        }

        public int AddConditionColumn()
        {
            // The editor-type choice matches the one the constructor uses for the first condition
            // column.
            DataGridViewColumn column;
            if (_isConditionEditor)
                column = new TextBoxWithButtonColumn();
            else
                column = new DataGridViewTextBoxColumn();

            column.HeaderText = Helpers.Localizer.GetString("strCriteriaOr", Helpers.strCriteriaOr);
            column.Width = CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ValueType = typeof(string);
            column.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.ConditionColumnWidth > 0;

            // The column joins the end of _conditionColumns and of the grid together, so its list
            // position stays equal to its ConditionStrings index; with no initial Or columns, the
            // first call returns grid index 10.
            _conditionColumns.Add(column);

            return Columns.Add(column);
        }

        public void Clear()
        {
            Rows.Clear();
        }

        public void FillCombobox(DataGridViewComboBoxEditingControl cb)
        {
            var row = CurrentCell.RowIndex;

            // Cleared first, so a row with no item ends with an empty list.
            cb.Items.Clear();

            if (row >= CriteriaList.Count)
                return;
            var item = OnGetCriteriaItem(row);

            // Expression list order: an optional standalone asterisk entry, then, for each data
            // source with a name in the query, one entry for the source followed by one entry per
            // field.
            if (CurrentCell.OwningColumn == _expressionColumn)
            {
                // Initialize the grid with Combobox Items
                if (CriteriaList.QueryBuilder.SyntaxProvider != null &&
                    CriteriaList.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !CriteriaList.QueryBuilder.FieldListOptions.HideAsteriskItem)
                    cb.Items.Add(
                        new FieldChoice(CyviNix.SyveVio.Helpers.strAsterisk));

                var dsList = new ArrayList();
                item.CriteriaList.UnionSubQuery.FromClause.GetDatasources(dsList);

                for (var j = 0; j < dsList.Count; j++)
                {
                    var ds = (DataSource)dsList[j];
                    var ownerTableName = ds.NameInQuery;
                    if (!string.IsNullOrEmpty(ownerTableName))
                    {
                        if (CriteriaList.QueryBuilder.SyntaxProvider != null)
                        {
                            // The per-source entry carries the asterisk when the syntax allows
                            // selecting all of a table's fields and the asterisk is not hidden;
                            // otherwise it carries an empty string. No per-source entry is added
                            // when SyntaxProvider is null.
                            if (CriteriaList.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !CriteriaList.QueryBuilder.FieldListOptions.HideAsteriskItem)
                                cb.Items.Add(new FieldChoice(ownerTableName,
                                    CyviNix.SyveVio.Helpers.strAsterisk));
                            else
                                cb.Items.Add(new FieldChoice(ownerTableName,""));
                        }

                        for (int k = 0; k < ds.FromSource.FieldList.Count; k++)
                        {
                            string fieldName = null;

                            var field = ds.Fields[k];
                            // Alternative names are used as they are when quoting is off, or when
                            // the name is a valid identifier and quoting is not All; otherwise
                            // they get the provider's quote characters. With QuoteIdentifiers set
                            // to All, even a valid alt name is quoted.
                            if (CriteriaList.QueryBuilder.UseAltNames && !string.IsNullOrEmpty(field.AltName))
                            {
                                if (CriteriaList.SQLContext.SQLBuilderExpression.QuoteIdentifiers == IdentQuotation.None ||
                                    (CriteriaList.SQLContext.IsValidIdent(field.AltName) && CriteriaList.SQLContext.SQLBuilderExpression.QuoteIdentifiers != IdentQuotation.All))
                                    fieldName = field.AltName;
                                else
                                    fieldName = CriteriaList.SQLContext.SyntaxProvider.QuoteBegin
                                                + field.AltName +
                                                CriteriaList.SQLContext.SyntaxProvider.QuoteEnd;
                            }
                            // Without a usable alternative name, the field's qualified name is
                            // listed.
                            if (string.IsNullOrEmpty(fieldName))
                                fieldName = field.Name.QualifiedName;
                            cb.Items.Add(new FieldChoice(ownerTableName, fieldName));
                        }
                    }
                }
            }
            else if (CurrentCell.OwningColumn == _aggregateColumn)
            {
                var list = new List<string>();
                item.GetAggregateStringList(list);
                foreach (var itemString in list)
                    cb.Items.Add(itemString);
            }
            else if (CurrentCell.OwningColumn == _sortTypeColumn)
            {
                // The fixed sort type names come first; the four ascending and descending
                // null-ordering variants are added only when the syntax supports them and the
                // option is on.
                cb.Items.AddRange(Helpers.SortTypeNames);
                if (CriteriaList.SQLContext.SyntaxProvider != null && CriteriaList.SQLContext.SyntaxProvider.IsSupportNullOrdering() && CriteriaList.QueryBuilder.CriteriaListOptions.ShowNullOrderingInSortTypeColumn)
                {
                    cb.Items.Add(
                        Helpers.Localizer.GetString("strSortTypeAscending", Helpers.strSortTypeAscending) + " " +
                        Helpers.Localizer.GetString("strNullsFirst", Helpers.strNullsFirst));
                    cb.Items.Add(
                        Helpers.Localizer.GetString("strSortTypeAscending", Helpers.strSortTypeAscending) + " " +
                        Helpers.Localizer.GetString("strNullsLast", Helpers.strNullsLast));
                    cb.Items.Add(
                        Helpers.Localizer.GetString("strSortTypeDescending", Helpers.strSortTypeDescending) + " " +
                        Helpers.Localizer.GetString("strNullsFirst", Helpers.strNullsFirst));
                    cb.Items.Add(
                        Helpers.Localizer.GetString("strSortTypeDescending", Helpers.strSortTypeDescending) + " " +
                        Helpers.Localizer.GetString("strNullsLast", Helpers.strNullsLast));
                }
            }
            else if (CurrentCell.OwningColumn == _sortOrderColumn)
            {
                // Order positions run from 1 to OrderByItemsCount, and an unsorted item also gets
                // the next free position; with 3 ordered items, an unsorted row sees 1 to 4 and a
                // sorted row sees 1 to 3.
                for (var j = 1; j <= CriteriaList.OrderByItemsCount; j++)
                    cb.Items.Add(j.ToString());

                if (item.SortType == SortType.NotSorted)
                    cb.Items.Add((_parentCriteriaList.OrderByItemsCount + 1).ToString());
            }
            else if (CurrentCell.OwningColumn == _groupByColumn)
            {
                var list = new List<string>();
                item.GetGroupingTypeStringList(list);
                foreach (var itemString in list)
                    cb.Items.Add(itemString);
            }
            else if (CurrentCell.OwningColumn == _conditionTypeColumn)
            {
                // Only entries 1 and 2 of ConditionTypes are offered; OnCellValuePushed maps entry
                // 1 to Where and everything else to Having.
                cb.Items.Add(Helpers.ConditionTypes[1]);
                cb.Items.Add(Helpers.ConditionTypes[2]);
            }
        }

        public void SetRowCount(int count)
        {
            // In virtual mode this count alone decides which rows the grid asks values for.
            RowCount = count;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            // Ignored while the list is being disposed.
            if (CriteriaList.IsDisposing)
                return;

            // Tells the QueryBuilder which item is under the current cell, or null when there is
            // no current cell or it lies past the items.
            if (CurrentCell != null && CurrentCell.RowIndex < CriteriaList.Count)
                CriteriaList.QueryBuilder.UpdateTreePosition(CriteriaList[CurrentCell.RowIndex]);
            else if (CriteriaList.QueryBuilder != null && !CriteriaList.QueryBuilder.IsDisposing)
                CriteriaList.QueryBuilder.UpdateTreePosition(null);

            base.OnCurrentCellChanged(e);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Alt shortcuts reorder items and need a current cell backed by an item; anything not
            // handled below falls through to the base processing.
            if (e.Alt && !e.Shift && !e.Control)
            {
                if (CurrentCell == null || CurrentCell.RowIndex >= CriteriaList.Count)
                    return base.ProcessDataGridViewKey(e);

                if (e.KeyCode == Keys.Up)
                {
                    // Alt+Up moves any row but the first up by one.
                    if (CurrentCell.RowIndex > 0)
                    {
                        CriteriaList[CurrentCell.RowIndex].MenuHandlerMoveUp(this, EventArgs.Empty);
                        return true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Alt+Down needs row < Count-2; with Count 5, rows 0 to 2 move down, while row
                    // 3 stays put because row 4 is the last item.
                    if (CurrentCell.RowIndex < CriteriaList.Count - 2)
                    {
                        CriteriaList[CurrentCell.RowIndex].MenuHandlerMoveDown(this, EventArgs.Empty);
                        return true;
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Alt+Delete and Alt+Insert work on every item except the last.
                    if (CurrentCell.RowIndex < CriteriaList.Count - 1)
                    {
                        CriteriaList[CurrentCell.RowIndex].MenuHandlerRemove(this, EventArgs.Empty);
                        return true;
                    }
                }
                else if (e.KeyCode == Keys.Insert)
                {
                    if (CurrentCell.RowIndex < CriteriaList.Count - 1)
                    {
                        CriteriaList[CurrentCell.RowIndex].MenuHandlerInsertEmpty(this, EventArgs.Empty);
                        return true;
                    }
                }

                return base.ProcessDataGridViewKey(e);
            }

            // Left, Right, Home and End stay inside an open combo editor: returning false sends
            // the key on to the editor instead of moving the cell.
            if (!e.Alt &&
                (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Home || e.KeyCode == Keys.End) &&
                CurrentCell.OwningColumn is DataGridViewComboBoxColumn &&
                EditingControl is DataGridViewComboBoxEditingControl)
            {
                var comboControl = (DataGridViewComboBoxEditingControl)EditingControl;

                // A read-only expression combo has no text caret to move, so the grid handles
                // these keys normally.
                if (CurrentCell.OwningColumn == _expressionColumn && _readOnlyExpressionColumn)
                    return base.ProcessDataGridViewKey(e);

                // With no selection, the grid takes over only at the text edges: for "abc" with
                // the caret at 3, Right moves to the next cell, while with the caret at 1 it moves
                // within the text.
                if (comboControl.SelectionLength == 0)
                {
                    if (comboControl.SelectionStart == 0 && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Home))
                        return base.ProcessDataGridViewKey(e);

                    if (comboControl.SelectionStart == comboControl.Text.Length && (e.KeyCode == Keys.Right || e.KeyCode == Keys.End))
                        return base.ProcessDataGridViewKey(e);
                }

                e.Handled = true;
                return false;
            }

            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            // Output clicks toggle between Checked and Unchecked; Indeterminate stays as it is. In
            // virtual mode, setting Value raises CellValuePushed, so the change passes through the
            // QueryBuilder hooks.
            if (e.ColumnIndex == _selectColumn.Index && e.RowIndex >= 0)
            {
                var item = OnGetCriteriaItem(e.RowIndex);
                // Items that cannot be selected ignore the click.
                if (!item.IsCanSelect())
                    return;

                var state = (CheckState)this[e.ColumnIndex, e.RowIndex].Value;
                switch (state)
                {
                    case CheckState.Unchecked:
                        this[e.ColumnIndex, e.RowIndex].Value = CheckState.Checked;
                        break;
                    case CheckState.Checked:
                        this[e.ColumnIndex, e.RowIndex].Value = CheckState.Unchecked;
                        break;
                }

                Invalidate();
            }
            else if (e.ColumnIndex == _groupingColumn.Index)
            {
                if (e.RowIndex >= 0)
                {
                    var item = OnGetCriteriaItem(e.RowIndex);
                    // Grouping toggles in the same way for items that allow grouping, with
                    // anything other than Checked becoming Checked.
                    if (!item.IsCanGrouping())
                        return;

                    var state = (CheckState)this[e.ColumnIndex, e.RowIndex].Value;
                    if (state == CheckState.Checked)
                        this[e.ColumnIndex, e.RowIndex].Value = CheckState.Unchecked;
                    else
                        this[e.ColumnIndex, e.RowIndex].Value = CheckState.Checked;

                    Invalidate();
                }
                else
                {
                    // Header check box toggles grouping for the whole query
                    var rect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // Header click area is the square at the header's left edge, which is where
                    // OnCellPainting draws the header check box.
                    rect.Width = rect.Height;
                    var pt = PointToClient(Control.MousePosition);

                    if (rect.Contains(pt))
                    {
                        // With grouping already on, grouping is cleared on every item; otherwise
                        // it is set on items that can group, are selected or sorted, and are not
                        // aggregated expressions. These assignments go to Grouping directly, so no
                        // cell hooks run.
                        if (CriteriaList.IsQueryWithGrouping())
                        {
                            for (var i = 0; i < CriteriaList.Count; i++)
                                CriteriaList[i].Grouping = false;
                        }
                        else
                        {
                            for (var i = 0; i < CriteriaList.Count; i++)
                            {
                                var item = CriteriaList[i];
                                if (item.IsCanGrouping() &&
                                    (item.Select || item.SortType != SortType.NotSorted) &&
                                    !item.IsAggregatedExpression())
                                    item.Grouping = true;
                            }
                        }
                    }
                }
            }

            base.OnCellClick(e);
        }

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            // Only the current combo cell shows its drop-down button; OnCellLeave hides it again,
            // matching the Nothing style the columns start with.
            if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn || Columns[e.ColumnIndex] is ComboBoxWithButtonColumn)
            {
                var cell = (DataGridViewComboBoxCell)this[e.ColumnIndex, e.RowIndex];
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            }

            base.OnCellEnter(e);
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn || Columns[e.ColumnIndex] is ComboBoxWithButtonColumn)
            {
                var cell = (DataGridViewComboBoxCell)this[e.ColumnIndex, e.RowIndex];
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            }

            base.OnCellLeave(e);
        }

        // Use this method to fill control's data on QueryBuilder's grid widget requests.
        void ICriteriaListControl.FillList()
        {
            // Does nothing after Dispose or while the QueryBuilder is disposing.
            if (_disposed)
                return;
            if (_parentCriteriaList.QueryBuilder.IsDisposing) return;

            SetRowCount(CriteriaList.Count);

            // The condition column count starts at InitialOrColumnsCount + 1 and grows to one more
            // than the largest ConditionCount, which keeps an empty column at the end; with
            // initial 1 and an item with 3 conditions, the result is 4.
            var conditionsCount = CriteriaList.QueryBuilder.CriteriaListOptions.InitialOrColumnsCount + 1;
            var conditionTypeColumnVisible = false;
            for (var i = 0; i < CriteriaList.Count; ++i)
            {
                if (CriteriaList[i].ConditionCount >= conditionsCount)
                    conditionsCount = CriteriaList[i].ConditionCount + 1;

                // The condition type column is shown only when some item is grouped and its width
                // is positive.
                if (CriteriaList[i].Grouping)
                    conditionTypeColumnVisible = CriteriaList.QueryBuilder.CriteriaListOptions
                                                     .ConditionTypeColumnWidth > 0;
            }

            // Two layouts: the default shows aggregate and grouping check box columns, while the
            // UseMSStyleGrouping layout replaces them with the group-by combo and hides the
            // condition type column.
            if (!CriteriaList.QueryBuilder.CriteriaListOptions.UseMSStyleGrouping)
            {
                _aggregateColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.AggregateColumnWidth > 0;
                _groupingColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.GroupingColumnWidth > 0;
                _groupByColumn.Visible = false;
                _conditionTypeColumn.Visible = conditionTypeColumnVisible;
            }
            else
            {
                _aggregateColumn.Visible = false;
                _groupingColumn.Visible = false;
                _groupByColumn.Visible = CriteriaList.QueryBuilder.CriteriaListOptions.GroupingTypeColumnWidth > 0;
                _conditionTypeColumn.Visible = false;
            }

            // Create OR columns
            var initialColumnsCount = _conditionColumns.Count;
            // Missing condition columns are added; surplus ones are never removed.
            for (var i = initialColumnsCount; i < conditionsCount; ++i)
                AddConditionColumn();

            Invalidate();
        }

        // Use this method to correctly refresh headers text strings after changing the application UI language.
        void ICriteriaListControl.UpdateHeaders()
        {
            _selectColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaOutput", Helpers.strCriteriaOutput);
            _expressionColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaExpression", Helpers.strCriteriaExpression);
            _aggregateColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaAggregate", Helpers.strCriteriaAggregate);
            _aliasColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaAlias", Helpers.strCriteriaAlias);
            _sortTypeColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaSortType", Helpers.strCriteriaSortType);
            _sortOrderColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaSortOrder", Helpers.strCriteriaSortOrder);
            _groupingColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaGrouping", Helpers.strCriteriaGrouping);
            _groupByColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaGroupBy", Helpers.strCriteriaGroupBy);
            _conditionTypeColumn.HeaderText = Helpers.Localizer.GetString("strCriteriaCriteriaType", Helpers.strCriteriaCriteriaType);
            _conditionColumns[0].HeaderText = Helpers.Localizer.GetString("strCriteriaCriteria", Helpers.strCriteriaCriteria);
            
            var o = Helpers.Localizer.GetString("strCriteriaOr", Helpers.strCriteriaOr);

            // Every condition column after the first gets the same localised Or header.
            for (var i = 1; i < _conditionColumns.Count; ++i)
                _conditionColumns[i].HeaderText = o;
        }

        // Use this method to return the criteria grid widget's current column.
        public int GetCurrentColumn()
        {
            // Needs a current cell; it reads its column index directly.
            return CurrentCell.ColumnIndex;
        }

        // Use this method to return the criteria grid widget's current row.
        public int GetCurrentRow()
        {
            return CurrentCell.RowIndex;
        }

        void ICriteriaListControl.SetColumnWidth(int index, int width)
        {
            // The index is a grid column index, so 9 is the first condition column.
            Columns[index].Width = width;
        }

        void ICriteriaListControl.SetAutoSizeColumns(bool enabled)
        {
            AutoSizeColumnsMode = enabled
                                         ? DataGridViewAutoSizeColumnsMode.AllCells
                                         : DataGridViewAutoSizeColumnsMode.None;
        }

        private void ColumnWidthChangedHandler(object sender, DataGridViewColumnEventArgs e)
        {
            bool autoSizeColumns = CriteriaList.QueryBuilder.CriteriaListOptions.AutoSizeColumns;

            // Widths produced by auto-sizing are not saved.
            if (autoSizeColumns)
                return;

            do
            {
                // The new width goes into the option's field for the matching column; Or columns
                // share ConditionColumnWidth, but resizing them saves nothing.
                if (e.Column == _selectColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._outputColumnWidth = e.Column.Width;
                else if (e.Column == _expressionColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._expressionColumnWidth = e.Column.Width;
                else if (e.Column == _aggregateColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._aggregateColumnWidth = e.Column.Width;
                else if (e.Column == _aliasColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._aliasColumnWidth = e.Column.Width;
                else if (e.Column == _sortTypeColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._sortTypeColumnWidth = e.Column.Width;
                else if (e.Column == _sortOrderColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._sortOrderColumnWidth = e.Column.Width;
                else if (e.Column == _groupingColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._groupingColumnWidth = e.Column.Width;
                else if (e.Column == _groupByColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._groupingTypeColumnWidth = e.Column.Width;
                else if (e.Column == _conditionTypeColumn)
                    CriteriaList.QueryBuilder.CriteriaListOptions._conditionTypeColumnWidth = e.Column.Width;
                else if (e.Column == _conditionColumns[0])
                    CriteriaList.QueryBuilder.CriteriaListOptions._conditionColumnWidth = e.Column.Width;
            }
            while (false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                HitTestInfo hit = HitTest(e.X, e.Y);

                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    // Open combobox list in Expression column
                    if (Columns[hit.ColumnIndex] is ComboBoxWithButtonColumn)
                    {
                        if (CurrentCell == null || hit.RowIndex != CurrentCell.RowIndex ||
                            hit.ColumnIndex != CurrentCell.ColumnIndex)
                        {
                            var rect = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                            rect.X = rect.Right - rect.Height;
                            rect.Width = rect.Height;
                            if (rect.Contains(e.Location))
                            {
                                SetCurrentCellAddressCore(hit.ColumnIndex, hit.RowIndex, false, true, true);
                                return;
                            }
                        }
                    }
                }

                // If what was clicked on is a row header cell
                if (hit.Type == DataGridViewHitTestType.RowHeader)
                {
                    var dragSize = SystemInformation.DragSize;
                    // Define a rectangle whose center is the click spot. 
                    _dragBoxFromMouseDown =
                        new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)),
                            dragSize);
                }
                else
                    _dragBoxFromMouseDown = Rectangle.Empty;
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            do
            {
                // A drag begins only while the left button is held, after a row header press, and
                // once the pointer leaves the drag box.
                if (e.Button != MouseButtons.Left)
                    break;

                // Determine whether the mouse is inside the drag rectangle.
                var hasDragRect = _dragBoxFromMouseDown != Rectangle.Empty;
                if (!hasDragRect)
                    break;

                var rectContainsMousePoint = _dragBoxFromMouseDown.Contains(e.X, e.Y);
                if (rectContainsMousePoint)
                    break;

                var hit = HitTest(e.X, e.Y);

                // The drag carries the boxed row index, which OnDragOver and OnDragDrop read back
                // as typeof(int); leaving the box over anything but a row header drops the pending
                // drag.
                if (hit.Type == DataGridViewHitTestType.RowHeader)
                    DoDragDrop(hit.RowIndex, DragDropEffects.Move);
                else
                    _dragBoxFromMouseDown = Rectangle.Empty;
            }
            while (false);

            base.OnMouseMove(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            do
            {
                // A field dragged from a data source field list may be dropped anywhere, shown
                // with the Link effect.
                var dataSourceFromFieldList = e.Data.GetDataPresent(typeof(DataSourceFieldList));

                if (dataSourceFromFieldList)
                {
                    e.Effect = DragDropEffects.Link;
                    break;
                }

                var dataSourceFromCriteriaList = e.Data.GetDataPresent(typeof(int));

                if (!dataSourceFromCriteriaList)
                {
                    e.Effect = DragDropEffects.None;
                    break;
                }

                var pt = PointToClient(new Point(e.X, e.Y));

                var startRowIndex = (int)e.Data.GetData(typeof(int));

                var hit2 = this.HitTest(pt.X, pt.Y);

                var endRowIndex = hit2.RowIndex;

                var rect = Rectangle.Empty;
                // A row move is allowed when the dragged row is not the last item and the target
                // is a different valid row; when the target is the last item, no marker is drawn
                // but Move is still shown.
                if (startRowIndex >= 0 && startRowIndex < CriteriaList.Count - 1 && endRowIndex < CriteriaList.Count &&
                    endRowIndex != -1 && endRowIndex != startRowIndex)
                {
                    e.Effect = DragDropEffects.Move;

                    // Moving up: beside the adjacent row the line sits at its top edge, otherwise
                    // at the top or bottom depending on the pointer's half. For a row at top 44
                    // and 22 high, pointer Y 50 draws at 43 and pointer Y 60 at 65.
                    if (endRowIndex >= 0 && endRowIndex < startRowIndex)
                    {
                        rect = GetRowDisplayRectangle(endRowIndex, true);

                        if (endRowIndex == startRowIndex - 1)
                            rect.Y -= 1;
                        else
                        {
                            if (pt.Y < rect.Top + rect.Height / 2)
                                rect.Y -= 1;
                            else
                                rect.Y += rect.Height - 1;
                        }

                        rect.Height = 2;
                    }
                    else if (endRowIndex < CriteriaList.Count - 1 && endRowIndex > startRowIndex)
                    {
                        rect = GetRowDisplayRectangle(endRowIndex, true);

                        if (endRowIndex == startRowIndex + 1)
                            rect.Y += rect.Height - 1;
                        else
                        {
                            if (pt.Y < rect.Top + rect.Height / 2)
                                rect.Y -= 1;
                            else
                                rect.Y += rect.Height - 1;
                        }

                        rect.Height = 2;
                    }

                    // The marker is painted straight onto the screen, so an old one is erased only
                    // by invalidating its exact rectangle.
                    if (rect != _rectDragOver && !_rectDragOver.IsEmpty)
                    {
                        Invalidate(_rectDragOver);
                        _rectDragOver = Rectangle.Empty;
                    }

                    if (!rect.IsEmpty)
                        using (var graph = CreateGraphics())
                            graph.FillRectangle(Brushes.Red, rect);

                    _rectDragOver = rect;
                }
                else
                {
                    // Invalid targets show no effect and erase any marker left from an earlier
                    // position.
                    e.Effect = DragDropEffects.None;
                    if (!_rectDragOver.IsEmpty)
                    {
                        Invalidate(_rectDragOver);
                        _rectDragOver = Rectangle.Empty;
                    }
                }
            }
            while (false);

            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            do
            {
                var dataSource = e.Data.GetDataPresent(typeof(DataSourceFieldList));
                if (dataSource)
                {
                    var list = (DataSourceFieldList)e.Data.GetData(typeof(DataSourceFieldList));
                    var topparent = list.DataSourceControl.DataSource;

                    var obj = (MetadataField)((TextAndObject)list.SelectedItem).obj;

                    var cancel = false;
                    var pt = PointToClient(new Point(e.X, e.Y));

                    var hit = HitTest(pt.X, pt.Y);
                    int index;
                    // Field drop position: row 0 or an empty list gives 0, any other row gives
                    // that row, and a point below the rows gives Count-1.
                    if (hit.RowIndex == 0 || CriteriaList.Count == 0)
                        index = 0;
                    else if (hit.RowIndex >= 0)
                        index = hit.RowIndex;
                    else
                        index = CriteriaList.Count - 1;

                    // The adding hook may cancel, in which case the method returns before the base
                    // call.
                    topparent.QueryBuilder.OnDatasourceFieldAdding(topparent.Query, topparent, obj, ref cancel);

                    if (cancel)
                        return;

                    // The new item is inserted at the chosen position and marked for output, then
                    // the added hook reports it.
                    var item = CriteriaList.InsertField(index, topparent, obj != null ? obj.Name : null);
                    item.Select = true;

                    topparent.QueryBuilder.OnDatasourceFieldAdded(topparent.Query, topparent, obj, item);
                    break;
                }

                var dataSourceFromSelfGrid = e.Data.GetDataPresent(typeof(int));
                if (dataSourceFromSelfGrid == false)
                    break;

                var pt2 = PointToClient(new Point(e.X, e.Y));

                var startRowIndex = (int)e.Data.GetData(typeof(int));

                var hit2 = this.HitTest(pt2.X, pt2.Y);

                var endRowIndex = hit2.RowIndex;

                // Drop is stricter than DragOver: the target must also not be the last item.
                if (startRowIndex >= 0 && startRowIndex < CriteriaList.Count - 1 && endRowIndex < CriteriaList.Count - 1 && endRowIndex != -1 && endRowIndex != startRowIndex)
                {
                    e.Effect = DragDropEffects.Move;

                    Rectangle rect;
                    if (endRowIndex >= 0 && endRowIndex < startRowIndex)
                    {
                        rect = GetRowDisplayRectangle(endRowIndex, true);

                        // Moving up more than one row with the pointer in the lower half of the
                        // target lands one row lower; from row 5 onto the lower half of row 2, the
                        // item ends at 3.
                        if ((endRowIndex < startRowIndex - 1) && !((pt2.Y - rect.Top) < rect.Height / 2))
                        {
                            endRowIndex += 1;
                        }
                    }

                    else if (endRowIndex < CriteriaList.Count - 1 && endRowIndex > startRowIndex)
                    {
                        rect = GetRowDisplayRectangle(endRowIndex, true);

                        // Moving down more than one row with the pointer in the upper half of the
                        // target lands one row higher.
                        if ((endRowIndex > startRowIndex + 1) && (pt2.Y - rect.Top) < rect.Height / 2)
                        {
                            endRowIndex -= 1;
                        }
                    }

                    ((ICriteriaListControl)this).BeforeCriteriaListChanges();
                    // The open edit is cancelled and hidden before the move, the current cell
                    // follows the moved item, and editing reopens afterwards.
                    CriteriaList.Move(startRowIndex, endRowIndex);
                    CriteriaList.CriteriaListControl.SetCurrentCell(CriteriaList.CriteriaListControl.CurrentColumn, endRowIndex);
                    ((ICriteriaListControl)this).AfterCriteriaListChanges();
                }

                // Any leftover drop marker is erased once the drop is handled.
                if (!_rectDragOver.IsEmpty)
                {
                    Invalidate(_rectDragOver);
                    _rectDragOver = Rectangle.Empty;
                }
            }
            while (false);

            base.OnDragDrop(e);
        }

        void ICriteriaListControl.SetCurrentCell(int column, int row)
        {
            CurrentCell = this[column, row];
        }

        void ICriteriaListControl.BeforeCriteriaListChanges()
        {
            // Any uncommitted editor text is thrown away so it cannot be pushed into the wrong
            // item after rows shift.
            CancelEdit();

            if (EditingControl != null)
            {
                EditingControl.Hide();
            }
        }

        void ICriteriaListControl.AfterCriteriaListChanges()
        {
            // Reloads the editor from the new cell value, then reopens editing with all text
            // selected.
            RefreshEdit();
            BeginEdit(true);
        }

        System.Windows.Forms.Control ICriteriaListControl.GetControl()
        {
            return this;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Only the grouping column header is custom-painted; every other cell keeps default
            // painting.
            if (e.RowIndex == -1)
            {
                if ((e.ColumnIndex == _groupingColumn.Index))
                {
                    // Erase the background.
                    e.PaintBackground(e.CellBounds, false);

                    // Draw the checkbox image.
                    var imageRect = e.CellBounds;
                    // The check box is centred in a square of the header's height at the left edge
                    // and shows whether the query currently has grouping.
                    imageRect.Width = imageRect.Height;

                    if (Application.RenderWithVisualStyles)
                    {
                        if (_uncheckedImage == null)
                            _uncheckedImage = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedNormal);

                        if (_checkedImage == null)
                            _checkedImage = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.CheckedNormal);

                        var image = _parentCriteriaList.IsQueryWithGrouping() ? _checkedImage : _uncheckedImage;
                        var size = image.GetPartSize(e.Graphics, ThemeSizeType.Draw);
                        // Centres the themed part in the square; a 13-pixel part in a 24-pixel
                        // square lands 6 pixels in from its left and top.
                        imageRect.X += imageRect.Width / 2 - (size.Width / 2);
                        imageRect.Y += imageRect.Height / 2 - (size.Height / 2);
                        imageRect.Size = size;
                        image.DrawBackground(e.Graphics, imageRect);
                    }
                    else
                    {
                        // Without visual styles, a 13 by 13 box is drawn half its size left and
                        // above the square's centre.
                        imageRect = new Rectangle(imageRect.X + imageRect.Width / 2 - 6,
                                                  imageRect.Y + imageRect.Height / 2 - 6, 13, 13);
                        ControlPaint.DrawCheckBox(e.Graphics, imageRect,
                                                  _parentCriteriaList.IsQueryWithGrouping()
                                                      ? ButtonState.Checked
                                                      : ButtonState.Normal);
                    }

                    // Draw the text content of the cell, ignoring alignment.
                    if (e.Value != null)
                    {
                        // Header text starts one pixel after the check box square.
                        var textRect = e.CellBounds;
                        textRect.X += textRect.Height + 1;
                        textRect.Width -= textRect.Height + 1;

                        TextRenderer.DrawText(e.Graphics, (String)e.Value, e.CellStyle.Font, textRect, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping);
                    }

                    // Marked handled so the default header painting does not draw over the check
                    // box.
                    e.Handled = true;
                }
            }

            base.OnCellPainting(e);
        }

        protected override void WndProc(ref Message msg)
        {
            switch (msg.Msg)
            {
                // Before the grid handles a left press, a dirty edit is committed, the
                // QueryBuilder takes focus and then focus returns to this grid.
                case WM_LBUTTONDOWN:
                    do
                    {

                        // Returning here drops the message: base.WndProc never sees it.
                        if (_parentCriteriaList.IsDisposing)
                            return;

                        var isDirty = IsCurrentCellDirty;
                        if (isDirty)
                            CommitEdit(DataGridViewDataErrorContexts.Commit);
                        if (CriteriaList.QueryBuilder.CanFocus)
                            CriteriaList.QueryBuilder.Focus();
                        // Focus changes can dispose this grid, in which case the press is not
                        // passed on.
                        if (Disposing)
                            return;
                        if (Focused)
                            break;
                        if (CanFocus)
                        {
                            Focus();
                        }
                    }
                    while (false);
                    break;
            }

            base.WndProc(ref msg);
        }

        /// <summary>
        /// Win32 message code for a left mouse button press.
        /// </summary>
        private const int WM_LBUTTONDOWN = 513;
    }
}
