// Stands in for DevExpress.XtraTab (and .ViewInfo): a tab control on a Windows Forms TabControl whose
// pages are XtraTabPage (TabPage) objects; ShowTabHeader = False hides the tab strip.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage { }

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
		public XtraTabPage PrevPage { get; }
		public XtraTabPage Page { get; }
	}

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class XtraTabHitInfo
	{
		public XtraTabPage Page { get; internal set; }
	}

	/// <summary>The pages of an XtraTabControl.</summary>
	public class XtraTabPageCollection : IEnumerable
	{
		private readonly TabControl owner;
		internal XtraTabPageCollection(TabControl owner) { this.owner = owner; }
		private TabControl.TabPageCollection Pages => owner.TabPages;
		public int Count => Pages.Count;
		public XtraTabPage this[int index] => (XtraTabPage)Pages[index];
		public void Add(XtraTabPage page) => Pages.Add(page);
		public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Pages.Add(p); }
		public void Remove(XtraTabPage page) => Pages.Remove(page);
		public int IndexOf(XtraTabPage page) => Pages.IndexOf(page);
		public bool Contains(XtraTabPage page) => Pages.Contains(page);
		public void Clear() => Pages.Clear();

		/// <summary>Moves page to position index.</summary>
		public void Move(int index, XtraTabPage page)
		{
			var selected = owner.SelectedTab;
			Pages.Remove(page);
			Pages.Insert(Math.Min(index, Pages.Count), page);
			if (selected != null) owner.SelectedTab = selected;
		}

		public IEnumerator GetEnumerator() => Pages.Cast<XtraTabPage>().ToList().GetEnumerator();
	}

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		private DefaultBoolean showTabHeader = DefaultBoolean.Default;
		private XtraTabPage previousPage;

		public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

		public new XtraTabPageCollection TabPages { get; }
		public event TabPageChangedEventHandler SelectedPageChanged;
		public BorderStyles BorderStyle { get; set; }
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
		public object Images { get => ImageList; set => ImageList = value as ImageList; }

		public new DefaultBoolean RightToLeftLayout
		{
			// A value set to False reads back as Default in this stub, while DevExpress keeps
			// False.
			get => base.RightToLeftLayout ? DefaultBoolean.True : DefaultBoolean.Default;
			set => base.RightToLeftLayout = value == DefaultBoolean.True;
		}

		public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
		public int SelectedTabPageIndex { get => base.SelectedIndex; set => base.SelectedIndex = value; }

		public DefaultBoolean ShowTabHeader
		{
			get => showTabHeader;
			set
			{
				showTabHeader = value;
				if (value == DefaultBoolean.False) { Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
				else { Appearance = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; ItemSize = Size.Empty; }
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		public XtraTabHitInfo CalcHitInfo(Point point)
		{
			var hit = new XtraTabHitInfo();
			for (int i = 0; i < base.TabPages.Count; i++)
				if (GetTabRect(i).Contains(point)) hit.Page = base.TabPages[i] as XtraTabPage;
			return hit;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			OnSelectedPageChanged(this, new ViewInfoTabPageChangedEventArgs(previousPage, SelectedTabPage));
		}

		protected virtual void OnSelectedPageChanged(object sender, ViewInfoTabPageChangedEventArgs e)
		{
			previousPage = SelectedTabPage;
			SelectedPageChanged?.Invoke(this, e);
		}
	}
}

namespace DevExpress.XtraTab.ViewInfo
{
	public class ViewInfoTabPageChangedEventArgs : TabPageChangedEventArgs
	{
		public ViewInfoTabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
	}
}
