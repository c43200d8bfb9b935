/*
 * Draws each data source field as one owner-drawn row of a checked list, split into configurable
 * mark, name, type and description columns, and shows a delayed tooltip with the field's
 * description. Each column drawer takes the rest of the row rectangle by reference, fills and
 * draws its own slice, then moves the rectangle's left edge past that slice, so the next visible
 * column starts where the last one ended. Brushes and highlight colors are picked once in the
 * constructor and shared by every drawer. Mouse movement restarts a timer whose tick finds the
 * item under the cursor and shows or hides the tooltip. Wheel scrolling and scroll bar updates ask
 * the owning control to realign and repaint its design pane.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Globalization;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace CyviNix.SyveVio
{
    public sealed partial class DevExpressDataSourceFieldList : CheckedListBoxControl
    {
        #region Constructor, Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DevExpressDataSourceFieldList(DevExpressDataSourceControl parent, DataSourceOptions options) : base()
        {
            // The parent is stored first because focus handling, scrolling and painting all reach
            // the design pane and the query builder through it.
            dataSourceControl = parent;
            this.options = options;

            AllowDrop = true;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Dock = System.Windows.Forms.DockStyle.Fill;
            TabStop = true;
            MinimumSize = new Size(0, 0);
            DoubleBuffered = true;

			// When theme colors are overridden, selection uses the plain system highlight and the
			// background comes from the options. Otherwise both highlight colors are resolved
			// through the active look and feel, and the background matches this control's
			// appearance.
			if (QueryBuilder.OverrideDevExpressThemeColors)
			{
				selectedBrush = new SolidBrush(SystemColors.Highlight);
				backgroundBrush = new SolidBrush(options.BackgroundColor);
				selectedTextColor = SystemColors.HighlightText;
			}
			else
			{
				selectedBrush = new SolidBrush(DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.Highlight));
				backgroundBrush = new SolidBrush(Appearance.BackColor);
				selectedTextColor = DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.HighlightText);
			}
			
			// Standard click and double-click processing is turned off and user mouse handling
			// turned on, so mouse input goes to this control's own overrides; UpdateStyles applies
			// the change.
			SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.UserMouse, true);
			UpdateStyles();

			// The options, tooltip, timer and wheel subscriptions made here are all detached again
			// in Dispose.
			this.options.Updated += OnOptionsUpdated;
			DrawItem += OnDrawFieldItem;

			toolTip = new ToolTip();
			toolTip.Popup += OnToolTipPopup;

			// This is a Forms timer, so its tick runs on the UI thread and may touch the control
			// directly. The starting interval is reloaded from the options on every mouse move, so
			// later delay changes take effect.
			toolTipTimer = new Timer();
			toolTipTimer.Interval = options.DescriptionTooltipsDelay;
			toolTipTimer.Tick += OnToolTipTimerTick;

			MouseWheel += OnMouseWheelScrolled;
        }

        private DevExpressDataSourceControl dataSourceControl;

        public DevExpressDataSourceControl DataSourceControl
        {
            get { return dataSourceControl; }
        }

		private DataSourceOptions options;
		/// <summary>
		/// Index of the item whose tooltip was last handled; -1 means none, so the next tick over
		/// any item handles it. Mouse leave resets it.
		/// </summary>
		private int lastToolTipIndex = -1;
		private Brush selectedBrush;
		private Brush backgroundBrush;
		private Color selectedTextColor;
		private ToolTip toolTip;
		private Timer toolTipTimer;

		/// <summary>
		/// Managed cleanup runs only when disposing is true: handlers are detached, both brushes
		/// disposed and the items cleared before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing)
			{
				toolTip.Popup -= OnToolTipPopup;
				toolTipTimer.Tick -= OnToolTipTimerTick;
				options.Updated -= OnOptionsUpdated;
				selectedBrush.Dispose();
				Items.Clear();
				backgroundBrush.Dispose();
				MouseWheel -= OnMouseWheelScrolled;
            }
			
			base.Dispose(disposing);
		}

        #endregion

        #region Events

        /// <summary>
        /// Focusing the list makes its owning data source control the design pane's focused control
        /// before the base focus handling runs.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            DataSourceControl.DesignPane.FocusedControl = DataSourceControl;

			base.OnGotFocus(e);
        }

        /// <summary>
        /// Scrolling changes which rows are visible, so the owner is asked to realign and the whole
        /// design pane is invalidated to redraw with the new scroll position.
        /// </summary>
        private void OnMouseWheelScrolled(object sender, MouseEventArgs e)
        {
            if (DataSourceControl != null)
            {
                DataSourceControl.RequestAlign();

                if (DataSourceControl.DesignPane != null)
                    DataSourceControl.DesignPane.GetControl().Invalidate();
            }
        }

        /// <summary>
        /// Same realign and repaint as for the wheel, run after the base has recalculated the
        /// scroll bars so the owner sees the new layout.
        /// </summary>
        protected override void UpdateScrollBars()
        {
            base.UpdateScrollBars();

            if (DataSourceControl != null)
            {
                DataSourceControl.RequestAlign();

                if (DataSourceControl.DesignPane != null)
                    DataSourceControl.DesignPane.GetControl().Invalidate();
            }
        }

        #endregion

		#region Utility functions

        /// <summary>
        /// Hidden lists are skipped; only a visible list is repainted when the options change.
        /// </summary>
        private void OnOptionsUpdated(object sender, EventArgs e)
		{
			if (Visible)
				Invalidate();
		}

		/// <summary>
		/// Walks the ordered columns and lets each visible one consume a slice from the left of
		/// bounds. bounds is a copy, so itemBounds keeps the full row for the focus rectangle.
		/// After each column, visible or not, the space still left on the right is filled with the
		/// selection or background brush. Nothing is drawn while the control or the query builder
		/// is being disposed.
		/// </summary>
		private void DrawFieldItem(Graphics graphics, Rectangle bounds, MetadataField field, ListBoxDrawItemEventArgs args)
		{
			if (Disposing || DataSourceControl.DataSource.QueryBuilder.IsDisposing)
				return;

			var columns = options.GetOrderedColumnList();
			var itemBounds = bounds;

			foreach (var column in columns)
			{
				if (column.Visible)
				{
					if (column == options.MarkColumnOptions)
						DrawMarkColumn(graphics, options.MarkColumnOptions, ref bounds, field, args);
					else if (column == options.NameColumnOptions)
						DrawNameColumn(graphics, options.NameColumnOptions, ref bounds, field, args);
					else if (column == options.TypeColumnOptions)
						DrawTypeColumn(graphics, options.TypeColumnOptions, ref bounds, field, args);
					else if (column == options.DescriptionColumnOptions)
						DrawDescriptionColumn(graphics, options.DescriptionColumnOptions, ref bounds, field, args);
				}

				var brush = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedBrush :
					backgroundBrush;

				graphics.FillRectangle(brush, bounds);

				if ((args.State & DrawItemState.Focus) == DrawItemState.Focus)
					ControlPaint.DrawFocusRectangle(graphics, itemBounds);
			}
		}

		private void DrawMarkColumn(Graphics graphics, FieldListMarkColumnOptions columnOptions, ref Rectangle bounds, MetadataField field, ListBoxDrawItemEventArgs args)
		{
			if (!columnOptions.Visible)
				return;

			var columnBounds = new Rectangle(bounds.Location, bounds.Size);

			// A zero Width means auto size: the slice is the margin plus the primary key icon
			// width, or just the margin when there is no icon. Example: margin 2 and a 16-pixel
			// icon give 18 pixels, so bounds starts 18 pixels further right and is 18 pixels
			// narrower.
			if (columnOptions.Width == 0)
			{
				if (columnOptions.PrimaryKeyIcon != null)
					columnBounds.Width = columnOptions.Margin + columnOptions.PrimaryKeyIcon.Width;
				else
					columnBounds.Width = columnOptions.Margin + columnOptions.Width;
			}
			else
				columnBounds.Width = columnOptions.Margin + columnOptions.Width;

			bounds.X = columnBounds.Right;
			bounds.Width -= columnBounds.Width;

			// A zero-width slice draws nothing. Otherwise the slice is filled, and for primary key
			// fields the icon is drawn after the margin and centered vertically; a 16-pixel icon
			// in a 20-pixel row gets a top offset of 2.
			if (columnBounds.Right != columnBounds.Left)
			{
				var brush = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedBrush :
					backgroundBrush;

				graphics.FillRectangle(brush, columnBounds);

				if (field != null && field.PrimaryKey)
				{
					if (columnOptions.PrimaryKeyIcon != null)
					{
						var iconLeft = columnBounds.Left + columnOptions.Margin;
						var iconTop = columnBounds.Top + (columnBounds.Height - columnOptions.PrimaryKeyIcon.Height) / 2;
						graphics.DrawImage(columnOptions.PrimaryKeyIcon, iconLeft, iconTop, columnOptions.PrimaryKeyIcon.Width, columnOptions.PrimaryKeyIcon.Height);
					}
				}
			}
		}

		private void DrawNameColumn(Graphics graphics, FieldListNameColumnOptions columnOptions, ref Rectangle bounds, MetadataField field, ListBoxDrawItemEventArgs args)
		{
			if (!Visible)
				return;

			// The alternative name is shown only when the field has one and the query builder's
			// behavior options ask for it; otherwise the plain name is used. A null field yields
			// empty text.
			var currentField = field;
			string text;
			if (currentField != null)
			{
				var noAltName = string.IsNullOrEmpty(field.AltName);
				var useAltNames = DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.UseAltNames;
				if (!noAltName && useAltNames)
					text = field.AltName;
				else
					text = field.Name;
			}
			else
				text = "";

			if (!string.IsNullOrEmpty(text))
				text = columnOptions.Prefix + text + columnOptions.Postfix;

			FontStyle fontStyle;
			Color textColor;

			// Primary key fields use their own font style and color. While the row is selected,
			// the selected text color replaces either color.
			if ((field != null) && field.PrimaryKey)
			{
				fontStyle = columnOptions.PrimaryKeyFontStyle;
				textColor = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedTextColor :
					columnOptions.PrimaryKeyColor;
			}
			else
			{
				fontStyle = columnOptions.FontStyle;
				textColor = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedTextColor :
					columnOptions.Color;
			}

			var columnBounds = bounds;
			var flags = (TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix) | TextFormatFlags.NoClipping;

			// Only italic text keeps the renderer's default padding. The same flags are used to
			// measure and to draw, so the measured width matches the drawn text.
			if ((fontStyle & FontStyle.Italic) != FontStyle.Italic)
				flags = (flags | TextFormatFlags.NoPadding);

			using (Font font = new Font(Font, fontStyle))
			{
				// With auto width (0) the slice is the margin plus the measured text width. Empty
				// text returns without drawing and leaves bounds unchanged. With a fixed width the
				// slice is the margin plus Width, and the text is drawn after skipping the margin.
				if (columnOptions.Width == 0)
				{
					if (!string.IsNullOrEmpty(text))
						columnBounds.Width = columnOptions.Margin + TextRenderer.MeasureText(graphics, text, font, new Size(int.MaxValue, int.MaxValue), flags).Width;
					else
						return;
				}
				else
					columnBounds.Width = columnOptions.Margin + columnOptions.Width;

				bounds.X = columnBounds.Right;
				bounds.Width -= columnBounds.Width;

				var brush = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedBrush :
					backgroundBrush;

				graphics.FillRectangle(brush, columnBounds);
				columnBounds.X += columnOptions.Margin;
				TextRenderer.DrawText(graphics, text, font, columnBounds, textColor, flags);
			}
		}

		/// <summary>
		/// Capitalize upper-cases only the first character and keeps the rest as given, so
		/// "varchar" becomes "Varchar". Any case not listed falls back to lower case.
		/// </summary>
		private static string ApplyTypeCase(string typeName, FieldListTypeColumnOptions columnOptions)
		{
			var typeCase = columnOptions.Case;

			switch (typeCase)
			{
			case FieldTypeCase.Uppercase:
				return typeName.ToUpper();
				
			case FieldTypeCase.Lowercase:
				return typeName.ToLower();
				
			case FieldTypeCase.Capitalize:
				var firstChar = char.ToUpper(typeName[0]);
				return string.Concat(firstChar.ToString(), typeName.Substring(1));
				
			default:
				return typeName.ToLower();
			}
		}

		private void DrawTypeColumn(Graphics graphics, FieldListTypeColumnOptions columnOptions, ref Rectangle bounds, MetadataField field, ListBoxDrawItemEventArgs args)
		{
			var text = new StringBuilder();
			var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping;

			// Builds the type text from the cased type name. It adds "(precision,scale)" when
			// precision is non-zero and the syntax provider treats the type as variable precision,
			// or else "(size)" when size is positive and the type is not fixed size. With lower
			// case, precision 10 and scale 2 give "decimal(10,2)", and size 50 gives
			// "varchar(50)". Numbers use the invariant culture. Without a type name, the field
			// type value's name is used instead, and a null field draws nothing.
			if (field != null)
			{
				if (!string.IsNullOrEmpty(field.FieldTypeName))
				{
					text.Append(ApplyTypeCase(field.FieldTypeName, columnOptions));

					if (text.Length > 0)
					{
						if (field.Precision != 0 && field.SQLContext.SyntaxProvider.IsVariablePrecisionType(field.FieldTypeName))
						{
							text.Append("(");
							text.Append(field.Precision.ToString(CultureInfo.InvariantCulture));
							text.Append(",");
							text.Append(field.Scale.ToString(CultureInfo.InvariantCulture));
							text.Append(")");
						}
						else if (field.Size > 0 && !field.SQLContext.SyntaxProvider.IsFixedSizeType(field.FieldTypeName))
						{
							text.Append("(");
							text.Append(field.Size.ToString(CultureInfo.InvariantCulture));
							text.Append(")");
						}
					}
				}
				else
					text.Append(ApplyTypeCase(field.FieldType.ToString(), columnOptions));
			}
			else
				return;

			// The prefix and postfix wrap the whole built text, including any size or precision
			// suffix.
			text.Insert(0, columnOptions.Prefix);
			text.Append(columnOptions.Postfix);

			var columnBounds = bounds;
			var textColor = (args.State & DrawItemState.Selected) == DrawItemState.Selected ? selectedTextColor : columnOptions.Color;

			if ((columnOptions.FontStyle & FontStyle.Italic) != FontStyle.Italic)
				flags = (flags | TextFormatFlags.NoPadding);

			using (var font = new Font(Font, columnOptions.FontStyle))
			{
				// Sizing follows the name column: auto width is the margin plus the measured text,
				// and a fixed width is the margin plus Width.
				if (columnOptions.Width == 0)
				{
					if (text.Length > 0)
						columnBounds.Width = columnOptions.Margin + TextRenderer.MeasureText(graphics, text.ToString(), font, new Size(int.MaxValue, int.MaxValue), flags).Width;
					else
						return;
				}
				else
					columnBounds.Width = columnOptions.Margin + columnOptions.Width;

				bounds.X = columnBounds.Right;
				bounds.Width -= columnBounds.Width;

				var brush = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedBrush :
					backgroundBrush;

				graphics.FillRectangle(brush, columnBounds);

				columnBounds.X += columnOptions.Margin;
				TextRenderer.DrawText(graphics, text.ToString(), font, columnBounds, textColor, flags);
			}
		}

		private void DrawDescriptionColumn(Graphics graphics, FieldListDescriptionColumnOptions columnOptions, ref Rectangle bounds, MetadataField field, ListBoxDrawItemEventArgs args)
		{
			string text;
			// Text stays empty for a null field or an empty description; the prefix and postfix
			// are added only around a real description.
			if (field != null)
			{
				if (!string.IsNullOrEmpty(field.Description))
					text = columnOptions.Prefix + field.Description + columnOptions.Postfix;
				else
					text = "";
			}
			else
				text = "";

			var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping;
			var columnBounds = bounds;
			var textColor = (args.State & DrawItemState.Selected) == DrawItemState.Selected ? selectedTextColor : columnOptions.Color;

			if ((columnOptions.FontStyle & FontStyle.Italic) != FontStyle.Italic)
				flags = (flags | TextFormatFlags.NoPadding);

			using (var font = new Font(Font, columnOptions.FontStyle))
			{
				// Auto width adds the margin to the measured text. A fixed Width is used as given
				// without the margin, yet the text is still shifted right by the margin when
				// drawn.
				if (columnOptions.Width == 0)
				{
					if (!string.IsNullOrEmpty(text))
						columnBounds.Width = columnOptions.Margin + TextRenderer.MeasureText(graphics, text, font, new Size(int.MaxValue, int.MaxValue), flags).Width;
					else
						return;
				}
				else
					columnBounds.Width = columnOptions.Width;

				bounds.X = columnBounds.Right;
				bounds.Width -= columnBounds.Width;

				var brush = (args.State & DrawItemState.Selected) == DrawItemState.Selected ?
					selectedBrush :
					backgroundBrush;
				
				graphics.FillRectangle(brush, columnBounds);

				columnBounds.X += columnOptions.Margin;
				TextRenderer.DrawText(graphics, text, font, columnBounds, textColor, flags);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Every move stops and restarts the timer, so the tick fires only once the mouse has
			// rested for the configured delay. With tooltips switched off, the timer stays
			// stopped.
			toolTipTimer.Stop();

			if (options.ShowDescriptionTooltips)
			{
				toolTipTimer.Interval = options.DescriptionTooltipsDelay;
				toolTipTimer.Start();
			}

			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Clearing the remembered index lets the same item show its tooltip again when the
			// mouse comes back.
			lastToolTipIndex = -1;
			toolTip.Hide(this);

			base.OnMouseLeave(e);
		}

		private void OnToolTipTimerTick(object sender, EventArgs e)
		{
			// The timer stops itself, so each rest causes one tick. Over empty space, or over the
			// item already handled, nothing changes, which avoids re-showing a tooltip while the
			// mouse rests on the same row.
			toolTipTimer.Stop();

			var point = PointToClient(Cursor.Position);
			var index = IndexFromPoint(point);

			if (index == -1)
				return;
			else if (index == lastToolTipIndex)
				return;

			lastToolTipIndex = index;

			// Each item's value must wrap its field in a TextAndObject; any other value makes this
			// cast throw.
			var field = ((TextAndObject<MetadataField>) ((CheckedListBoxItem) Items[index]).Value).obj;
			var text = "";

			if ((field != null) && !string.IsNullOrEmpty(field.Description))
				text = field.Description;

			// The text defaults to the field description, and the query builder event may replace
			// it through the ref argument. Empty text hides the tooltip; otherwise it is shown 20
			// pixels right of and 10 pixels below the cursor.
			DataSourceControl.DataSource.QueryBuilder.FireGetDataSourceFieldToolTipTextEvent(DataSourceControl.DataSource, field, ref text);

			if (!string.IsNullOrEmpty(text))
				toolTip.Show(text, this, (point.X + 20), (point.Y + 10));
			else
				toolTip.Hide(this);
		}

		private void OnToolTipPopup(object sender, PopupEventArgs e)
		{
			// For a tooltip wider than 400 pixels, the popup takes the preferred size of a
			// throwaway label holding the same text, with 5-pixel padding and a proposed 400 by 20
			// size, instead of the tooltip's own measurement.
			if (e.ToolTipSize.Width > 400)
			{
				using (var label = new Label())
				{
					label.Text = toolTip.GetToolTip(this);
					label.Padding = new Padding(5);

					var size = new Size(400, 20);
					size = label.GetPreferredSize(size);
					e.ToolTipSize = size;
				}
			}
		}

		#endregion
    }
}
