/*
 * Shows a borderless, topmost suggestion window that sits beside an editor without ever taking
 * focus from it. The editor passes navigation keys and mouse-wheel input to the popup, which turns
 * them into Win32 messages sent to the inner owner-drawn list, so the list's own key handling runs
 * while the caret stays in the editor. The list draws each suggestion as an icon slot plus caption
 * and shows a documentation tooltip next to the selected item. Accepting an item by Return, Tab or
 * left click raises Accepted, which the popup exposes as its own event. The popup hides itself
 * when focus leaves both the editor and the list.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#region SuggestionPopup class

/// <summary>
/// Popup that lists suggestions for the editor.
/// </summary>
internal sealed class SuggestionPopup : Form
{
	#region Constants

	public const int WmMouseWheel = 522;

	public const int WmKeyDown	= 0x100;

	public const int VkUp		= 38;

	public const int VkDown	= 40;

	public const int VkPrior	= 33;

	public const int VkNext	= 34;

	public const int VkHome	= 36;

	public const int VkEnd		= 35;

	/// <summary>
	/// Number of visible rows the popup will display.
	/// </summary>
	private const int ITEMS_LIST_VISIBLE_LINES = 11;

	/// <summary>
	/// Width and initial height of popup.
	/// </summary>
	public const int DefaultSize = 200;

	#endregion

	/// <summary>
	/// Editor the popup serves; its LostFocus event drives hiding.
	/// </summary>
	private readonly EditorView textEditor;

	public readonly SuggestionList list;
    
    #region WIN32

    /// <summary>
    /// Windows API to send a message to a window.
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    public static extern IntPtr SendMessage(IntPtr handle, uint msg, 
        IntPtr wParam, IntPtr lParam);
    #endregion

    #region Events

    /// <summary>
    /// Handlers are attached to the inner list, so the sender they receive is the SuggestionList,
    /// not the popup form.
    /// </summary>
    public event EventHandler Accepted
    {
        add { list.Accepted += value; }
        remove { list.Accepted -= value; }
    }
	
	#endregion

    #region CreateParams

    /// <summary>
    /// we don't want the form to take focus when it is shown, so we must noactivate
    /// </summary>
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
			// Extended window style added on top of the base styles so the non-activated popup
			// still stays above other windows.
			const int WS_EX_TOPMOST = 0x00000008;

			CreateParams baseParams = base.CreateParams;
			baseParams.ExStyle |= WS_EX_TOPMOST;

			return baseParams;
		}
	}

	#endregion
	
	#region Constructor and Destructor

	/// <summary>
	/// ctor
	/// </summary>
	/// <param name="parentSynEdit">Parent edit control.</param>
	public SuggestionPopup(EditorView parentSynEdit)
	{
		// StartPosition Manual means the caller must set Location before showing; nothing here
		// positions the popup.
		TopLevel = true;

		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		Size = new Size(DefaultSize, DefaultSize);
		Visible = false;
		StartPosition = FormStartPosition.Manual;
		ShowInTaskbar = false;
		ControlBox = false;

		list = new SuggestionList();
		Controls.Add( this.list );

		textEditor = parentSynEdit;
        // hide the lookup whenever we release focus
        textEditor.LostFocus += TextEditor_LostFocus;
	}

	#endregion

	#region Show popup

	/// <summary>
	/// Calculate list height, considering number of rows and available visible area.
	/// </summary>
	public void ResizeToItems()
	{
		// With no items the method returns and the current size stays as it was.
		int count = list.Items.Count;
		if (count <= 0)
			return;

		// Height covers at most 11 rows; for example itemHeight 15 and 20 items gives 15 * 11 =
		// 165.
		int calculatedHeight = list.itemHeight * Math.Min(list.Items.Count, ITEMS_LIST_VISIBLE_LINES);

		// 1. dont let it go below the screen.
		var owningFormBottomEdge = Screen.FromControl( this ).Bounds.Bottom;
		// Clips against the bottom of the screen the popup is on; with Top 900 and a screen bottom
		// of 1000, 900 + 165 exceeds 1000, so the height becomes 100. Width is always reset to
		// DefaultSize.
		if (Top + calculatedHeight > owningFormBottomEdge)
			calculatedHeight = owningFormBottomEdge - Top;

		// resize the form to encompass all the menu items
		ClientSize = new Size(DefaultSize, calculatedHeight);
	}

    #endregion

	#region Override visible property

	protected override void OnVisibleChanged(EventArgs e)
	{
		// Runs before the resize so the tooltip is shown or hidden to match the new visibility.
		list.UpdateDetailTip(Visible);

		if (Visible)
			ResizeToItems();

		base.OnVisibleChanged(e);
	}

	#endregion

	#region Override location

	protected override void OnLocationChanged(EventArgs e)
	{
		// The tooltip is placed in screen coordinates, so it must be repositioned whenever the
		// popup moves.
		list.UpdateDetailTip(Visible);
		base.OnLocationChanged(e);
	}

	#endregion

	#region ForwardNavigationKey

	/// <summary>
	/// Sends WM_KEYDOWN straight to the list handle so SuggestionList.OnKeyDown, with its
	/// wrap-around logic, handles the key while the editor keeps focus. Left and Right are dropped,
	/// and any key not listed is ignored.
	/// </summary>
	public void ForwardNavigationKey(Keys what)
	{
		switch (what)
		{
			case Keys.Up:
				SendMessage(list.Handle, WmKeyDown, (IntPtr) VkUp, IntPtr.Zero);
				break;
			case Keys.Down:
				SendMessage(list.Handle, WmKeyDown, (IntPtr) VkDown, IntPtr.Zero);
				break;
			case Keys.PageUp:
				SendMessage(list.Handle, WmKeyDown, (IntPtr) VkPrior, IntPtr.Zero);
				break;
			case Keys.PageDown:
				SendMessage(list.Handle, WmKeyDown, (IntPtr) VkNext, IntPtr.Zero);
				break;
			case Keys.Home:
				SendMessage(list.Handle, WmKeyDown, (IntPtr) VkHome, IntPtr.Zero);
				break;
			case Keys.End:
				SendMessage(list.Handle, WmKeyDown, (IntPtr) VkEnd, IntPtr.Zero);
				break;
			case Keys.Left:
			case Keys.Right:
				// Currently kill these commands
				break;
		}
	}

	#endregion
    
	#region ForwardMouseWheel

    /// <summary>
    /// Packs two 16-bit values; the low word is masked, so negative values in it do not spill into
    /// the high word.
    /// </summary>
    private static IntPtr MakeLParam(int LoWord, int HiWord)
    {
        // With LoWord 0 and HiWord 120, the result is 120 << 16 = 7864320.
        return (IntPtr)((HiWord << 16) | (LoWord & 0xffff));
    }

	public void ForwardMouseWheel(MouseEventArgs e)
	{
		// The wheel delta travels in the high word of wParam, as the wheel message expects, and
		// the event's X and Y are passed unchanged in lParam.
		SendMessage(list.Handle, WmMouseWheel, 
			MakeLParam(0, e.Delta), MakeLParam(e.X, e.Y));
	}

	#endregion

    private void TextEditor_LostFocus(object sender, EventArgs e)
    {
        // Skipped while the form is being torn down, and when focus has moved into the popup, for
        // example when the user clicks the list.
        if (Disposing || ContainsFocus)
            return;

        Hide();
    }

    #region SuggestionList class

    /// <summary>
    /// Popup item list.
    /// </summary>
    internal sealed class SuggestionList : ListBox
    {
        #region Events and Accept Item

        public event EventHandler Accepted;

        #endregion

        #region Private variables

        /// <summary>
        /// Background brush.
        /// </summary>
        private Brush _backgroundBrush;

        /// <summary>
        /// Height of a list item for owner drawn of variable height.
        /// </summary>
        internal int itemHeight = 15;

        #endregion

        #region Constructor

        public SuggestionList()
        {
            Dock = DockStyle.Fill;
            BorderStyle = BorderStyle.None;
            Visible = true;
            DrawMode = DrawMode.OwnerDrawVariable;
            _backgroundBrush = new SolidBrush(BackColor);

            using (var g = CreateGraphics())
            {
                itemHeight = (int) g.MeasureString("M", Font).Height + 2;
            }
        }
        
        #endregion

        #region Dispose

        /// <summary>
        /// Releases the brush and the tooltip form, both created by this list, and nulls them so a
        /// second Dispose call does nothing more.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_backgroundBrush != null)
                    _backgroundBrush.Dispose();
                _backgroundBrush = null;
                if (_documentationTooltip != null)
                    _documentationTooltip.Dispose();
                _documentationTooltip = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region RaiseAccepted

        public void RaiseAccepted(EventArgs e)
        {
            if (Accepted != null)
                Accepted(this, e);
        }

        #endregion

        #region Override ListBox methods

        /// <summary>
        /// Keeps the tooltip in step with the selection as it moves.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            UpdateDetailTip(Visible);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Parent is the popup form, so this hides the whole popup, not just the list.
                    Parent.Hide();
                    break;

                case Keys.Up:
                    // Up on the first item wraps to the last and suppresses the key. Otherwise the
                    // break falls through to the base ListBox, which moves the selection normally.
                    if (SelectedIndex == 0)
                        SelectedIndex = Items.Count - 1;
                    else
                        break;

                    e.SuppressKeyPress = true;
                    return;

                case Keys.Down:
                    if (SelectedIndex == (Items.Count - 1))
                        SelectedIndex = 0;
                    else
                        break;

                    e.SuppressKeyPress = true;
                    return;

                case Keys.Return:
                case Keys.Tab:
                    // Only unmodified Return or Tab accepts; with Shift, Ctrl or Alt held the key
                    // just goes to the base handler.
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        RaiseAccepted(EventArgs.Empty);

                        e.Handled = true;
                    }
                    break;

                case Keys.Right:
                    break;
            }

            base.OnKeyDown(e);
        }

		#endregion

        #region Documentation tooltip

        private TooltipForm _documentationTooltip = new TooltipForm();

        public void UpdateDetailTip(bool visible)
        {
            if (visible)
            {
                // The tooltip hides when nothing is selected or the selected suggestion has no
                // Value text.
                var index = SelectedIndex;
                if (index == -1)
                {
                    _documentationTooltip.Hide();
                    return;
                }

                // SelectedValue is cast straight to Suggestion, so the list's items are expected
                // to be Suggestion objects.
                var item = (Suggestion) SelectedValue;
                if (string.IsNullOrEmpty(item.Value))
                {
                    _documentationTooltip.Hide();
                    return;
                }

                // get the position of the selected item
                var rectangle = RectangleToScreen(GetItemRectangle(SelectedIndex));

                // set the position of the tooltip form
                var locationX = rectangle.X + Width + 4;
                // X is the item's screen left plus the list width plus 4, placing the tooltip just
                // past the list's right side, level with the selected row.
                var locationY = rectangle.Y;
                var location = new Point(locationX, locationY);

                _documentationTooltip.Location = location;
                // Owning the tooltip by the popup form keeps it above that form.
                _documentationTooltip.Owner = FindForm();

                // CRLF pairs become spaces so the text shows as one run.
                _documentationTooltip.MessageText = item.Value.Replace("\r\n", " ");
                _documentationTooltip.Show();
            }
            else
            {
                _documentationTooltip.Hide();
            }
        }

        #endregion

        #region Item painting

        /// <summary>
        /// Draw item with its image and highlight selected item.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
			if (e.Index != -1)
			{
				Rectangle r = e.Bounds;

				// Reserves a square slot as wide as the row height, plus 1 pixel, at the left for
				// the image, and shrinks the text area by the row height.
				r.X += e.Bounds.Height +1;
				r.Width -= e.Bounds.Height;

                var foreColor = ForeColor;
				var item = (Suggestion) Items[e.Index];
				// An empty Tint keeps the list's ForeColor. Tint is used only for unselected rows;
				// selected rows always use the system highlight text color.
				if (!item.Tint.IsEmpty)
					foreColor = item.Tint;

				// Draw Text using regular drawing
				string text = item.Caption;
				var stringFormat = StringFormat.GenericTypographic;
				stringFormat.LineAlignment = StringAlignment.Center;

				// Colorize if selected
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
					TextRenderer.DrawText(e.Graphics, text, Font, r, SystemColors.HighlightText, 
						TextFormatFlags.VerticalCenter );
                }
				else
				{
					e.Graphics.FillRectangle(_backgroundBrush, e.Bounds);
					TextRenderer.DrawText(e.Graphics, text, Font, r, foreColor, 
						TextFormatFlags.VerticalCenter);
				}

				// Draw image
				var image = item.Image;
				if (image != null)
				{
					// Centres the image in the left square; with a row height of 15 and a 16-pixel
					// image, x = X + 7 - 8 + 1 = X.
					var x = e.Bounds.X + e.Bounds.Height/2 - image.Width/2 + 1;
					var y = e.Bounds.Y + e.Bounds.Height/2 - image.Height/2;
					var rect = new Rectangle(x, y, image.Width, image.Height);

					e.Graphics.DrawImage(image, rect);
				}

				e.DrawFocusRectangle();
			}
            else
                e.DrawBackground();
		}
        
		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			// Every row gets the same measured height even though the draw mode allows variable
			// heights, which keeps ResizeToItems' height calculation exact.
			e.ItemHeight = itemHeight;
			base.OnMeasureItem(e);
		}

		#endregion

        #region Process commands

        protected override void OnLostFocus(EventArgs e)
        {
            // Losing focus from the list hides the whole popup, the counterpart of
            // TextEditor_LostFocus on the editor side.
            Parent.Hide();

            base.OnLostFocus(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            switch (e.Button)
            {
                // Only the left button accepts; mouse-up from any other button just reaches the
                // base handler.
                case MouseButtons.Left:
                    RaiseAccepted(EventArgs.Empty);
                    break;
            }

            base.OnMouseUp(e);
        }

        #endregion
    }

    #endregion
}
#endregion
