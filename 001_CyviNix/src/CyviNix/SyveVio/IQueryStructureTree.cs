using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An interface abstracting QueryStructureTree control.
	/// <remarks>Interface method preserves calls to the original methods of the QueryStructureTree control.</remarks>
	/// </summary>
	public interface IQueryStructureTree: IDisposable
	{
		/// <summary>
		///	Gets or sets whether the border of the tree should be flat.
		/// </summary>
		bool FlatBorder
		{
			// Draws the tree with a flat border instead of the default three-dimensional one.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets <see cref="System.Windows.Forms.ImageList"/> object associated with the control.
		/// </summary>
		ImageList ImageList
		{
			// Nodes take their icons from this list by index, so it has to be assigned before
			// UpdateTree runs.
			get;
			set;
		}

		/// <summary>
		/// Gets or set the font used for every tree node label.
		/// </summary>
		Font Font
		{
			// Font used for every node label in the structure tree.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets <see cref="System.Windows.Forms.Control"/> backgroud <see cref="System.Drawing.Color"/>.
		/// </summary>
		Color BackColor
		{
			// Color painted behind the structure tree nodes.
			get;
			set;
		}

		/// <summary>
		/// Gets reference to the associated <see cref="System.Windows.Forms.Control"/>.
		/// </summary>
		Control GetControl();
		
		/// <summary>
		/// Reloads all nodes.
		/// <remarks>Preserves calls to <see cref="QueryStructureTree.UpdateTree ()"/>.</remarks>
		/// </summary>
		void UpdateTree();
		/// <summary>
		/// Suspends updating and repainting for the control.
		/// </summary>
		void BeginUpdate();
		/// <summary>
		/// Resumes updating and repainting for the control.
		/// </summary>
		void EndUpdate();

		/// <summary>
		/// Updates the associated Query Structure Tree.
		/// </summary>
		/// <param name="ownerObject"><see cref="ControlOwner"/> object to update its associated Query Structure Tree.</param>
		/// <remarks>Preserves calls to <see cref="QueryStructureTree.UpdateTreePosition"/></remarks>
		void UpdateTreePosition(ControlOwner ownerObject);
	}
}
