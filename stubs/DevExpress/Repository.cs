// Stands in for DevExpress.XtraEditors.Repository, .Controls and .Mask: the Properties objects of the
// editors (also used as column editors of the grid stand-in), editor buttons, item collections and the
// editors' event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
	public enum CheckStyles { Standard, Radio, Style1, Style2, Style3 }
	public enum EditValueChangedFiringMode { Default, Buffered }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Close, Plus, Minus, Search, Clear, OK, Delete }

	/// <summary>A button shown inside a ButtonEdit.</summary>
	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		/// <summary>
		/// This stub drops isLeft, imageLocation, shortcut, appearance, superTip and
		/// enableImageTransparency. In DevExpress these arguments set the button's matching
		/// properties.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
			Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
		{
			Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag;
		}
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; } = -1;
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public Image Image { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }

		internal string GetText() =>
			Kind == ButtonPredefines.Ellipsis ? "…" : Kind == ButtonPredefines.Combo || Kind == ButtonPredefines.DropDown ? "▾"
			: Kind == ButtonPredefines.Close || Kind == ButtonPredefines.Clear || Kind == ButtonPredefines.Delete ? "×" : Caption ?? "";
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event EventHandler Changed;
		public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
		protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class ImageComboBoxItemCollection : ComboBoxItemCollection
	{
		public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)base[index];
	}

	public class ComboBoxItemCollection : Collection<object>
	{
		public void AddRange(object[] items) { foreach (var i in items) Add(i); }
		/// <summary>
		/// BeginUpdate and EndUpdate are empty in this stub, so each Add takes effect at once.
		/// DevExpress holds change notification until EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
	}

	/// <summary>An item of a CheckedListBoxControl: a value and its check state.</summary>
	public class CheckedListBoxItem
	{
		public CheckedListBoxItem() { }
		public CheckedListBoxItem(object value) { Value = value; }
		public object Value { get; set; }
		public CheckState CheckState { get; set; }
		public override string ToString() => Value?.ToString() ?? "";
	}

	/// <summary>An item of an ImageComboBoxEdit: a caption, a value and an image index.</summary>
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem() { }
		public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; } = -1;
		public override string ToString() => Description ?? Value?.ToString() ?? "";
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>Raised before an editor's context menu opens; handlers fill Menu.</summary>
	public class BeforeShowMenuEventArgs : EventArgs
	{
		public BeforeShowMenuEventArgs(DXPopupMenu menu, Point location) { Menu = menu; Location = location; }
		public DXPopupMenu Menu { get; }
		public Point Location { get; }
		public bool RestoreMenu { get; set; }
	}

	public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

	public class ClosedEventArgs : EventArgs
	{
		public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
		public PopupCloseMode CloseMode { get; }
	}

	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

	/// <summary>Raised as a drop-down closes; AcceptValue decides whether Value is taken.</summary>
	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(PopupCloseMode mode, object value, bool acceptValue) { CloseMode = mode; Value = value; AcceptValue = acceptValue; }
		public PopupCloseMode CloseMode { get; }
		public object Value { get; set; }
		public bool AcceptValue { get; set; }
	}

	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Simple, Regular }

	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings and events shared by an editor; a grid column uses one as its cell editor.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public event EventHandler Enter;
		public bool ReadOnly { get; set; }
		public bool AutoHeight { get; set; } = true;
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		public int EditValueChangedDelay { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		/// <summary>The grid column's repository item an in-place editor's own settings pass their events to.</summary>
		internal RepositoryItem forwardTo;
		internal void RaiseEnter(object editor) { Enter?.Invoke(editor, EventArgs.Empty); forwardTo?.RaiseEnter(editor); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		protected readonly Control owner;
		public RepositoryItemTextEdit() { }
		internal RepositoryItemTextEdit(Control owner) { this.owner = owner; }
		public event BeforeShowMenuEventHandler BeforeShowMenu;
		public TextEditStyles TextEditStyle { get; set; }
		public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
		/// <summary>
		/// Without an owning TextBox, as after the public constructor, a set MaxLength or
		/// PasswordChar is dropped and reads back as 0 or '\0' in this stub. DevExpress keeps the
		/// value on the repository item.
		/// </summary>
		public int MaxLength { get => (owner as TextBox)?.MaxLength ?? 0; set { if (owner is TextBox t) t.MaxLength = value; } }
		public new bool ReadOnly { get => base.ReadOnly; set { base.ReadOnly = value; if (owner is TextBox t) t.ReadOnly = value; } }
		public char PasswordChar { get => (owner as TextBox)?.PasswordChar ?? '\0'; set { if (owner is TextBox t) t.PasswordChar = value; } }

		internal bool RaiseBeforeShowMenu(object editor, Point location, out DXPopupMenu menu)
		{
			menu = new DXPopupMenu();
			var args = new BeforeShowMenuEventArgs(menu, location);
			BeforeShowMenu?.Invoke(editor, args);
			bool forwarded = forwardTo is RepositoryItemTextEdit next && next.RaiseBeforeShowMenu(editor, args);
			return BeforeShowMenu != null || forwarded;
		}

		private bool RaiseBeforeShowMenu(object editor, BeforeShowMenuEventArgs args)
		{
			BeforeShowMenu?.Invoke(editor, args);
			return BeforeShowMenu != null;
		}
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
		internal RepositoryItemButtonEdit(ButtonEdit owner) : base(owner) { Buttons.Changed += (s, e) => owner.RefreshButtons(); }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) { ButtonClick?.Invoke(editor, e); (forwardTo as RepositoryItemButtonEdit)?.RaiseButtonClick(editor, e); }
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemComboBox() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
		internal RepositoryItemComboBox(ComboBoxEdit owner) : base(owner) { }
		private ComboBoxItemCollection items;
		public ComboBoxItemCollection Items => items ?? (items = CreateItems());
		protected virtual ComboBoxItemCollection CreateItems() => new ComboBoxItemCollection();
		public int DropDownRows { get; set; } = 7;
		public bool PopupSizeable { get; set; }
		public object SmallImages { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }
		public event ListBoxDrawItemEventHandler DrawItem;
		public event EventHandler SelectedIndexChanged;
		internal void RaiseDrawItem(object editor, ListBoxDrawItemEventArgs e) { DrawItem?.Invoke(editor, e); (forwardTo as RepositoryItemComboBox)?.RaiseDrawItem(editor, e); }
		internal void RaiseSelectedIndexChanged(object editor) { SelectedIndexChanged?.Invoke(editor, EventArgs.Empty); (forwardTo as RepositoryItemComboBox)?.RaiseSelectedIndexChanged(editor); }
	}

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		internal RepositoryItemImageComboBox(ImageComboBoxEdit owner) : base(owner) { }
		public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
		protected override ComboBoxItemCollection CreateItems() => new ImageComboBoxItemCollection();
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
		internal RepositoryItemTimeEdit(TimeEdit owner) : base(owner) { }
		public string EditMask { get; set; }
		public FormatInfo EditFormat { get; } = new FormatInfo();
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private readonly CheckBox owner;
		public RepositoryItemCheckEdit() { }
		internal RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }
		private string caption;
		public string Caption { get => owner?.Text ?? caption; set { caption = value; if (owner != null) owner.Text = value; } }
		public CheckStyles CheckStyle { get; set; }
		public int RadioGroupIndex { get; set; } = -1;
		public HorzAlignment GlyphAlignment { get; set; }
		public event EventHandler CheckedChanged;
		internal void RaiseCheckedChanged(object editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); (forwardTo as RepositoryItemCheckEdit)?.RaiseCheckedChanged(editor); }
	}

	public class RepositoryItemCollection : Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
	}
}

namespace DevExpress.XtraEditors.Container
{
	/// <summary>The base of controls that host in-place editors (here: the TreeList, a TreeView).</summary>
	public class EditorContainer : TreeView
	{
		private ToolTipController toolTipController;
		public ToolTipController ToolTipController
		{
			get => toolTipController;
			set { toolTipController = value; value?.SetControl(this); }
		}
	}
}
