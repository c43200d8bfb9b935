/*
 * Shows suggestion items in a topmost tool window that never takes activation, so focus stays in
 * the document while the user types. The host moves the selection with SendNavigationKey and
 * ForwardMouseWheel, which send Win32 messages straight to the hosted list. The list raises
 * Accepted on an unmodified Enter or Tab or on a left mouse release, and a tooltip beside the
 * selected row shows its insert text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CyviNix.SyveVio;

internal sealed class SuggestionPopup : Form
{
	/// <summary>
	/// Subscribed to in the constructor and unsubscribed in Dispose, so it must not be null when
	/// the popup is built.
	/// </summary>
	private readonly Document _document = null;

	public const int MouseWheelMessage = 522;

	public const int KeyDownMessage = 256;
	public const int UpArrowKey = 38;
	public const int DownArrowKey = 40;
	public const int PageUpKey = 33;
	public const int PageDownKey = 34;
	public const int HomeKey = 36;
	public const int EndKey = 35;

	private const int MAX_ITEMS = 11;

	public const int DefaultPopupSize = 200;

	#region Win API

	[DllImport("User32.dll", CharSet = CharSet.Auto)]
	public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

	#endregion

	public readonly SuggestionListBox suggestionList;
	/// <summary>
	/// Handlers are stored on the list, so the sender they receive is the SuggestionListBox, not
	/// the popup.
	/// </summary>
	public event EventHandler Accepted
	{
		add
		{
			suggestionList.Accepted += value;
		}
		remove
		{
			suggestionList.Accepted -= value;
		}
	}

	#region Param Overrides

	protected override bool ShowWithoutActivation
	{
		get
		{
			return true;
		}
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams params1 = base.CreateParams;

			// WS_EX_NOACTIVATE
			params1.ExStyle |= 0x08000000;

			// WS_EX_TOOLWINDOW | WS_EX_TOPMOST
			params1.ExStyle |= 0x88;

			return params1;
		}
	}

	#endregion

	public SuggestionPopup(Document document)
	{
		_document = document;

		this.TopLevel = true;
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.Size = new Size(DefaultPopupSize, DefaultPopupSize);
		this.Visible = false;
		this.StartPosition = FormStartPosition.Manual;
		this.ShowInTaskbar = false;
		this.ControlBox = false;

		suggestionList = new SuggestionListBox();
		this.Controls.Add(suggestionList);

		_document.LostFocus += new EventHandler(_document_LostFocus);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			_document.LostFocus -= new EventHandler(_document_LostFocus); 

		base.Dispose(disposing);
	}

	/// <summary>
	/// Height is RowHeight times at most MAX_ITEMS rows, clipped at the screen bottom. With
	/// RowHeight 15 and 20 items it is 165, but with Top 950 on a screen ending at 1000 it becomes
	/// 50. An empty list leaves the size unchanged.
	/// </summary>
	public void ResizeToFit()
	{
		if (suggestionList.Items.Count > 0)
		{
			int height = suggestionList.RowHeight * Math.Min(suggestionList.Items.Count, MAX_ITEMS);

			Rectangle screenSize = Screen.FromControl(this).Bounds;
			if (Top + height > screenSize.Bottom)
				height = screenSize.Bottom - Top;

			ClientSize = new Size(DefaultPopupSize, height);
		}
	}

	protected override void OnVisibleChanged(EventArgs e)
	{
		suggestionList.UpdateToolTip(Visible);

		if(Visible)
			ResizeToFit();

		base.OnVisibleChanged(e);
	}

	protected override void OnLocationChanged(EventArgs e)
	{
		suggestionList.UpdateToolTip(Visible);
		base.OnLocationChanged(e);
	}

	/// <summary>
	/// The message passes through the list's window procedure, so the list's wrap-around at the
	/// first and last rows applies. Keys other than the six listed are ignored.
	/// </summary>
	public void SendNavigationKey(Keys key)
	{
		switch (key)
		{
			case Keys.Up:
				SendMessage(suggestionList.Handle, KeyDownMessage, (IntPtr)UpArrowKey, IntPtr.Zero);
				break;

			case Keys.Down:
				SendMessage(suggestionList.Handle, KeyDownMessage, (IntPtr)DownArrowKey, IntPtr.Zero);
				break;

			case Keys.PageUp:
				SendMessage(suggestionList.Handle, KeyDownMessage, (IntPtr)PageUpKey, IntPtr.Zero);
				break;

			case Keys.PageDown:
				SendMessage(suggestionList.Handle, KeyDownMessage, (IntPtr)PageDownKey, IntPtr.Zero);
				break;

			case Keys.Home:
				SendMessage(suggestionList.Handle, KeyDownMessage, (IntPtr)HomeKey, IntPtr.Zero);
				break;

			case Keys.End:
				SendMessage(suggestionList.Handle, KeyDownMessage, (IntPtr)EndKey, IntPtr.Zero);
				break;
		}
	}

	#region Mouse Scroll API

	private static IntPtr MakeParam(int loWord, int hiWord)
	{
		// The low word is masked to 16 bits so a negative value cannot spill into the high word,
		// e.g. loWord 0 and hiWord 120 give 0x00780000.
		return (IntPtr)(((hiWord << 16) | (loWord & 0xffff)));
	}

	public void ForwardMouseWheel(MouseEventArgs e)
	{
		// The wheel delta goes in the high word of wParam with no key flags, and e.X and e.Y are
		// packed into lParam as given.
		SendMessage(suggestionList.Handle, MouseWheelMessage, MakeParam(0, e.Delta), MakeParam(e.X, e.Y));

	}
	#endregion

	void _document_LostFocus(object sender, EventArgs e)
	{
		// The ContainsFocus check keeps the popup open when focus has moved into it, such as after
		// a click on the list.
		if (!Disposing && !ContainsFocus)
			Hide();
	}

	#region SuggestionListBox

	internal sealed class SuggestionListBox : ListBox
	{
		/// <summary>
		/// Created from BackColor at construction, so later BackColor changes do not reach
		/// unselected rows.
		/// </summary>
		private Brush _itemBrush = null;

		/// <summary>
		/// Shared with ResizeToFit and OnMeasureItem. The 15 is replaced in the constructor by the
		/// measured font height plus 2 pixels.
		/// </summary>
		internal int RowHeight = 15;

		#region Events

		public event EventHandler Accepted;

		#endregion

		private ToolTipForm _tooltip = new ToolTipForm();

		public SuggestionListBox()
		{
			this.Dock = DockStyle.Fill;
			BorderStyle = BorderStyle.None;
			this.Visible = true;

			DrawMode = DrawMode.OwnerDrawVariable;

			_itemBrush= new SolidBrush(this.BackColor);

			using (Graphics graphics = this.CreateGraphics())
				RowHeight = (int)graphics.MeasureString("@Fj", this.Font).Height + 2;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Helpers.Free(ref _itemBrush);
				Helpers.Free(ref _tooltip);
			}

			base.Dispose(disposing);
		}

		public void RaiseAccepted(EventArgs eventArgs)
		{
			if (Accepted != null)
				Accepted(this, eventArgs);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// The base method is not called, so SelectedIndexChanged handlers on the list are not
			// raised and only the tooltip is refreshed.
			UpdateToolTip(this.Visible);
		}

		/// <summary>
		/// Up on the first row and Down on the last wrap to the other end, e.g. Up at index 0 of 5
		/// items selects 4. The key press is suppressed and the base handler is skipped, so the
		/// selection does not move again.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					this.Parent.Hide();
					break;

				case Keys.Up:
					if (this.SelectedIndex == 0)
					{
						this.SelectedIndex = this.Items.Count - 1;
						e.SuppressKeyPress = true;
						return;
					}
					break;

				case Keys.Down:
					if (this.SelectedIndex == this.Items.Count - 1)
					{
						this.SelectedIndex = 0;
						e.SuppressKeyPress = true;
						return;
					}
					break;

				case Keys.Return:
				case Keys.Tab:
					{
						if (!e.Shift && !e.Control && !e.Alt)
						{
							this.RaiseAccepted(EventArgs.Empty);
							e.Handled = true;
						}
					}
					break;
			}

			base.OnKeyDown(e);
		}

		/// <summary>
		/// The tooltip is shown only when newVisible is true, a row is selected and its InsertText
		/// is non-empty. In every other case it is hidden.
		/// </summary>
		public void UpdateToolTip(bool newVisible)
		{
			bool visible = newVisible;
			if (visible)
			{
				int selInd = this.SelectedIndex;
				if (selInd != -1)
				{
					SuggestionItem item = (SuggestionItem)this.SelectedValue;

					if (!string.IsNullOrEmpty(item.InsertText))
					{
						Rectangle rect = this.RectangleToScreen(this.GetItemRectangle(this.SelectedIndex));
						Point pt = new System.Drawing.Point(rect.X + this.Width + 4, rect.Y);
						_tooltip.Location = pt;

						_tooltip.Owner = this.FindForm();
						_tooltip.MessageText = item.InsertText.Replace("\r\n", " ");

						_tooltip.Show();
					}
					else
					{
						_tooltip.Hide();
					}
				}
				else
					_tooltip.Hide();
			}
			else
				_tooltip.Hide();
		}
		/// <summary>
		/// A square as wide as the row height is reserved on the left for the icon, so with a
		/// 15-pixel row the text starts 16 pixels in and is 15 pixels narrower. Selected rows use
		/// the system highlight colors and ignore HighlightColor.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			int ind = e.Index;

			if (ind != -1)
			{
				Rectangle textRect = e.Bounds;
				textRect.X += e.Bounds.Height + 1;
				textRect.Width -= e.Bounds.Height;

				Color itemColor = this.ForeColor;
				SuggestionItem item = (SuggestionItem)this.Items[e.Index];
				if (!item.HighlightColor.IsEmpty)
					itemColor = item.HighlightColor;

				string text = item.Description;

				StringFormat.GenericTypographic.LineAlignment = StringAlignment.Center;

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);

					#region ClearType Text Rendering

					TextRenderer.DrawText(e.Graphics, text, this.Font, textRect, SystemColors.HighlightText, TextFormatFlags.VerticalCenter);

					#endregion
				}
				else
				{
					e.Graphics.FillRectangle(_itemBrush, e.Bounds);

					#region ClearType Text Rendering

					TextRenderer.DrawText(e.Graphics, text, this.Font, textRect, itemColor, TextFormatFlags.VerticalCenter);

					#endregion
				}

				Bitmap bmp = item.Icon;
				if (bmp != null)
				{
					Rectangle iconRect = new Rectangle(
						e.Bounds.X + e.Bounds.Height / 2 - bmp.Width / 2 + 1,
						e.Bounds.Y + e.Bounds.Height / 2 - bmp.Height / 2,
						bmp.Width, bmp.Height);
					e.Graphics.DrawImage(bmp, iconRect);
				}

				e.DrawFocusRectangle();
			}
			else
				e.DrawBackground();
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			// Every row gets the same height, which ResizeToFit relies on when it multiplies
			// RowHeight by the item count.
			e.ItemHeight = RowHeight;
			base.OnMeasureItem(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			this.Parent.Hide();
			base.OnLostFocus(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left:
					this.RaiseAccepted(EventArgs.Empty);
					break;
			}

			base.OnMouseUp(e);
		}
	}

	#endregion
}
