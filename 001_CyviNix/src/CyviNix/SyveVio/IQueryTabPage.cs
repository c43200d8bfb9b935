using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An interface representing QueryTabPage control.
	/// </summary>
	public interface IQueryTabPage : IDisposable
	{
		/// <summary>
		/// Gets reference to an associated <see cref="UnionNavBar"/>.
		/// </summary>
		UnionNavBar UnionNavBar
		{
			// Read-only; the page exposes the nav bar that belongs to it and does not let callers
			// replace it.
			get;
		}

		/// <summary>
		/// Gets or sets an associated <see cref="SubQuery"/> object.
		/// </summary>
		SubQuery Query
		{
			// Sub-query that this page displays; the page title is kept separately in Text.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets title of the tab.
		/// </summary>
		string Text
		{
			// Caption shown on the tab strip for this page.
			get;
			set;
		}

		/// <summary>
		/// Gets reference to the associated Control.
		/// </summary>
		Control GetControl ();

		/// <summary>
		/// Performs updates of the coherent control positions.
		/// </summary>
		void PerformLayout ();
	}
}
