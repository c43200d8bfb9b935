// Stands in for DevExpress.Utils, DevExpress.Utils.Drawing and DevExpress.Utils.Menu: appearance settings,
// alignment enums, tool tips, check-box painting and pop-up menus, as the factory's controls use them.
// Pop-up menus are shown through a Windows Forms ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum FormatType { None, Numeric, DateTime, Custom }

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
	}

	public class AppearanceOptions
	{
		public bool UseTextOptions { get; set; }
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
	}

	/// <summary>Colours, font and text layout of one visual element.</summary>
	public class AppearanceObject
	{
		public event EventHandler Changed;
		private Color backColor, foreColor;
		private Font font;

		public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
		public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
		public Font Font { get => font ?? Control.DefaultFont; set { font = value; OnChanged(); } }
		public TextOptions TextOptions { get; } = new TextOptions();
		public AppearanceOptions Options { get; } = new AppearanceOptions();

		protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

		internal StringFormat GetStringFormat()
		{
			var sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
			sf.Alignment = TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far
				: TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
			if (TextOptions.WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
			return sf;
		}

		public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
		{
			using (var brush = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
			using (var sf = GetStringFormat())
				cache.Graphics.DrawString(text, Font, brush, bounds, sf);
		}

		public void DrawBackground(Drawing.GraphicsCache cache, Rectangle bounds)
		{
			using (var brush = new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor))
				cache.Graphics.FillRectangle(brush, bounds);
		}
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	/// <summary>A key combination shown beside a menu item or button.</summary>
	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo() { }
		public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
		public object Object { get; set; }
		public string Text { get; set; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point point) { SelectedControl = control; ControlMousePosition = point; }
		public Control SelectedControl { get; }
		public Point ControlMousePosition { get; }
		public ToolTipControlInfo Info { get; set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	/// <summary>
	/// Shows tool tips over the controls attached to it; the text comes from GetActiveObjectInfo handlers.
	/// Built on a Windows Forms ToolTip.
	/// </summary>
	public class ToolTipController : IDisposable
	{
		private readonly ToolTip toolTip = new ToolTip();
		private readonly Dictionary<Control, object> shown = new Dictionary<Control, object>();
		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

		public void SetControl(Control control)
		{
			control.MouseMove += (s, e) =>
			{
				var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
				GetActiveObjectInfo?.Invoke(this, args);
				shown.TryGetValue(control, out var last);
				if (args.Info == null) { if (last != null) toolTip.SetToolTip(control, null); shown[control] = null; }
				else if (!Equals(last, args.Info.Object)) { toolTip.SetToolTip(control, args.Info.Text); shown[control] = args.Info.Object; }
			};
		}

		public void Dispose() => toolTip.Dispose();
	}
}

namespace DevExpress.Utils.Drawing
{
	/// <summary>Holds the Graphics a custom-draw handler paints on.</summary>
	public class GraphicsCache
	{
		public GraphicsCache(Graphics graphics) { Graphics = graphics; }
		public Graphics Graphics { get; }
	}

	public class ObjectInfoArgs
	{
		public GraphicsCache Cache { get; set; }
		public Rectangle Bounds { get; set; }
	}

	public class CheckObjectInfoArgs : ObjectInfoArgs
	{
		/// <summary>
		/// The appearance argument is dropped in this stub, whereas the DevExpress args keep it for
		/// painting the glyph.
		/// </summary>
		public CheckObjectInfoArgs(GraphicsCache cache, AppearanceObject appearance) { Cache = cache; }
		public CheckState CheckState { get; set; }
		public Rectangle GlyphRect { get; set; }
	}

	public abstract class ObjectPainter
	{
		public abstract void DrawObject(ObjectInfoArgs e);
		public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) => new Rectangle(e.Bounds.Location, new Size(13, 13));
	}

	/// <summary>Draws a check box glyph.</summary>
	public class CheckObjectPainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var c = (CheckObjectInfoArgs)e;
			var r = c.GlyphRect.IsEmpty ? c.Bounds : c.GlyphRect;
			int size = Math.Min(13, Math.Min(r.Width, r.Height));
			var box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
			ControlPaint.DrawCheckBox(c.Cache.Graphics, box,
				c.CheckState == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
		}
	}

	public static class CheckPainterHelper
	{
		/// <summary>
		/// The look-and-feel argument is ignored and a plain flat check box painter is always
		/// returned, whereas DevExpress returns the painter of the current skin or style.
		/// </summary>
		public static CheckObjectPainter GetPainter(LookAndFeel.UserLookAndFeel lookAndFeel) => new CheckObjectPainter();
	}
}

namespace DevExpress.Utils.Menu
{
	public enum MenuViewType { Menu, Toolbar, Standard }

	public interface IDXMenuManager { }

	public interface IDXDropDownControl
	{
		void Show(IDXMenuManager manager, Control control, Point pos);
	}

	/// <summary>A pop-up menu entry; turned into a ToolStripMenuItem when its menu is shown.</summary>
	public class DXMenuItem : IDisposable
	{
		public DXMenuItem() { }
		public DXMenuItem(string caption) { Caption = caption; }
		public string Caption { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool BeginGroup { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }
		public Shortcut Shortcut { get; set; }
		public event EventHandler Click;

		protected virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

		internal virtual ToolStripMenuItem CreateToolStripItem()
		{
			var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, ShortcutKeys = (Keys)Shortcut };
			item.Click += (s, e) => OnClick();
			return item;
		}

		public virtual void Dispose() { }
	}

	public class DXMenuCheckItem : DXMenuItem
	{
		public bool Checked { get; set; }

		internal override ToolStripMenuItem CreateToolStripItem()
		{
			var item = base.CreateToolStripItem();
			item.Checked = Checked;
			return item;
		}
	}

	public class DXMenuItemCollection : List<DXMenuItem> { }

	/// <summary>A menu entry with its own items; BeforePopup fires when it opens.</summary>
	public class DXSubMenuItem : DXMenuItem
	{
		public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
		public event EventHandler BeforePopup;

		protected void RaiseBeforePopup() => BeforePopup?.Invoke(this, EventArgs.Empty);

		internal override ToolStripMenuItem CreateToolStripItem()
		{
			var item = base.CreateToolStripItem();
			DXPopupMenu.Fill(item.DropDownItems, Items);
			item.DropDownOpening += (s, e) =>
			{
				RaiseBeforePopup();
				item.DropDownItems.Clear();
				DXPopupMenu.Fill(item.DropDownItems, Items);
			};
			return item;
		}
	}

	/// <summary>A context menu; Show opens it as a ContextMenuStrip at the given point of the control.</summary>
	public class DXPopupMenu : DXSubMenuItem, IDXDropDownControl
	{
		public MenuViewType MenuViewType { get; set; }

		internal static void Fill(ToolStripItemCollection target, IEnumerable<DXMenuItem> items)
		{
			foreach (var item in items)
			{
				if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(item.CreateToolStripItem());
			}
		}

		/// <summary>
		/// The menu manager is ignored, so the menu always opens as a standard ContextMenuStrip;
		/// DevExpress shows it in the style of the BarManager passed in.
		/// </summary>
		void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point pos)
		{
			RaiseBeforePopup();
			var strip = new ContextMenuStrip();
			Fill(strip.Items, Items);
			strip.Closed += (s, e) => control.BeginInvoke((Action)strip.Dispose);
			strip.Show(control, pos);
		}
	}
}
