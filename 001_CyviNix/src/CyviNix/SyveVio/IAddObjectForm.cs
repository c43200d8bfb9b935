using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Interface for the "Add diagram object" form. Can be used to hide the "Add diagram object" form functionality.
	/// </summary>
	public interface IAddObjectForm : IDisposable
	{
		/// <summary>
		/// Gets reference to the associated Form.
		/// </summary>
		Form GetForm();

		/// <summary>
		/// Shows the form as a modal dialog.
		/// </summary>
		DialogResult ShowDialog();

		/// <summary>
		/// Gets or sets the metadata structure the form lists objects from; null for the query builder's own.
		/// </summary>
		MetadataStructure MetadataStructure { get; set; }
	}
}
