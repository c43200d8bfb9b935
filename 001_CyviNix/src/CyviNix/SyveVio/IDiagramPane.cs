using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An interface abstracting DiagramPane control.
	/// <remarks>Interface method preserves calls to the original methods of the DiagramPane control.</remarks>
	/// </summary>
	public interface IDiagramPane : IDisposable
	{
		/// <summary>
		///	Gets or sets whether the border of the pane should be flat.
		/// </summary>
		bool FlatBorder
		{
			// Draws the pane with a flat border instead of the default three-dimensional one.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the scrolling state of the pane.
		/// </summary>
		int IsScrolling
		{
			// Declared as an int rather than a bool, so it holds a scrolling state value and not
			// just an on or off flag.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets focused <see cref="System.Windows.Forms.Control"/>.
		/// </summary>
		Control FocusedControl
		{
			// Control inside the pane that holds input focus; the
			// FocusedDiagramPaneControlChangedEventHandler signature carries this pane and
			// control.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets <see cref="System.Windows.Forms.Control"/> backgroud <see cref="System.Drawing.Color"/>.
		/// </summary>
		Color BackColor
		{
			// Color painted behind the datasource controls on the diagram.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets <see cref="System.Windows.Forms.Control"/> auto scrolling point.
		/// </summary>
		Point AutoScrollPosition
		{
			// Follows the Windows Forms AutoScrollPosition convention, where the value read back
			// is negative once the pane has been scrolled.
			get;
			set;
		}

		/// <summary>
		/// Gets reference to the associated <see cref="System.Windows.Forms.Control"/>.
		/// </summary>
		Control GetControl();
		/// <summary>
		/// Called to update the positions of DataSource controls.
		/// <remarks>Preserves calls to <see cref="Control.PerformLayout"/></remarks>
		/// </summary>
		void PerformLayout();
		/// <summary>
		/// Searches for free place for the new DataSource.
		/// </summary>
		/// <param name="c">A new DataSource.</param>
		Point FindPositionForNewDataSource(IDataSourceControl c);
		/// <summary>
		/// Makes visible the specified DataSource control stored in the DiagramPane.
		/// </summary>
		/// <param name="c">Control to show.</param>
		void EnsureDataSourceVisible(IDataSourceControl c);
		/// <summary>
		/// Tunes size of the specified datasource control.
		/// </summary>
		/// <param name="dataSource">Datasource to tune.</param>
		void TuneDataSourceHeight(DataSource dataSource);
	}
}
