using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Interface that abstracts splitter windows that provides multiple panes
	/// in a layout that can be adjusted at run time.
	/// <remarks>Abstracts and preserves calls to <see cref="System.Windows.Forms.SplitContainer"/>.</remarks>
	/// </summary>
	public interface ICustomSplitContainer : IDisposable
	{		
		/// <summary>
		/// Fires when mouse button is up.
		/// <remarks>Used to fire SplitterMoved event of <see cref="System.Windows.Forms.SplitContainer"/> control on mouse up instead of mouse move.</remarks>
		/// </summary>
		event EventHandler ForwardedMouseUp;

		/// <summary>
		/// Fires after splitter is moved.
		/// <remarks>Used to notify listeners that SplitContainer splitter is moved.</remarks>
		/// </summary>
		event EventHandler ForwardedSplitterMoved;
		/// <summary>
		/// Gets associated Conrol.
		/// </summary>
		Control GetControl();		
		/// <summary>
		/// Adds control to bottom panel.
		/// </summary>
		/// <param name="c"><see cref="System.Windows.Forms.Control"/> to add.</param>
		void AddBottomPanelControl(Control c);
		/// <summary>
		/// Adds control to top panel.
		/// </summary>
		/// <param name="c"> <see cref="System.Windows.Forms.Control"/> to add.</param>
		void AddTopPanelControl(Control c);
		/// <summary>
		/// Gets distance, in pixels, between the left edge of the splitter and the left edge of the QueryBuilder object.
		/// </summary>
		/// <returns> The current distance in pixels between the splitter and the left edge of the QueryBuilder.</returns>
		int GetSplitterPosition();
		/// <summary>
		/// Sets the distance, in pixels, from the left edge of the QueryBuilder object to the left edge of the splitter control.
		/// </summary>
		/// <param name="position">The distance between the left edge of the splitter and the left edge of the QueryBuilder in pixels.</param>
		void SetSplitterPosition(int position);

		/// <summary>
		/// Shows/hides Bottom panel.
		/// </summary>
		/// <param name="visible">Flag indicating whether Bottom panel should be visible.</param>
		void SetBottomPanelVisible(bool visible);

		/// <summary>
		/// Temporarily suspends the layout logic for a container control.
		/// </summary>
		void SuspendLayout();

		/// <summary>
		/// Resumes usual layout logic.
		/// </summary>
		void ResumeLayout();
	}

}
