// Stands in for DevExpress.XtraEditors: forms, panels, labels, buttons and editors, each built on the
// nearest Windows Forms control (XtraForm on Form, TextEdit on TextBox, CheckEdit on CheckBox, ...).
// Editor settings live in a Properties object (see Repository.cs) as the callers expect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
	public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, TopLeft, BottomCenter }
	public enum PopupCloseMode { Normal, Immediate, Cancel, ButtonClick, CloseUpKey }

	/// <summary>What every editor offers (the editors here derive from different Windows Forms controls,
	/// so their common base is an interface).</summary>
	public interface BaseEdit
	{
		object EditValue { get; set; }
		void SelectAll();
	}

	public class XtraForm : Form
	{
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
	}

	public class XtraUserControl : UserControl
	{
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
	}

	internal static class BorderHelper
	{
		internal static System.Windows.Forms.BorderStyle ToWinForms(BorderStyles style) =>
			style == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
			: style == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		private BorderStyles borderStyle = BorderStyles.Default;
		public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
		public new BorderStyles BorderStyle
		{
			get => borderStyle;
			set { borderStyle = value; base.BorderStyle = BorderHelper.ToWinForms(value); }
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
		/// <summary>False keeps the scroll position when a child control gets the focus.</summary>
		public bool AlwaysScrollActiveControlIntoView { get; set; }
		protected override Point ScrollToControl(Control activeControl) => AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : AutoScrollPosition;
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		private bool showCaption = true;
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		/// <summary>False draws the frame without the caption.</summary>
		public bool ShowCaption { get => showCaption; set { showCaption = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (showCaption) { base.OnPaint(e); return; }
			System.Windows.Forms.GroupBoxRenderer.DrawGroupBox(e.Graphics, ClientRectangle, System.Windows.Forms.VisualStyles.GroupBoxState.Normal);
		}
	}

	/// <summary>Shows the ToolTip text of the stand-in's buttons and editors.</summary>
	internal static class ToolTips
	{
		private static ToolTip shared;
		internal static void Set(Control control, string text) => (shared ?? (shared = new ToolTip())).SetToolTip(control, text);
	}

	public class LabelControl : Label
	{
		private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
		public LabelControl() { AutoSize = true; }
		public LabelAutoSizeMode AutoSizeMode
		{
			get => autoSizeMode;
			set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		protected override void OnPaint(PaintEventArgs e)
		{
			// Only Far is applied, and as top right; Center and the vertical alignment are ignored
			// here, whereas DevExpress labels honour all TextOptions.
			if (Appearance.Options.UseTextOptions && Appearance.TextOptions.HAlignment == HorzAlignment.Far)
				TextAlign = ContentAlignment.TopRight;
			base.OnPaint(e);
		}
	}

	public class SimpleButton : Button
	{
		private string toolTip;
		public string ToolTip { get => toolTip; set { toolTip = value; ToolTips.Set(this, value); } }
		public ImageLocation ImageLocation
		{
			get => ImageAlign == ContentAlignment.MiddleLeft ? ImageLocation.MiddleLeft : ImageAlign == ContentAlignment.TopLeft ? ImageLocation.TopLeft : ImageLocation.MiddleCenter;
			set => ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.TopLeft ? ContentAlignment.TopLeft : ContentAlignment.MiddleCenter;
		}
		public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
		public BorderStyles ButtonStyle { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
	}

	/// <summary>A push button that stays down while Checked.</summary>
	public class CheckButton : CheckBox
	{
		public CheckButton() { Appearance = System.Windows.Forms.Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
		/// <summary>
		/// GroupIndex is only stored in this stub: checking one button leaves the others of its
		/// group checked, whereas DevExpress unchecks them.
		/// </summary>
		public int GroupIndex { get; set; }
		public ImageLocation ImageLocation
		{
			get => ImageAlign == ContentAlignment.MiddleLeft ? ImageLocation.MiddleLeft : ImageLocation.MiddleCenter;
			set => ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
		}
		public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
		public new System.Windows.Forms.Appearance Appearance { get => base.Appearance; set => base.Appearance = value; }
	}

	/// <summary>A check box; Properties.Caption is its text, Properties.CheckStyle Radio makes it a radio
	/// button that clears its siblings with the same RadioGroupIndex.</summary>
	public class CheckEdit : CheckBox, BaseEdit
	{
		public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
		public RepositoryItemCheckEdit Properties { get; }
		public object EditValue { get => Checked; set => Checked = value is bool b && b; }
		public event EventHandler EditValueChanged;
		/// <summary>A check box has no text to select.</summary>
		public void SelectAll() { }

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (Checked && Properties.CheckStyle == CheckStyles.Radio && Parent != null)
				foreach (var other in Parent.Controls.OfType<CheckEdit>())
					if (other != this && other.Properties.CheckStyle == CheckStyles.Radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
						other.Checked = false;
			base.OnCheckedChanged(e);
			EditValueChanged?.Invoke(this, e);
			Properties.RaiseCheckedChanged(this);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// A radio-style edit cannot be cleared by clicking it again.
			if (Properties.CheckStyle == CheckStyles.Radio && Checked) { AutoCheck = false; base.OnMouseUp(mevent); AutoCheck = true; return; }
			base.OnMouseUp(mevent);
		}
	}

	/// <summary>The base of the stand-in's text editors (a TextBox).</summary>
	public class TextEdit : TextBox, BaseEdit
	{
		private RepositoryItemTextEdit properties;
		public TextEdit() { }
		public RepositoryItemTextEdit Properties => properties ?? (properties = CreateProperties());
		protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit(this);
		/// <summary>
		/// EditValue here is always the text, so a number set reads back as a string and null as
		/// empty text; DevExpress keeps the object that was assigned.
		/// </summary>
		public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
		public event EventHandler EditValueChanged;
		public BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = BorderHelper.ToWinForms(value); }
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
		public bool IsModified { get => Modified; set => Modified = value; }
		private string toolTip;
		public string ToolTip { get => toolTip; set { toolTip = value; ToolTips.Set(this, value); } }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			EditValueChanged?.Invoke(this, e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// With Control held nothing is suppressed, so Ctrl+V and Ctrl+X still change a
			// read-only edit in this stub, while a read-only DevExpress editor rejects them.
			if (Properties.ReadOnly && !e.Control) { e.SuppressKeyPress = e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back; }
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// DisableTextEditor blocks typed characters only; Delete, Backspace and paste still
			// change the text here, unlike DevExpress, where that text cannot be edited.
			if (Properties.ReadOnly || Properties.TextEditStyle == TextEditStyles.DisableTextEditor) e.Handled = true;
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			if (mevent.Button == MouseButtons.Right && Properties.RaiseBeforeShowMenu(this, mevent.Location, out var menu) && menu.Items.Count > 0)
				((Utils.Menu.IDXDropDownControl)menu).Show(null, this, mevent.Location);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			Properties.RaiseEnter(this);
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; }
	}

	/// <summary>A text box with the Properties.Buttons shown as small buttons at its right edge.</summary>
	public class ButtonEdit : TextEdit
	{
		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
		protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit(this);
		public event ButtonPressedEventHandler ButtonClick;

		internal void RefreshButtons()
		{
			foreach (var b in Controls.OfType<Button>().ToList()) { Controls.Remove(b); b.Dispose(); }
			foreach (var editorButton in Properties.Buttons.Where(b => b.Visible))
			{
				var button = new Button { Dock = DockStyle.Right, Width = 18, Cursor = Cursors.Default, TabStop = false, Image = editorButton.Image,
					FlatStyle = FlatStyle.Flat, Tag = editorButton, BackColor = SystemColors.Control };
				button.FlatAppearance.BorderSize = 0;
				// The glyph is drawn over the whole button (a button this small clips its own text to nothing).
				string glyph = editorButton.Image == null ? editorButton.GetText() : "";
				button.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, glyph, Font, button.ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
				button.Click += (s, e) => PerformClick(editorButton);
				Controls.Add(button);
			}
		}

		public virtual void PerformClick(EditorButton button)
		{
			var args = new ButtonPressedEventArgs(button);
			ButtonClick?.Invoke(this, args);
			Properties.RaiseButtonClick(this, args);
		}
	}

	/// <summary>A text box with a drop-down list of Properties.Items.</summary>
	public class ComboBoxEdit : ButtonEdit, BaseEdit
	{
		private ToolStripDropDown dropDown;
		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
		protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemComboBox(this);
		public event EventHandler SelectedIndexChanged;
		public event EventHandler Popup;
		public event CloseUpEventHandler CloseUp;
		public event ClosedEventHandler Closed;
		public event ListBoxDrawItemEventHandler DrawItem;

		protected override void OnHandleCreated(EventArgs e)
		{
			if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
			base.OnHandleCreated(e);
		}

		public int SelectedIndex
		{
			// The item the text matches (the items may be filled after the value is set, as in-place editors are).
			get { for (int i = 0; i < Properties.Items.Count; i++) if ((Properties.Items[i]?.ToString() ?? "") == Text) return i; return -1; }
			set
			{
				if (value < -1 || value >= Properties.Items.Count) value = -1;
				if (value == SelectedIndex) return;
				Text = value < 0 ? "" : Properties.Items[value]?.ToString() ?? "";
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
				Properties.RaiseSelectedIndexChanged(this);
			}
		}

		public object SelectedItem
		{
			get => SelectedIndex < 0 ? null : Properties.Items[SelectedIndex];
			set => SelectedIndex = Properties.Items.IndexOf(value);
		}

		public new object EditValue
		{
			get => SelectedItem ?? (object)Text;
			set { int i = Properties.Items.IndexOf(value); if (i >= 0) SelectedIndex = i; else Text = value?.ToString() ?? ""; }
		}

		public override void PerformClick(EditorButton button)
		{
			if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
			else base.PerformClick(button);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) { ShowPopup(); e.Handled = true; }
			base.OnKeyDown(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && e.Button == MouseButtons.Left) ShowPopup();
		}

		public void ShowPopup()
		{
			ClosePopup();
			var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, DrawMode = DrawMode.OwnerDrawFixed, Font = Font };
			list.ItemHeight = Math.Max(list.ItemHeight, (Properties.SmallImages as ImageList)?.ImageSize.Height ?? 0);
			foreach (var item in Properties.Items) list.Items.Add(item);
			list.SelectedIndex = SelectedIndex;
			list.DrawItem += (s, e) => DrawListItem(e);
			list.Size = new Size(Width, Math.Max(1, Math.Min(Properties.DropDownRows, list.Items.Count)) * list.ItemHeight + 2);
			var mode = PopupCloseMode.Normal;
			list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(); };
			list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); else if (e.KeyCode == Keys.Escape) { mode = PopupCloseMode.Cancel; ClosePopup(); } };
			dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
			dropDown.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = list.Size });
			dropDown.Closed += (s, e) =>
			{
				// The highlighted item is taken unless the list was cancelled or a CloseUp handler refuses it.
				var closeUp = new CloseUpEventArgs(mode, list.SelectedIndex >= 0 ? list.SelectedItem : null, mode != PopupCloseMode.Cancel && list.SelectedIndex >= 0);
				CloseUp?.Invoke(this, closeUp);
				if (closeUp.AcceptValue) SelectedIndex = list.SelectedIndex;
				Closed?.Invoke(this, new ClosedEventArgs(mode));
			};
			Popup?.Invoke(this, EventArgs.Empty);
			dropDown.Show(this, new Point(0, Height));
			list.Focus();
		}

		private void DrawListItem(DrawItemEventArgs e)
		{
			if (e.Index < 0) return;
			var appearance = new AppearanceObject { BackColor = e.BackColor, ForeColor = e.ForeColor, Font = e.Font };
			var args = new ListBoxDrawItemEventArgs(e.Graphics, appearance, e.Bounds, Properties.Items[e.Index], e.Index, e.State);
			DrawItem?.Invoke(this, args);
			Properties.RaiseDrawItem(this, args);
			if (args.Handled) return;
			e.DrawBackground();
			int x = e.Bounds.X + 2;
			if (Properties.Items[e.Index] is ImageComboBoxItem imageItem && Properties.SmallImages is ImageList images && imageItem.ImageIndex >= 0 && imageItem.ImageIndex < images.Images.Count)
			{
				e.Graphics.DrawImage(images.Images[imageItem.ImageIndex], x, e.Bounds.Y);
				x += images.ImageSize.Width + 2;
			}
			TextRenderer.DrawText(e.Graphics, Properties.Items[e.Index]?.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
		}

		public void ClosePopup()
		{
			if (dropDown == null) return;
			var d = dropDown;
			dropDown = null;
			// Closed only: Mono's message loop still reads the drop-down it closes (disposing it here crashed the loop).
			d.Close();
		}

		public bool IsPopupOpen => dropDown != null && dropDown.Visible;
	}

	/// <summary>A combo box whose items (ImageComboBoxItem) carry a value and an image index.</summary>
	public class ImageComboBoxEdit : ComboBoxEdit
	{
		public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
		protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemImageComboBox(this);
	}

	/// <summary>A time/date editor; built on the stand-in's TextEdit, Time holds the value.</summary>
	public class TimeEdit : ButtonEdit, BaseEdit
	{
		private DateTime time = DateTime.Now;
		public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
		protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemTimeEdit(this);
		public new object EditValue { get => Time; set => Time = value is DateTime d ? d : DateTime.TryParse(value?.ToString(), out var p) ? p : Time; }
		public DateTime Time
		{
			get => time;
			set { time = value; Text = value.ToString(string.IsNullOrEmpty(Properties.EditMask) ? "G" : Properties.EditMask); }
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (DateTime.TryParse(Text, out var parsed)) time = parsed;
			base.OnValidating(e);
		}
	}

	/// <summary>A list box with a check box before each item; Items wraps each value in a CheckedListBoxItem.
	/// The check glyph is drawn by the control, the rest of the item by DrawItem handlers (or as text).</summary>
	public class CheckedListBoxControl : ListBox
	{
		public CheckedListBoxControl()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			ItemHeight = 17;
			IntegralHeight = false;
			Items = new CheckedListBoxItemCollection(this);
		}

		public new CheckedListBoxItemCollection Items { get; }
		public new event ListBoxDrawItemEventHandler DrawItem;
		public event ItemCheckEventHandler ItemCheck;
		public bool CheckOnClick { get; set; }
		public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = BorderHelper.ToWinForms(value); }
		/// <summary>
		/// This Appearance is not used for painting; items take the control's BackColor, ForeColor
		/// and Font, unlike DevExpress, where Appearance sets them.
		/// </summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject { BackColor = SystemColors.Window, ForeColor = SystemColors.WindowText };
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

		public CheckState GetItemCheckState(int index) => Items[index].CheckState;
		public bool GetItemChecked(int index) => Items[index].CheckState != CheckState.Unchecked;
		public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

		public void SetItemCheckState(int index, CheckState value)
		{
			var item = Items[index];
			if (item.CheckState == value) return;
			var args = new ItemCheckEventArgs(index, value, item.CheckState);
			ItemCheck?.Invoke(this, args);
			item.CheckState = args.NewValue;
			if (index < base.Items.Count) Invalidate(GetItemRectangle(index));
		}

		/// <summary>Called when the item count or size changes.</summary>
		protected virtual void UpdateScrollBars() { }

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		internal void ItemsChanged() => UpdateScrollBars();

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int index = IndexFromPoint(e.Location);
			if (CheckOnClick && index >= 0 && e.Button == MouseButtons.Left && e.X < GetItemRectangle(index).Left + ItemHeight)
				SetItemChecked(index, !GetItemChecked(index));
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= Items.Count) { e.DrawBackground(); return; }
			var glyph = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
			using (var back = new SolidBrush(BackColor)) e.Graphics.FillRectangle(back, glyph);
			var painter = new Utils.Drawing.CheckObjectPainter();
			painter.DrawObject(new Utils.Drawing.CheckObjectInfoArgs(new Utils.Drawing.GraphicsCache(e.Graphics), null) { Bounds = glyph, CheckState = Items[e.Index].CheckState });
			var bounds = new Rectangle(glyph.Right, e.Bounds.Y, e.Bounds.Width - glyph.Width, e.Bounds.Height);
			var appearance = new AppearanceObject { BackColor = BackColor, ForeColor = ForeColor, Font = Font };
			var args = new ListBoxDrawItemEventArgs(e.Graphics, appearance, bounds, Items[e.Index], e.Index, e.State);
			DrawItem?.Invoke(this, args);
			if (args.Handled) return;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			using (var back = new SolidBrush(selected ? SystemColors.Highlight : BackColor)) e.Graphics.FillRectangle(back, bounds);
			TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font, bounds, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
		}
	}

	/// <summary>The items of a CheckedListBoxControl.</summary>
	public class CheckedListBoxItemCollection : System.Collections.IEnumerable
	{
		private readonly CheckedListBoxControl owner;
		internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
		private ListBox.ObjectCollection Inner => ((ListBox)owner).Items;
		public int Count => Inner.Count;
		public CheckedListBoxItem this[int index] => (CheckedListBoxItem)Inner[index];
		public int Add(object value) { int i = Inner.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); owner.ItemsChanged(); return i; }
		public void Clear() { Inner.Clear(); owner.ItemsChanged(); }
		public void RemoveAt(int index) { Inner.RemoveAt(index); owner.ItemsChanged(); }
		public System.Collections.IEnumerator GetEnumerator() => Inner.GetEnumerator();
	}

	public class ListBoxDrawItemEventArgs : EventArgs
	{
		public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
		{
			Graphics = graphics; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state;
			Cache = new Utils.Drawing.GraphicsCache(graphics);
		}
		public Graphics Graphics { get; }
		public Utils.Drawing.GraphicsCache Cache { get; }
		public AppearanceObject Appearance { get; }
		public Rectangle Bounds { get; }
		public object Item { get; }
		public int Index { get; }
		public DrawItemState State { get; }
		public bool Handled { get; set; }
	}

	public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

	/// <summary>Two panels with a splitter between them, on a Windows Forms SplitContainer.
	/// Horizontal = true puts the panels side by side; SplitterPosition is the size of the fixed panel.</summary>
	public class SplitContainerControl : SplitContainer
	{
		public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = BorderHelper.ToWinForms(value); }
		private SplitCollapsePanel collapsePanel;
		private bool collapsed;
		public SplitContainerControl()
		{
			Panel1 = new SplitGroupPanel(this, true);
			Panel2 = new SplitGroupPanel(this, false);
			Horizontal = true;
		}

		public new SplitGroupPanel Panel1 { get; }
		public new SplitGroupPanel Panel2 { get; }
		public event SplitGroupPanelCollapsedEventHandler SplitGroupPanelCollapsed;

		public bool Horizontal
		{
			get => Orientation == Orientation.Vertical;
			set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
		}

		public new SplitFixedPanel FixedPanel
		{
			get => base.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : base.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : SplitFixedPanel.None;
			set => base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : System.Windows.Forms.FixedPanel.None;
		}

		private int Extent => Horizontal ? Width : Height;

		public int SplitterPosition
		{
			get => FixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterDistance - SplitterWidth : SplitterDistance;
			set
			{
				int distance = FixedPanel == SplitFixedPanel.Panel2 ? Extent - value - SplitterWidth : value;
				if (distance > 0 && distance < Extent) SplitterDistance = distance;
			}
		}

		public SplitPanelVisibility PanelVisibility
		{
			get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
			set
			{
				Panel1Collapsed = value == SplitPanelVisibility.Panel2;
				Panel2Collapsed = value == SplitPanelVisibility.Panel1;
			}
		}

		public SplitCollapsePanel CollapsePanel
		{
			get => collapsePanel;
			set { collapsePanel = value; Collapsed = collapsed; }
		}

		public bool Collapsed
		{
			get => collapsed && collapsePanel != SplitCollapsePanel.None;
			set
			{
				collapsed = value;
				Panel1Collapsed = value && collapsePanel == SplitCollapsePanel.Panel1;
				Panel2Collapsed = value && collapsePanel == SplitCollapsePanel.Panel2;
				SplitGroupPanelCollapsed?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>One side of a SplitContainerControl (wraps the SplitterPanel).</summary>
	public class SplitGroupPanel
	{
		private readonly SplitContainerControl owner;
		private readonly bool first;
		internal SplitGroupPanel(SplitContainerControl owner, bool first) { this.owner = owner; this.first = first; }
		private SplitterPanel Panel => first ? ((SplitContainer)owner).Panel1 : ((SplitContainer)owner).Panel2;
		public Control.ControlCollection Controls => Panel.Controls;
		public Padding Padding { get => Panel.Padding; set => Panel.Padding = value; }
		public string Text { get; set; }
		public int MinSize
		{
			get => first ? owner.Panel1MinSize : owner.Panel2MinSize;
			set { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; }
		}
		public int Width => Panel.Width;
		public int Height => Panel.Height;
	}

	public enum SplitFixedPanel { None, Panel1, Panel2 }
	public enum SplitPanelVisibility { Both, Panel1, Panel2 }
	public enum SplitCollapsePanel { None, Panel1, Panel2 }
	public delegate void SplitGroupPanelCollapsedEventHandler(object sender, EventArgs e);

	public class SplitterControl : Splitter { }

	public class XtraScrollEventArgs : ScrollEventArgs
	{
		public XtraScrollEventArgs(ScrollEventType type, int oldValue, int newValue, ScrollOrientation orientation) : base(type, oldValue, newValue, orientation) { }
	}

	public class VScrollBar : System.Windows.Forms.VScrollBar
	{
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
	}

	public class HScrollBar : System.Windows.Forms.HScrollBar
	{
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
	}
}
