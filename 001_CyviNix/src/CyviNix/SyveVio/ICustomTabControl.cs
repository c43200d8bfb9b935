using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Interface that abstracts an object with a tab strip that you can use to switch between pages.
	/// <remarks>Abstracts and preserves calls to <see cref="System.Windows.Forms.TabControl"/>.</remarks>
	/// </summary>
	public interface ICustomTabControl : IDisposable
	{
		/// <summary>
		/// Gets or sets the index of selected TabPage.
		/// </summary>
		int SelectedIndex
		{
			// Index into the pages added through AddPage, in the order set by SetPageIndex.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets selected <see cref="CyviNix.SyveVio.IQueryTabPage"/>.
		/// </summary>
		IQueryTabPage SelectedTab
		{
			// Page object behind SelectedIndex; the two describe the same selection.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets appearance of the control tabs.
		/// </summary>
		TabAppearance TabsAppearance
		{
			// Appearance of the tab strip, taken from the Windows Forms TabAppearance values.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Windows.Forms.RightToLeft"/>.
		/// </summary>
		RightToLeft RightToLeft
		{
			// RightToLeft and RightToLeftLayout follow the Windows Forms pair, where mirrored tab
			// layout needs both to be set.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the tab layout is displayed right to left.
		/// </summary>
		bool RightToLeftLayout
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets <see cref="System.Windows.Forms.DockStyle"/>.
		/// </summary>
		DockStyle Dock
		{
			// Dock setting of the associated control within its parent.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Forms.ImageList"/> object from which child tab pages get their icons.
		/// </summary>
		ImageList ImageList
		{
			// Tab pages take their icons from this list by index, so it has to be assigned before
			// pages refer to images.
			get;
			set;
		}

		/// <summary>
		/// Gets reference to the associated Control.
		/// </summary>
		Control GetControl();

		/// <summary>
		/// Notifies that the selected tab page has been changed.
		/// </summary>
		void OnSelectedTabChanged();

		/// <summary>
		/// Adds a tab.
		/// </summary>
		/// <param name="page"><see cref="CyviNix.SyveVio.IQueryTabPage"/> to add.</param>
		void AddPage(IQueryTabPage page);

		/// <summary>
		/// Modifies tab position.
		/// </summary>
		/// <param name="page"><see cref="CyviNix.SyveVio.IQueryTabPage"/> which index is to be set.</param>
		/// <param name="index">New index for the tab.</param>
		void SetPageIndex(IQueryTabPage page, int index);
	}

}
