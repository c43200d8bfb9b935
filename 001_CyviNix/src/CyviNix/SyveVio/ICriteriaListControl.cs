using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An interface abstracting Criteria List control.
	/// <remarks>Interface method preserves calls to the original methods of the Criteria List control.</remarks>
	/// </summary>
	public interface ICriteriaListControl : IDisposable
	{
		/// <summary>
		/// Gets or sets Font.
		/// </summary>
		Font Font
		{
			// Font used to draw the grid cells and headers; implementations forward it to the
			// underlying Windows Forms control.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets current row.
		/// </summary>
		Int32 CurrentRow
		{
			// Row index of the focused cell; to move both row and column at once use
			// SetCurrentCell with a column and row.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets current column
		/// </summary>
		Int32 CurrentColumn
		{
			// Column index of the focused cell, counted in the same column order that
			// SetColumnWidth uses.
			get;
			set;
		}

		/// <summary>
		/// Gets/Sets a BackColor
		/// </summary>
		Color BackColor
		{
			// Background color of the grid area, kept separate from the colors of the surrounding
			// panes.
			get;
			set;
		}

		/// <summary>
		/// Gets associated Control.
		/// </summary>
		Control GetControl();
		/// <summary>
		/// Fills Criteria List.
		/// </summary>
		/// <remarks>Preserves calls to <see cref="CriteriaList.FillList()"/>.</remarks>
		void FillList();
		/// <summary>
		/// Sets width of specified column.
		/// </summary>
		/// <param name="index">Column index.</param>
		/// <param name="width">New column width.</param>
		/// <remarks>Preserves calls to <see cref="CriteriaList.SetColumnWidth"/>.</remarks>
		void SetColumnWidth(Int32 index, Int32 width);
		/// <summary>
		/// Sets whether the control should auto size all columns to match the cells widths.
		/// </summary>
		/// <param name="autoSize">True if all columns should be auto size, false otherwise.</param>
		/// <remarks>Preserves calls to <see cref="CriteriaList.SetAutoSizeColumns"/>.</remarks>
		void SetAutoSizeColumns(Boolean autoSize);
		/// <summary>
		/// Updates Criteria List header.
		/// </summary>
		/// <remarks>Preserves calls to <see cref="CriteriaList.UpdateHeaders"/>.</remarks>
		void UpdateHeaders();
		/// <summary>
		/// Performs selecting of the specified cell.
		/// </summary>
		/// <param name="column">Column index.</param>
		/// <param name="row">Row index.</param>
		/// <remarks>Preserves calls to <see cref="CriteriaList.SetCurrentCell"/>.</remarks>
		void SetCurrentCell(Int32 column, Int32 row);

		/// <summary>
		/// Does everything needed before changes the query (disables painting and updating etc)
		/// </summary>
		/// <remarks>Preserves calls to <see cref="CriteriaList.BeforeCriteriaListChanges"/>.</remarks>
		void BeforeCriteriaListChanges ();
		/// <summary>
		/// Is used to reenable updating etc
		/// </summary>
		/// <remarks>Preserves calls to <see cref="CriteriaList.AfterCriteriaListChanges"/>.</remarks>
		void AfterCriteriaListChanges ();
	}

}
