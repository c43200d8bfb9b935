// Stands in for DevExpress.XtraBars: a bar manager whose bars show their item links as buttons on a
// BarDockControl, which is a Windows Forms ToolStrip. The buttons are made at EndInit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
	[Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Top = 2, Left = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item) { Item = item; }
		public BarItem Item { get; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class BarItem : Component
	{
		private readonly List<ToolStripItem> shown = new List<ToolStripItem>();
		private bool enabled = true;
		private string caption;
		public string Caption { get => caption; set { caption = value; foreach (var i in shown) i.Text = value; } }
		public string Hint { get; set; }
		public int Id { get; set; }
		public int ImageIndex { get; set; } = -1;
		public bool Enabled { get => enabled; set { enabled = value; foreach (var i in shown) i.Enabled = value; } }
		public event ItemClickEventHandler ItemClick;

		internal ToolStripItem CreateToolStripItem()
		{
			var item = new ToolStripButton(Caption) { ToolTipText = Hint, Enabled = enabled, ImageIndex = ImageIndex, Tag = this };
			item.Click += (s, e) => PerformClick();
			shown.Add(item);
			return item;
		}

		public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
	}

	public class BarButtonItem : BarItem { }

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
	}

	public class LinksInfo : List<LinkPersistInfo> { }

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DrawDragBorder { get; set; } = true;
	}

	public class Bar
	{
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public string BarName { get; set; }
		public BarOptions OptionsBar { get; } = new BarOptions();
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
	}

	/// <summary>The strip the bars docked on one side are shown on.</summary>
	public class BarDockControl : ToolStrip
	{
		public BarDockControl() { GripStyle = ToolStripGripStyle.Hidden; }
	}

	public class BarManager : Component, ISupportInitialize, IDXMenuManager
	{
		public List<Bar> Bars { get; } = new List<Bar>();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public Control Form { get; set; }
		public object Images { get; set; }

		public void BeginInit() { }

		public void EndInit()
		{
			foreach (var dock in DockControls)
			{
				dock.Items.Clear();
				dock.ImageList = Images as ImageList;
				foreach (var bar in Bars.Where(b => (ToolStrip)dock != null && DockMatches(b.DockStyle, dock.Dock)))
					foreach (var link in bar.LinksPersistInfo)
					{
						if (link.BeginGroup && dock.Items.Count > 0) dock.Items.Add(new ToolStripSeparator());
						dock.Items.Add(link.Item.CreateToolStripItem());
					}
			}
		}

		/// <summary>
		/// Only the four sides match, so a bar docked None or Standalone gets no buttons in this
		/// stub, whereas DevExpress shows floating and standalone bars too.
		/// </summary>
		private static bool DockMatches(BarDockStyle style, DockStyle dock) =>
			style == BarDockStyle.Top && dock == DockStyle.Top || style == BarDockStyle.Bottom && dock == DockStyle.Bottom
			|| style == BarDockStyle.Left && dock == DockStyle.Left || style == BarDockStyle.Right && dock == DockStyle.Right;
	}
}
