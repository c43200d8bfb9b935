// Stands in for DevExpress.XtraGrid (with .Columns, .Views.Base, .Views.Grid, .Views.Grid.ViewInfo): a grid
// built on a Windows Forms DataGridView. The GridView configures the grid it is attached to. Unbound
// columns get their cell values through CustomUnboundColumnData (the DataGridView runs in virtual mode);
// cells are edited in place with the stand-in's editors made from each column's ColumnEdit, so
// ActiveEditor is a TextEdit, ButtonEdit, ComboBoxEdit or CheckEdit. A view with no columns and
// AutoPopulateColumns binds the DataGridView to the data source directly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }

	public class ViewCollection : List<BaseView> { }

	public class GridControl : DataGridView
	{
		private BaseView mainView;
		private object dataSource;

		public GridControl()
		{
			VirtualMode = true;
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
		}

		public ViewCollection ViewCollection { get; } = new ViewCollection();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
		public event KeyEventHandler ProcessGridKey;

		public BaseView MainView
		{
			get => mainView;
			set { mainView = value; (value as GridView)?.Attach(this); }
		}

		public new object DataSource
		{
			get => dataSource;
			set { dataSource = value; RefreshDataSource(); }
		}

		public void RefreshDataSource() => (mainView as GridView)?.RefreshData();

		internal bool RaiseProcessGridKey(KeyEventArgs e)
		{
			ProcessGridKey?.Invoke(this, e);
			return e.Handled;
		}

		internal void SetBoundSource(object source) => base.DataSource = source;
		internal object BoundSource => base.DataSource;

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (RaiseProcessGridKey(e)) return true;
			return base.ProcessDataGridViewKey(e);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowSize { get; set; } = true;
	}

	/// <summary>A grid column; shown as a DataGridView column once its view is attached to a grid.</summary>
	public class GridColumn
	{
		internal GridView view;
		internal DataGridViewColumn column;
		private string caption, fieldName, name;
		private int width = 75, visibleIndex = -1;
		private bool visible = true;

		public string Caption { get => caption; set { caption = value; if (column != null) column.HeaderText = value; } }
		public string FieldName { get => fieldName; set { fieldName = value; if (column != null) column.DataPropertyName = value; } }
		public string Name { get => name; set { name = value; if (column != null) column.Name = value; } }
		public int Width { get => column?.Width ?? width; set { width = value; if (column != null && value > 0) column.Width = value; } }
		public bool Visible { get => visible; set { visible = value; if (column != null) column.Visible = value; } }
		public int VisibleIndex
		{
			get => visible ? (column?.DisplayIndex ?? visibleIndex) : -1;
			set { visibleIndex = value; if (value < 0) Visible = false; else if (column != null && value < column.DataGridView.ColumnCount) column.DisplayIndex = value; }
		}
		public UnboundColumnType UnboundType { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public int AbsoluteIndex => view?.Columns.IndexOf(this) ?? -1;
		public GridView View => view;

		internal DataGridViewColumn CreateColumn()
		{
			column = ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
			column.Name = name;
			column.HeaderText = caption;
			column.DataPropertyName = fieldName;
			column.Visible = visible;
			// Columns are never sortable, and OptionsCustomization.AllowSort is ignored in this
			// stub, whereas a DevExpress grid sorts by a click on a column header.
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			if (width > 0) column.Width = width;
			column.Tag = this;
			return column;
		}
	}

	public class GridColumnCollection : IEnumerable
	{
		private readonly List<GridColumn> columns = new List<GridColumn>();
		private readonly GridView view;
		internal GridColumnCollection(GridView view) { this.view = view; }
		public int Count => columns.Count;
		public GridColumn this[int index] => columns[index];
		public GridColumn this[string fieldName] => columns.FirstOrDefault(c => c.FieldName == fieldName);
		public int IndexOf(GridColumn column) => columns.IndexOf(column);
		public bool Contains(GridColumn column) => columns.Contains(column);
		public void Add(GridColumn column) { column.view = view; columns.Add(column); view.AddGridColumn(column); }
		public void AddRange(GridColumn[] items) { foreach (var c in items) Add(c); }
		public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
		public IEnumerator GetEnumerator() => columns.ToList().GetEnumerator();
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class ViewAppearances : IEnumerable
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		private IEnumerable<AppearanceObject> All => new[] { Row, Empty, EvenRow, OddRow, HeaderPanel, FocusedRow };
		public IEnumerator GetEnumerator() => All.GetEnumerator();
		internal void SubscribeChanged(EventHandler handler) { foreach (var a in All) a.Changed += handler; }
	}

	/// <summary>Settings and events of a view; GridView holds the behaviour.</summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public ViewAppearances Appearance { get; } = new ViewAppearances();
		public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
		public event KeyEventHandler KeyDown;
		public event EventHandler Click;
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
		internal bool RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); return e.Handled; }
		internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
	}

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class ColumnEventArgs : EventArgs
	{
		public ColumnEventArgs(GridColumn column) { Column = column; }
		public GridColumn Column { get; }
	}

	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

	/// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound cell.</summary>
	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetAction)
		{ Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetAction; }
		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Value { get; set; }
		public bool IsGetData { get; }
		public bool IsSetData => !IsGetData;
	}

	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMenuType { User, Column, Group, Row, Summary }
	public enum NewItemRowPosition { None, Top, Bottom }

	public class GridOptionsBehavior
	{
		public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
		public bool FocusLeaveOnTab { get; set; }
		public bool AutoPopulateColumns { get; set; } = true;
		public bool Editable { get; set; } = true;
	}

	public class GridOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowRowSizing { get; set; }
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowSort { get; set; } = true;
	}

	public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }

	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool InvertSelection { get; set; }
	}

	public class GridOptionsView
	{
		public bool ColumnAutoWidth { get; set; } = true;
		/// <summary>
		/// ShowGroupPanel is never read in this stub, so no group panel appears, whereas DevExpress
		/// shows one by default.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public NewItemRowPosition NewItemRowPosition { get; set; }
	}

	public class GridOptionsNavigation
	{
		public bool AutoMoveRowFocus { get; set; } = true;
		public bool UseTabKey { get; set; } = true;
	}

	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(GridMenuType menuType, GridHitInfo hitInfo, Utils.Menu.DXPopupMenu menu) { MenuType = menuType; HitInfo = hitInfo; Menu = menu; }
		public GridMenuType MenuType { get; }
		public GridHitInfo HitInfo { get; }
		public Utils.Menu.DXPopupMenu Menu { get; }
		public bool Allow { get; set; } = true;
	}

	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	/// <summary>Paints the column header given in a HeaderObjectInfoArgs.</summary>
	public class HeaderObjectPainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var info = (GridColumnInfoArgs)e;
			var g = info.Cache.Graphics;
			using (var brush = new SolidBrush(SystemColors.Control)) g.FillRectangle(brush, info.Bounds);
			ControlPaint.DrawBorder3D(g, info.Bounds, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
			TextRenderer.DrawText(g, info.Caption, Control.DefaultFont, info.Bounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.Left);
		}
	}

	public class GridColumnInfoArgs : ObjectInfoArgs
	{
		public string Caption { get; set; }
		public GridColumn Column { get; set; }
	}

	public class ColumnHeaderCustomDrawEventArgs : EventArgs
	{
		internal ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumnInfoArgs info, AppearanceObject appearance)
		{ Cache = cache; Info = info; Appearance = appearance; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics => Cache.Graphics;
		public GridColumnInfoArgs Info { get; }
		public GridColumn Column => Info.Column;
		public Rectangle Bounds => Info.Bounds;
		public AppearanceObject Appearance { get; }
		public ObjectPainter Painter { get; } = new HeaderObjectPainter();
		public bool Handled { get; set; }
	}

	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

	public class GridView : BaseView
	{
		private GridControl grid;
		private Control activeEditor;
		private GridColumn editorColumn;
		private int editorRow = -1;
		private int lastFocusedRow = -1;
		private int indicatorWidth = -1;

		public GridView()
		{
			Columns = new GridColumnCollection(this);
			Appearance.SubscribeChanged((s, e) => ApplyOptions());
		}

		public GridColumnCollection Columns { get; }
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event CancelEventHandler ShowingEditor;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event ColumnEventHandler ColumnWidthChanged;
		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

		public GridControl GridControl
		{
			get => grid;
			set { if (grid != value) Attach(value); }
		}

		public int IndicatorWidth
		{
			get => grid?.RowHeadersWidth ?? indicatorWidth;
			set { indicatorWidth = value; if (grid != null && value >= 4) grid.RowHeadersWidth = value; }
		}

		private bool Bound => Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns;

		internal void Attach(GridControl control)
		{
			if (grid == control || control == null) return;
			grid = control;
			foreach (GridColumn c in Columns) if (c.column == null) grid.Columns.Add(c.CreateColumn());
			grid.CellValueNeeded += (s, e) =>
			{
				var column = ColumnAt(e.ColumnIndex);
				// In this stub every column, whether or not it has a FieldName, takes its value
				// from CustomUnboundColumnData. DevExpress reads columns with a FieldName from the
				// data source and raises the event only for unbound ones.
				if (column != null && !Bound) e.Value = GetRowCellValue(e.RowIndex, column);
			};
			grid.CurrentCellChanged += (s, e) =>
			{
				if (activeEditor != null && (grid.CurrentCell == null || grid.CurrentCell.RowIndex != editorRow || ColumnAt(grid.CurrentCell.ColumnIndex) != editorColumn)) CloseEditor();
				// A grid that rebinds (re-parented) drops its current cell for a moment: focus stays on its row.
				int row = FocusedRowHandle;
				if (row != lastFocusedRow && row >= 0) { int prev = lastFocusedRow; lastFocusedRow = row; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row)); }
			};
			grid.ColumnWidthChanged += (s, e) => { var c = ColumnAt(e.Column.Index); if (c != null) ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c)); };
			grid.CellPainting += OnCellPainting;
			grid.CellMouseClick += OnCellMouseClick;
			grid.KeyDown += OnGridKeyDown;
			grid.KeyPress += OnGridKeyPress;
			grid.Click += (s, e) => RaiseClick();
			grid.Scroll += (s, e) => CloseEditor();
			grid.DataError += (s, e) => e.ThrowException = false;
			grid.HandleCreated += (s, e) => ApplyOptions();
			ApplyOptions();
			RefreshData();
		}

		internal void AddGridColumn(GridColumn column)
		{
			if (grid == null || column.column != null) return;
			bool wasBound = grid.BoundSource != null;
			grid.Columns.Add(column.CreateColumn());
			if (wasBound) RefreshData();
		}

		private GridColumn ColumnAt(int index) => index >= 0 && grid != null && index < grid.ColumnCount ? grid.Columns[index].Tag as GridColumn : null;

		public override void EndInit() => ApplyOptions();

		private void ApplyOptions()
		{
			if (grid == null) return;
			grid.RowHeadersVisible = OptionsView.ShowIndicator;
			if (indicatorWidth >= 4) grid.RowHeadersWidth = indicatorWidth;
			grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
			grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
			grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
			grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			grid.StandardTab = OptionsBehavior.FocusLeaveOnTab || !OptionsNavigation.UseTabKey;
			grid.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
				: BorderStyle == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			var row = Appearance.Row;
			if (!row.BackColor.IsEmpty) grid.DefaultCellStyle.BackColor = row.BackColor;
			if (!row.ForeColor.IsEmpty) grid.DefaultCellStyle.ForeColor = row.ForeColor;
			grid.DefaultCellStyle.Font = row.Font;
			var alternate = OptionsView.EnableAppearanceEvenRow ? Appearance.EvenRow.BackColor : Appearance.OddRow.BackColor;
			if (!alternate.IsEmpty) grid.AlternatingRowsDefaultCellStyle.BackColor = alternate;
			if (!Appearance.Empty.BackColor.IsEmpty) grid.BackgroundColor = Appearance.Empty.BackColor;
			if (!OptionsSelection.EnableAppearanceFocusedRow)
			{
				grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : grid.DefaultCellStyle.BackColor;
				grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor.IsEmpty ? SystemColors.WindowText : grid.DefaultCellStyle.ForeColor;
			}
		}

		private IList List => grid?.DataSource as IList;

		public int RowCount => grid?.RowCount ?? 0;

		/// <summary>Re-reads the data source: the row count and every cell.</summary>
		public void RefreshData()
		{
			if (grid == null) return;
			if (Bound)
			{
				grid.VirtualMode = false;
				grid.ReadOnly = !OptionsBehavior.Editable;
				// With the default AllowAddRows, the DataGridView here shows its own new row.
				// DevExpress shows a new item row only by NewItemRowPosition, which this stub
				// ignores.
				grid.AllowUserToAddRows = OptionsBehavior.AllowAddRows != DefaultBoolean.False;
				grid.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows != DefaultBoolean.False;
				grid.SetBoundSource(null);
				grid.SetBoundSource(grid.DataSource);
				return;
			}
			// Unbound columns: the grid asks CustomUnboundColumnData for every cell (virtual mode).
			if (grid.BoundSource != null) grid.SetBoundSource(null);
			grid.VirtualMode = true;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			if (grid.ColumnCount == 0) return;
			int count = List?.Count ?? 0;
			if (grid.RowCount != count) grid.RowCount = count;
			grid.Invalidate();
		}

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			if (rowHandle < 0 || List == null || rowHandle >= List.Count) return null;
			if (Bound) return grid.Rows[rowHandle].Cells[column.column.Index].Value;
			var args = new CustomColumnDataEventArgs(column, rowHandle, null, true);
			CustomUnboundColumnData?.Invoke(this, args);
			return args.Value;
		}

		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			if (rowHandle < 0 || List == null || rowHandle >= List.Count) return;
			// This stub only raises CustomUnboundColumnData, whereas DevExpress writes the value
			// of a bound column to the data source.
			CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, value, false));
			grid.InvalidateRow(rowHandle);
		}

		public int FocusedRowHandle
		{
			get => grid?.CurrentCell?.RowIndex ?? -1;
			set
			{
				if (grid == null || value < 0 || value >= grid.RowCount) return;
				int col = grid.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
				if (col >= 0) grid.CurrentCell = grid.Rows[value].Cells[col];
			}
		}

		public GridColumn FocusedColumn
		{
			get => grid?.CurrentCell == null ? null : ColumnAt(grid.CurrentCell.ColumnIndex);
			set
			{
				if (grid == null || value?.column == null || !value.Visible || grid.RowCount == 0) return;
				grid.CurrentCell = grid.Rows[Math.Max(0, FocusedRowHandle)].Cells[value.column.Index];
			}
		}

		private int FirstVisibleColumn() => grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? -1;

		public GridHitInfo CalcHitInfo(Point point)
		{
			var info = new GridHitInfo { RowHandle = -1 };
			if (grid == null) return info;
			var hit = grid.HitTest(point.X, point.Y);
			info.Column = ColumnAt(hit.ColumnIndex);
			info.RowHandle = hit.RowIndex;
			info.HitTest = hit.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator
				: hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell
				: hit.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column : GridHitTest.EmptyRow;
			return info;
		}

		public GridViewInfo GetViewInfo() => new GridViewInfo(grid);

		public void BestFitColumns()
		{
			if (grid != null && !OptionsView.ColumnAutoWidth) grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		}

		#region in-place editing

		public BaseEdit ActiveEditor => activeEditor as BaseEdit;
		public bool IsEditing => activeEditor != null || (grid?.IsCurrentCellInEditMode ?? false);

		/// <summary>Opens the editor of the focused cell (made from its column's ColumnEdit).</summary>
		public void ShowEditor()
		{
			if (grid == null || activeEditor != null || !OptionsBehavior.Editable) return;
			if (Bound) { grid.BeginEdit(true); return; }
			var column = FocusedColumn;
			int row = FocusedRowHandle;
			if (column == null || row < 0) return;
			// OptionsColumn.AllowEdit and OptionsColumn.ReadOnly are not checked in this stub,
			// whereas DevExpress opens no editor in a column whose AllowEdit is false.
			var cancel = new CancelEventArgs();
			ShowingEditor?.Invoke(this, cancel);
			if (cancel.Cancel) return;
			var repository = column.ColumnEdit ?? new RepositoryItemTextEdit();
			Control editor = CreateEditor(repository);
			editorColumn = column;
			editorRow = row;
			activeEditor = editor;
			SetEditorValue(editor, GetRowCellValue(row, column));
			var rect = grid.GetCellDisplayRectangle(column.column.Index, row, false);
			editor.Bounds = rect;
			grid.Controls.Add(editor);
			editor.Focus();
			if (editor is TextEdit text) text.SelectAll();
			editor.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter && !(editor is ComboBoxEdit c && c.IsPopupOpen)) { CloseEditor(); grid.Focus(); e.Handled = e.SuppressKeyPress = true; }
				else if (e.KeyCode == Keys.Escape) { HideEditor(); grid.Focus(); e.Handled = e.SuppressKeyPress = true; }
			};
			editor.Leave += (s, e) => { if (editor is ComboBoxEdit c && c.IsPopupOpen) return; if (activeEditor == editor) CloseEditor(); };
		}

		private static Control CreateEditor(RepositoryItem repository)
		{
			var editor = NewEditor(repository);
			((editor as TextEdit)?.Properties ?? (RepositoryItem)(editor as CheckEdit)?.Properties).forwardTo = repository;
			return editor;
		}

		private static Control NewEditor(RepositoryItem repository)
		{
			switch (repository)
			{
				case RepositoryItemCheckEdit c:
					return new CheckEdit { Text = "", BackColor = SystemColors.Window, CheckAlign = ContentAlignment.MiddleCenter };
				case RepositoryItemComboBox c:
					var combo = new ComboBoxEdit();
					combo.Properties.TextEditStyle = c.TextEditStyle;
					combo.Properties.DropDownRows = c.DropDownRows;
					return combo;
				case RepositoryItemButtonEdit b:
					var button = new ButtonEdit();
					foreach (var eb in b.Buttons) button.Properties.Buttons.Add(eb);
					button.Properties.TextEditStyle = b.TextEditStyle;
					return button;
				case RepositoryItemTextEdit t:
					var text = new TextEdit();
					text.Properties.TextEditStyle = t.TextEditStyle;
					return text;
				default:
					return new TextEdit();
			}
		}

		private static void SetEditorValue(Control editor, object value)
		{
			if (editor is CheckEdit check) check.Checked = value is bool b && b;
			else if (editor is ComboBoxEdit combo) combo.EditValue = value?.ToString() ?? "";
			else if (editor is TextEdit text) text.EditValue = value;
		}

		private static object GetEditorValue(Control editor) =>
			editor is CheckEdit check ? check.Checked : editor is ComboBoxEdit combo ? combo.EditValue : ((TextEdit)editor).EditValue;

		/// <summary>Saves the editor's value to the cell and closes the editor.</summary>
		public void CloseEditor()
		{
			if (grid != null && Bound && grid.IsCurrentCellInEditMode) { grid.EndEdit(); return; }
			var editor = activeEditor;
			if (editor == null) return;
			var column = editorColumn;
			int row = editorRow;
			object value = GetEditorValue(editor);
			RemoveEditor();
			object old = GetRowCellValue(row, column);
			if (!Equals(old?.ToString(), value?.ToString())) SetRowCellValue(row, column, value);
		}

		/// <summary>
		/// In this stub PostEditor also closes the editor, whereas DevExpress saves the value and
		/// leaves the editor open.
		/// </summary>
		public void PostEditor() => CloseEditor();

		/// <summary>Closes the editor without saving its value.</summary>
		public void HideEditor()
		{
			if (grid != null && Bound && grid.IsCurrentCellInEditMode) { grid.CancelEdit(); grid.EndEdit(); return; }
			RemoveEditor();
		}

		private void RemoveEditor()
		{
			var editor = activeEditor;
			if (editor == null) return;
			activeEditor = null;
			editorColumn = null;
			editorRow = -1;
			if (editor is ComboBoxEdit c) c.ClosePopup();
			grid.Controls.Remove(editor);
			editor.Dispose();
			grid.InvalidateCell(grid.CurrentCell);
		}

		/// <summary>Reloads the editor from the cell (update = true) or re-reads the cell.</summary>
		public void RefreshEditor(bool update)
		{
			if (activeEditor != null && update) SetEditorValue(activeEditor, GetRowCellValue(editorRow, editorColumn));
			grid?.Invalidate();
		}

		private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				if (e.Button == MouseButtons.Right) ShowPopupMenu(GridMenuType.Column, e);
				return;
			}
			if (e.Button == MouseButtons.Right) { ShowPopupMenu(GridMenuType.Row, e); return; }
			if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || Bound) return;
			ShowEditor();
			if (activeEditor is CheckEdit check) check.Checked = !check.Checked;
		}

		private void ShowPopupMenu(GridMenuType type, DataGridViewCellMouseEventArgs e)
		{
			var point = grid.PointToClient(Control.MousePosition);
			// The menu starts empty here and shows only if a handler adds items, whereas
			// DevExpress fills a column header menu with its default items before
			// PopupMenuShowing.
			var menu = new Utils.Menu.DXPopupMenu();
			var args = new PopupMenuShowingEventArgs(type, CalcHitInfo(point), menu);
			PopupMenuShowing?.Invoke(this, args);
			if (args.Allow && menu.Items.Count > 0) ((Utils.Menu.IDXDropDownControl)menu).Show(null, grid, point);
		}

		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			if (RaiseKeyDown(e)) return;
			if (!Bound && (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter && activeEditor == null && !(FocusedColumn?.ColumnEdit is RepositoryItemCheckEdit)))
			{
				ShowEditor();
				e.Handled = true;
			}
			else if (!Bound && e.KeyCode == Keys.Space && FocusedColumn?.ColumnEdit is RepositoryItemCheckEdit)
			{
				ShowEditor();
				if (activeEditor is CheckEdit check) check.Checked = !check.Checked;
				e.Handled = true;
			}
		}

		private void OnGridKeyPress(object sender, KeyPressEventArgs e)
		{
			if (Bound || activeEditor != null || char.IsControl(e.KeyChar) || FocusedColumn?.ColumnEdit is RepositoryItemCheckEdit) return;
			ShowEditor();
			if (activeEditor is TextEdit text && !text.ReadOnly && text.Properties.TextEditStyle == TextEditStyles.Standard)
			{
				text.Text = e.KeyChar.ToString();
				text.SelectionStart = text.Text.Length;
				e.Handled = true;
			}
		}

		#endregion

		private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex != -1 || e.ColumnIndex < 0 || CustomDrawColumnHeader == null) return;
			var column = ColumnAt(e.ColumnIndex);
			var info = new GridColumnInfoArgs { Caption = column?.Caption, Column = column, Bounds = e.CellBounds, Cache = new GraphicsCache(e.Graphics) };
			var appearance = new AppearanceObject { Font = e.CellStyle.Font, ForeColor = e.CellStyle.ForeColor };
			var args = new ColumnHeaderCustomDrawEventArgs(info.Cache, info, appearance);
			CustomDrawColumnHeader(this, args);
			e.Handled = args.Handled;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public enum GridHitTest { None, EmptyRow, RowIndicator, RowCell, Column, ColumnPanel }

	public class GridHitInfo
	{
		public GridHitTest HitTest { get; internal set; }
		public int RowHandle { get; internal set; }
		public GridColumn Column { get; internal set; }
		public bool InColumn => HitTest == GridHitTest.Column;
		public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
		public bool InRowCell => HitTest == GridHitTest.RowCell;
	}

	public class GridRowInfo
	{
		public Rectangle Bounds { get; internal set; }
	}

	public class GridViewRects
	{
		public Rectangle ColumnPanel { get; internal set; }
		public int ColumnPanelLeft => ColumnPanel.Left;
	}

	/// <summary>Positions of the parts of a grid.</summary>
	public class GridViewInfo
	{
		private readonly DataGridView grid;
		internal GridViewInfo(DataGridView grid)
		{
			this.grid = grid;
			int left = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
			ViewRects = new GridViewRects { ColumnPanel = new Rectangle(left, 0, grid.ClientSize.Width - left, grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0) };
			Bounds = grid.ClientRectangle;
		}
		public Rectangle Bounds { get; }
		public GridViewRects ViewRects { get; }

		public GridRowInfo GetGridRowInfo(int rowHandle) =>
			rowHandle < 0 || rowHandle >= grid.RowCount ? null : new GridRowInfo { Bounds = grid.GetRowDisplayRectangle(rowHandle, false) };

		/// <summary>The column's left edge, measured from the left of the column panel.</summary>
		public int GetColumnLeftCoord(GridColumn column) =>
			column?.column == null ? 0 : grid.GetColumnDisplayRectangle(column.column.Index, false).Left - ViewRects.ColumnPanelLeft;
	}
}
