/*
 * Shows one criteria value as underlined text and edits it in place when it is clicked. ShowEditor
 * picks the editor from the parent column's operator and resolved type. In-list operators get a
 * multi-line dialog, Boolean gets a two-item context menu, and text-like and date kinds get a text
 * box or date-time picker plus a lookup button, all added to the builder's controls. CommitEdit,
 * SetValueText and the menu handler write Value and then call node.tui, Builder.tyz and node.tuq
 * in that order. Every editing path casts Parent to QueryNode, so the parent must be one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.CriteriaBuilder;
using CyviNix.SyveVio.Properties;
namespace CyviNix.SyveVio
{

internal class CriteriaValueNode : CriteriaNode
{
	/// <summary>
	/// Null except while a text editor is open; created in ShowEditor and released by CommitEdit,
	/// SetValueText, the Escape key or Dispose.
	/// </summary>
	private ICustomTextBox textBox;

	/// <summary>
	/// Null except while a date editor is open; it follows the same lifetime as textBox.
	/// </summary>
	private ICustomDateTimePicker dateTimePicker;

	/// <summary>
	/// Created together with either editor and released by CommitEdit, SetValueText or Dispose, but
	/// not by Escape.
	/// </summary>
	private IFocuslessButton lookupButton;

	private gz currentValue;

	private DbType dataType;

	public gz Value
	{
		get
		{
			return this.currentValue;
		}
		private set
		{
			this.currentValue = value;
		}
	}

	public DbType DataType
	{
		get
		{
			return this.dataType;
		}
		private set
		{
			this.dataType = value;
		}
	}

	/// <summary>
	/// This overload leaves Value and DataType at their defaults and does not subscribe to the
	/// builder's MouseDown.
	/// </summary>
	public CriteriaValueNode(CriteriaBuilder builder, CriteriaNode parent) : base(builder, parent)
	{
	}

	public CriteriaValueNode(CriteriaBuilder builder, CriteriaNode parent, gz value, DbType dataType) : this(builder, parent)
	{
		this.Value = value;
		this.DataType = dataType;
		// Subscribing here lets a press elsewhere on the builder commit an open editor; Dispose
		// removes the handler again.
		builder.MouseDown += this.OnBuilderMouseDown;
	}

	public override void Dispose()
	{
		base.Builder.MouseDown -= this.OnBuilderMouseDown;
		Helpers.Free<ICustomTextBox>(ref this.textBox);
		Helpers.Free<ICustomDateTimePicker>(ref this.dateTimePicker);
		Helpers.Free<IFocuslessButton>(ref this.lookupButton);
		base.Dispose();
	}

	/// <summary>
	/// Measures the same text that Draw paints: the value, or Builder.txl when the value is empty,
	/// with line breaks dropped. Example: "a\nb\n" splits into "a" and "b" and is measured as "ab",
	/// while "a\n" gives one entry and is kept unchanged. The result is stored in Bounds, which
	/// HitTest and Draw read, so this must run before them.
	/// </summary>
	public override Rectangle MeasureBounds(Point location)
	{
		string text = string.IsNullOrEmpty(this.Value.Value) ? base.Builder.txl : this.Value.Value;
		string[] array = text.Split(new char[]
		{
			'\n'
		}, StringSplitOptions.RemoveEmptyEntries);
		if (array.Length > 1)
		{
			text = string.Join("", array);
		}
		// The int.MaxValue proposed size stops TextRenderer from wrapping, and NoPrefix keeps '&'
		// from being treated as a mnemonic marker.
		Size size = TextRenderer.MeasureText(text, this.CellFont, new Size(2147483647, 2147483647), TextFormatFlags.NoPrefix);
		return this.Bounds = new Rectangle(location, size);
	}

	public override HitTestResult HitTest(Point point)
	{
		return (this.Bounds.Contains(point) ? HitTestResult.Hot : HitTestResult.None);
	}

	public override CriteriaNode FindHitCell(Point point)
	{
		return (this.HitTest(point) == HitTestResult.Hot) ? this : null;
	}

	public override void Draw(Graphics graphics)
	{
		string text = string.IsNullOrEmpty(this.Value.Value) ? base.Builder.txl : this.Value.Value;
		// The text is drawn in InvalidValueColor when it is empty or the value's vjp flag is set,
		// and in ValueColor otherwise. The same colour is used for the underline.
		Color color = (string.IsNullOrEmpty(this.Value.Value) ? base.Builder.InvalidValueColor : (this.Value.vjp ? base.Builder.InvalidValueColor : base.Builder.ValueColor));
		string[] array = text.Split(new char[]
		{
			'\n'
		}, StringSplitOptions.RemoveEmptyEntries);
		if (array.Length > 1)
		{
			text = string.Join("", array);
		}
		TextRenderer.DrawText(graphics, text, this.CellFont, this.Bounds, color, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
		float fontHeight = this.CellFont.GetHeight();
		// Places the underline one pixel below the text, taking the text as centred in Bounds.
		// Example: Top 10, Height 21 and font height 13 give 10 + 10 (integer halving) + 6.5 + 1 =
		// 27.5, which Math.Round makes 28.
		int lineY = (int)Math.Round((double)((float)(this.Bounds.Top + this.Bounds.Height / 2) + fontHeight / 2f + 1f));
		using (Pen pen = new Pen(color, 1f))
		{
			// The pointer position is read at paint time, so the line is solid or dotted according
			// to where the pointer was at the last repaint.
			pen.DashStyle = (this.Bounds.Contains(base.Builder.PointToClient(Control.MousePosition)) ? DashStyle.Solid : DashStyle.Dot);
			graphics.DrawLine(pen, new Point(this.Bounds.Left + 3, lineY), new Point(this.Bounds.Right - 3, lineY));
		}
	}

	/// <summary>
	/// Returns true only when the press is inside Bounds, after the editor has been opened.
	/// </summary>
	public override bool HandleMouseDown(MouseEventArgs e)
	{
		switch (this.HitTest(e.Location))
		{
		case HitTestResult.Hot:
			this.ShowEditor(e.Location);
			return true;
		}
		return false;
	}

	/// <summary>
	/// DataType is passed by ref to Builder.tyx together with the column name, so tyx may change it
	/// before QueryNode.tuo maps it to the gk kind that selects the editor.
	/// </summary>
	private void ShowEditor(Point location)
	{
		CriteriaValueNode.ValueMenuState menuState = new CriteriaValueNode.ValueMenuState();
		menuState.Owner = this;
		menuState.Column = (QueryNode)this.Parent;
		QueryNode node = menuState.Column;
		DbType columnType = this.DataType;
		base.Builder.tyx(node.ColumnName, ref columnType);
		gk kind = QueryNode.tuo(columnType);
		// The in-list operators take priority over any data type. The modal dialog opens just
		// below the node, and Value is changed only when it returns OK; the using block disposes
		// the dialog either way.
		if (node.vjd == gw.InList || node.vjd == gw.NotInList)
		{
			using (IMultiLineEditor multiLineEditor = ControlFactory.GetMultiLineEditor())
			{
				multiLineEditor.Lines = this.Value.Value;
				multiLineEditor.Location = base.Builder.PointToScreen(new Point(this.Bounds.Left, this.Bounds.Bottom + 1));
				if (multiLineEditor.ShowDialog() == DialogResult.OK)
				{
					this.Value.Value = multiLineEditor.Lines;
					node.tui();
					base.Builder.tyz();
				}
			}
			return;
		}
		if (kind == gk.Boolean)
		{
			// Both menu items share one ValueMenuState handler, which reads the clicked item's Tag
			// as a bool to choose the value.
			EventHandler handler = new EventHandler(menuState.OnMenuItemClick);
			ICustomContextMenu customContextMenu = ControlFactory.GetCustomContextMenu();
			customContextMenu.AddItem(base.Builder.txn, handler, false, true, null, false);
			customContextMenu.AddItem(base.Builder.txm, handler, false, true, null, true);
			// The menu is shown through the transformer's query builder when both exist, and on
			// the builder directly otherwise; either way it appears at the node's lower-left
			// corner.
			if (base.Builder.QueryTransformer != null && base.Builder.QueryTransformer.QueryBuilder != null)
			{
				base.Builder.QueryTransformer.QueryBuilder.ShowContextMenu(customContextMenu, base.Builder, null, new Point(this.Bounds.Left, this.Bounds.Bottom + 1));
				return;
			}
			customContextMenu.Show(base.Builder, new Point(this.Bounds.Left, this.Bounds.Bottom + 1));
			return;
		}
		else if ((kind == gk.Unknown || kind == gk.String || kind == gk.Integer || kind == gk.Float) ? true : false)
		{
			this.textBox = ControlFactory.GetCustomTextBox();
			this.textBox.BackColor = base.Builder.BackColor;
			this.textBox.Font = this.CellFont;
			this.textBox.Visible = true;
			this.textBox.Text = this.Value.Value;
			this.textBox.KeyDown += this.OnTextBoxKeyDown;
			this.textBox.MouseWheel += this.OnTextBoxMouseWheel;
			this.textBox.TextChanged += this.OnTextBoxTextChanged;
			Size size = TextRenderer.MeasureText(this.Value.Value, this.CellFont);
			int width = size.Width;
			// The box is the text width plus 25 px, but never narrower than 100 px. Example: 60 px
			// of text gives 100, and 90 px gives 115. Its height matches the node.
			this.textBox.Bounds = new Rectangle(this.Bounds.Left, this.Bounds.Top, Math.Max(width + 25, 100), this.Bounds.Height);
			this.lookupButton = ControlFactory.GetFocuslessButton();
			// The lookup button is a square as tall as the box, placed one pixel to its right.
			this.lookupButton.Bounds = new Rectangle(this.textBox.Right + 1, this.textBox.Top, this.textBox.Height, this.textBox.Height);
			this.lookupButton.UseVisualStyleBackColor = true;
			this.lookupButton.Image = Resources.fromdb;
			this.lookupButton.Click += this.OnLookupButtonClick;
			base.Builder.tzn();
			base.Builder.Controls.Add(this.textBox.GetControl());
			base.Builder.Controls.Add(this.lookupButton.GetControl());
			// Focus goes to the box so that typing and the KeyDown handler act on it at once.
			this.textBox.Focus();
			return;
		}
		else if ((kind == gk.Date || kind == gk.DateTime || kind == gk.Time) ? true : false)
		{
			this.dateTimePicker = ControlFactory.GetCustomDateTimePicker();
			this.dateTimePicker.Visible = true;
			this.dateTimePicker.BackColor = base.Builder.BackColor;
			this.dateTimePicker.Font = this.CellFont;
			this.dateTimePicker.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker.KeyDown += this.OnDateTimePickerKeyDown;
			this.dateTimePicker.MouseWheel += this.OnDateTimePickerMouseWheel;
			DateTime today = DateTime.Now;
			// When the stored text fails to parse with the current culture, Time falls back to the
			// current moment, while Date and DateTime fall back to today at midnight.
			if (kind == gk.Time)
			{
				this.dateTimePicker.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
				this.dateTimePicker.ShowUpDown = true;
				if (!DateTime.TryParse(this.Value.Value, out today))
				{
					today = DateTime.Now;
				}
				this.dateTimePicker.Value = today;
			}
			else if (kind == gk.Date)
			{
				this.dateTimePicker.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
				this.dateTimePicker.ShowUpDown = false;
				if (!DateTime.TryParse(this.Value.Value, out today))
				{
					today = DateTime.Today;
				}
				this.dateTimePicker.Value = today;
			}
			else
			{
				// The DateTime pattern is the short date, three spaces, then the short time;
				// CommitEdit formats the picker's value with this same pattern.
				this.dateTimePicker.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + "   " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
				this.dateTimePicker.ShowUpDown = true;
				if (!DateTime.TryParse(this.Value.Value, out today))
				{
					today = DateTime.Today;
				}
				this.dateTimePicker.Value = today;
			}
			// The width comes from the initial value formatted with the picker's pattern, plus 25
			// px. Unlike the text box, there is no minimum width.
			Size size = TextRenderer.MeasureText(today.ToString(this.dateTimePicker.CustomFormat), this.CellFont);
			int width = size.Width;
			this.dateTimePicker.Bounds = new Rectangle(this.Bounds.Left, this.Bounds.Top, width + 25, this.Bounds.Height);
			this.lookupButton = ControlFactory.GetFocuslessButton();
			this.lookupButton.Bounds = new Rectangle(this.dateTimePicker.Right + 1, this.dateTimePicker.Top, this.dateTimePicker.Height, this.dateTimePicker.Height);
			this.lookupButton.UseVisualStyleBackColor = true;
			this.lookupButton.Image = Resources.fromdb;
			this.lookupButton.Click += this.OnLookupButtonClick;
			base.Builder.tzn();
			base.Builder.Controls.Add(this.dateTimePicker.GetControl());
			base.Builder.Controls.Add(this.lookupButton.GetControl());
			this.dateTimePicker.Focus();
		}
	}

	/// <summary>
	/// While Builder.vjf is visible, Enter and Escape go to its ForwardKeyDownToGrid instead of the
	/// box. Otherwise Enter commits, and Escape frees the box without writing Value.
	/// </summary>
	private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
		case Keys.Return:
			if (base.Builder.vjf.Visible)
			{
				base.Builder.vjf.ForwardKeyDownToGrid(e);
				return;
			}
			this.CommitEdit();
			return;
		case Keys.Escape:
			if (base.Builder.vjf.Visible)
			{
				base.Builder.vjf.ForwardKeyDownToGrid(e);
				return;
			}
			this.textBox.Hide();
			Helpers.Free<ICustomTextBox>(ref this.textBox);
			base.Builder.tyz();
			return;
		}
		// Ctrl+Space runs the lookup as a button click would, and suppresses the key press so no
		// space is typed into the box.
		if (e.KeyCode == Keys.Space && e.Control)
		{
			this.OnLookupButtonClick(this, EventArgs.Empty);
			e.SuppressKeyPress = true;
			return;
		}
		if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next) && base.Builder.vjf.Visible)
		{
			base.Builder.vjf.ForwardKeyDownToGrid(e);
		}
	}

	private void OnTextBoxMouseWheel(object sender, MouseEventArgs e)
	{
		if (base.Builder.vjf.Visible)
		{
			base.Builder.vjf.ForwardMouseWheelToGrid(e);
		}
	}

	/// <summary>
	/// Unlike the text box, Enter commits here even while vjf is visible; only Escape and the
	/// navigation keys are forwarded.
	/// </summary>
	private void OnDateTimePickerKeyDown(object sender, KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
		case Keys.Return:
			this.CommitEdit();
			return;
		case Keys.Escape:
			if (base.Builder.vjf.Visible)
			{
				base.Builder.vjf.ForwardKeyDownToGrid(e);
				return;
			}
			this.dateTimePicker.Hide();
			Helpers.Free<ICustomDateTimePicker>(ref this.dateTimePicker);
			base.Builder.tyz();
			return;
		default:
			if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next || e.KeyCode == Keys.Return) && base.Builder.vjf.Visible)
			{
				base.Builder.vjf.ForwardKeyDownToGrid(e);
			}
			return;
		}
	}

	private void OnDateTimePickerMouseWheel(object sender, MouseEventArgs e)
	{
		if (base.Builder.vjf.Visible)
		{
			base.Builder.vjf.ForwardMouseWheelToGrid(e);
		}
	}

	/// <summary>
	/// Any builder press for which Builder.tyw returns null commits, even when no editor is open.
	/// In that case only the button release and Builder.tzu run.
	/// </summary>
	private void OnBuilderMouseDown(object sender, MouseEventArgs e)
	{
		if (base.Builder.tyw(e.Location) == null)
		{
			this.CommitEdit();
		}
	}

	/// <summary>
	/// The text box text is stored as typed. The picker value is formatted with the pattern for its
	/// kind, so the stored text matches what the picker showed. Handlers are detached before each
	/// control is freed, so it raises no further events into this node. Builder.tzu(this) runs last
	/// whether or not an editor was open.
	/// </summary>
	private void CommitEdit()
	{
		QueryNode node = (QueryNode)this.Parent;
		DbType columnType = this.DataType;
		base.Builder.tyx(node.ColumnName, ref columnType);
		gk kind = QueryNode.tuo(columnType);
		if (this.textBox != null)
		{
			this.textBox.Hide();
			this.Value.Value = this.textBox.Text;
			this.textBox.KeyDown -= this.OnTextBoxKeyDown;
			this.textBox.MouseWheel -= this.OnTextBoxMouseWheel;
			this.textBox.TextChanged -= this.OnTextBoxTextChanged;
			Helpers.Free<ICustomTextBox>(ref this.textBox);
			node.tui();
			base.Builder.tyz();
			node.tuq(this.Value);
		}
		if (this.dateTimePicker != null)
		{
			this.dateTimePicker.Hide();
			if (kind == gk.Time)
			{
				this.Value.Value = this.dateTimePicker.Value.ToString(DateTimeFormatInfo.CurrentInfo.ShortTimePattern);
			}
			else if (kind == gk.Date)
			{
				this.Value.Value = this.dateTimePicker.Value.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
			}
			else
			{
				this.Value.Value = this.dateTimePicker.Value.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + "   " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern);
			}
			this.dateTimePicker.KeyDown -= this.OnDateTimePickerKeyDown;
			this.dateTimePicker.MouseWheel -= this.OnDateTimePickerMouseWheel;
			Helpers.Free<ICustomDateTimePicker>(ref this.dateTimePicker);
			node.tui();
			base.Builder.tyz();
			node.tuq(this.Value);
		}
		if (this.lookupButton != null)
		{
			this.lookupButton.Click -= this.OnLookupButtonClick;
			Helpers.Free<IFocuslessButton>(ref this.lookupButton);
		}
		base.Builder.tzu(this);
	}

	/// <summary>
	/// Works like CommitEdit but stores the given text in place of the editor's content. When no
	/// editor is open, Value stays unchanged and only the button release and Builder.tzu run.
	/// </summary>
	public void SetValueText(string text)
	{
		QueryNode node = (QueryNode)this.Parent;
		if (this.textBox != null)
		{
			this.textBox.Hide();
			this.Value.Value = text;
			this.textBox.KeyDown -= this.OnTextBoxKeyDown;
			this.textBox.MouseWheel -= this.OnTextBoxMouseWheel;
			this.textBox.TextChanged -= this.OnTextBoxTextChanged;
			Helpers.Free<ICustomTextBox>(ref this.textBox);
			node.tui();
			base.Builder.tyz();
			node.tuq(this.Value);
		}
		if (this.dateTimePicker != null)
		{
			this.dateTimePicker.Hide();
			this.Value.Value = text;
			this.dateTimePicker.KeyDown -= this.OnDateTimePickerKeyDown;
			this.dateTimePicker.MouseWheel -= this.OnDateTimePickerMouseWheel;
			Helpers.Free<ICustomDateTimePicker>(ref this.dateTimePicker);
			node.tui();
			base.Builder.tyz();
			node.tuq(this.Value);
		}
		if (this.lookupButton != null)
		{
			this.lookupButton.Click -= this.OnLookupButtonClick;
			Helpers.Free<IFocuslessButton>(ref this.lookupButton);
		}
		base.Builder.tzu(this);
	}

	private void OnLookupButtonClick(object sender, EventArgs e)
	{
		// The date picker has no text to pass, so null is sent. lookupButton must exist here,
		// which holds because ShowEditor always creates it together with either editor.
		string text = (this.textBox != null) ? this.textBox.Text.Trim() : null;
		base.Builder.tzt(new Point(this.lookupButton.Left, this.lookupButton.Bottom + 1), this, text, false, false);
	}

	private void OnTextBoxTextChanged(object sender, EventArgs e)
	{
		// Only while vjf is visible and the resolved kind is String does each text change call tzt
		// again with the trimmed text; other kinds leave vjf as it is.
		if (base.Builder.vjf.Visible)
		{
			QueryNode node = (QueryNode)this.Parent;
			DbType columnType = this.DataType;
			base.Builder.tyx(node.ColumnName, ref columnType);
			if (QueryNode.tuo(columnType) == gk.String)
			{
				string text = this.textBox.Text.Trim();
				base.Builder.tzt(new Point(this.lookupButton.Left, this.lookupButton.Bottom + 1), this, text, false, false);
			}
		}
	}

	/// <summary>
	/// Carries the node and its column into the Boolean menu handler. It writes Constants.strTrue
	/// or strFalse according to the item's Tag, then runs the same tui, tyz, tuq sequence as
	/// CommitEdit, but does not call Builder.tzu.
	/// </summary>
	private sealed class ValueMenuState
	{
		internal void OnMenuItemClick(object sender, EventArgs e)
		{
			bool flag = (bool)((ICustomMenuItem)sender).Tag;
			this.Owner.Value.Value = (flag ? Constants.strTrue : Constants.strFalse);
			this.Column.tui();
			this.Owner.Builder.tyz();
			this.Column.tuq(this.Owner.Value);
		}

		public CriteriaValueNode Owner;

		public QueryNode Column;
	}
}
}
