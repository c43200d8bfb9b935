namespace CyviNix.SyveVio
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// An interface abstracting Datasource control.
	/// <remarks>Interface method preserves calls to the original methods of the Datasource control.</remarks>
	/// </summary>
	public interface IDataSourceControl : IDisposable
	{
		/// <summary>
		/// Flag indicating whether the control is being disposing.
		/// </summary>
		Boolean Disposing { get; }
		/// <summary>
		/// Gets or sets Top position of the control.
		/// </summary>
		Int32 Top { get; set; }
		/// <summary>
		/// Gets or sets Left position of the control.
		/// </summary>
		Int32 Left { get; set; }
		/// <summary>
		/// Gets or sets Width of the control.
		/// </summary>
		Int32 Width { get; set; }
		/// <summary>
		/// Gets or sets Height of the control.
		/// </summary>
		Int32 Height { get; set; }
		/// <summary>
		/// Gets or sets the size and location of the control.
		/// </summary>
		Rectangle Bounds { get; set; }
		/// <summary>
		/// Gets or sets background color for field list of the datasource.
		/// </summary>
		Color FieldListBackColor { get; set; } 
		/// <summary>
		/// Gets or sets field list font.
		/// </summary>
		Font FieldListFont { get; set; }
		/// <summary>
		/// Gets or sets the caption for the datasource.
		/// </summary>
		String Caption { get; set; }
		/// <summary>
		/// Gets or sets whether the datasource is collapsed or expanded.
		/// </summary>
		Boolean Collapsed { get; set; }
		/// <summary>
		/// Gets or sets whether the control is laid out from right to left.
		/// </summary>
		Boolean RightToLeftLayout { get; set; }
		/// <summary>
		/// Gets reference to the associated Control.
		/// </summary>
		Control GetControl();
		/// <summary>
		/// Converts <see cref="T:System.Drawing.Rectangle"/> from client to screen coordinates.
		/// </summary>
		/// <param name="r"> <see cref="T:System.Drawing.Rectangle"/> to convert.</param>
		/// <returns> Converted <see cref="T:System.Drawing.Rectangle"/></returns> 
		Rectangle RectangleToScreen(Rectangle r);
		/// <summary>
		/// Sets optimal height.
		/// </summary>
		/// <returns>Optimal height.</returns>
		Int32 SetOptimalHeight();
		/// <summary>
		/// Tunes the size of datasource so that all fields were visible.
		/// </summary>
		void TuneSize();
		/// <summary>
		/// Reloads field list
		/// </summary>
		/// <param name="sqlContext">An instance of sql context with knowledge about database current one belongs to.</param>
		/// <param name="metadataFields">New field list.</param>
		void ReloadMetadata(BaseSQLContext sqlContext, MetadataList metadataFields);
		/// <summary>
		/// Updates a caption of the DataSource.
		/// </summary>
		/// <remarks>Preserves calls to <see cref="DataSource.UpdateCaption"/>.</remarks>
		void UpdateCaption();
		/// <summary>
		/// Adjusts the CheckStates of fields in the QueryEditor field list of the datasource coordinated with Select List.
		/// </summary>
		/// <param name="checkedFields">List of fields that are checked.</param>
		/// <remarks>Preserves calls to <see cref="DataSource.UpdateChecks"/>.</remarks>
		void UpdateChecks(IList checkedFields);
		/// <summary>
		/// Returns a rectangle around the field index.
		/// </summary>
		/// <param name="field">Field name.</param>
		/// <param name="withWindowFrame">Flag indicating whether to include window frame into the calculated rectangle.</param>
		/// <returns>Calculated rectangle.</returns>
		Rectangle CalcFieldRect(String field, Boolean withWindowFrame);
		/// <summary>
		/// Expands an object.
		/// <remarks>Preserves calls to <see cref="DataSource.Expand"/>.</remarks>
		/// </summary>
		void Expand();
		/// <summary>
		/// Collapses an object.
		/// <remarks>Preserves calls to <see cref="DataSource.Collapse"/>.</remarks>
		/// </summary>
		void Collapse();
		/// <summary>
		/// Toggles the datasource state.
		/// </summary>
		/// <remarks>Preserves calls to <see cref="DataSource.Toggle()"/>.</remarks>
		void Toggle();
		/// <summary>
		/// Moves the keyboard focus to the control.
		/// </summary>
		void TakeFocus();
	}
}
