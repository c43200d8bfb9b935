using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An interface abstracting MetadataTree control.
	/// <remarks>Interface method preserves calls to the original methods of the MetadataTree control.</remarks>
	/// </summary>
	public interface IMetadataTree : IDisposable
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
			// Tree nodes take their icons from this list by index, so it has to be assigned before
			// the nodes are loaded.
			get;
			set;
		}

		/// <summary>
		/// Gets or set the font used for every tree node label.
		/// </summary>
		Font Font
		{
			// Font used for every node label in the tree.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets associated <see cref="CyviNix.SyveVio.MetadataContainer"/> object.
		/// </summary>
		MetadataContainer MetadataContainer
		{
			// Replacing the container does not rebuild the tree by itself; the ReloadNodes
			// documentation asks callers to call it afterwards so the Nodes collection matches the
			// new container.
			get;
			set;
		}

		/// <summary>
		/// Gets a value indicating whether the control's <see cref="MetadataContainer"/> object is empty or not.
		/// </summary>
		Boolean IsEmpty { get; }

		/// <summary>
		/// Gets or sets <see cref="System.Windows.Forms.Control"/> backgroud <see cref="System.Drawing.Color"/>.
		/// </summary>
		Color BackColor
		{
			// Color painted behind the tree nodes.
			get;
			set;
		}

		/// <summary>
		/// Gets reference to the associated <see cref="System.Windows.Forms.Control"/>.
		/// </summary>
		Control GetControl();
		/// <summary>
		/// Suspends updating and repainting for the control.
		/// </summary>
		void BeginUpdate();
		/// <summary>
		/// Resumes updating and repainting for the control.
		/// </summary>
		void EndUpdate();
		/// <summary>
		/// Deletes all nodes.
		/// <remarks>Preserves calls to <see cref="TreeView.Nodes"/>.</remarks>
		/// </summary>
		void Clear ();
		/// <summary>
		/// Depending on the passed <see cref="Boolean"/> <paramref name="allow"/> value allows or denies editing in the control.
		/// </summary>
		void AllowEditing(bool allow);

		/// <summary>
		/// Reloads metadata nodes. Call this method after you have changed the MetadataContainer property
		/// to notify the MetadataTree component to reload its Nodes collection.
		/// </summary>
		void ReloadNodes();

		/// <summary>
		/// Reloads metadata nodes. Call this method after you have changed the MetadataContainer property
		/// to notify the MetadataTree component to reload its Nodes collection.
		/// </summary>
		/// <param name="forceReload">A value indicating whether to reload metadata items in any case.<see cref="System.Boolean"/></param>
		void ReloadNodes(bool forceReload);

		/// <summary>
		/// Makes visible the specified <see param="metadataObject"/> in the current diagram view, creating a new node in it.
		/// </summary>
		/// <param name="metadataObject">Metadata object to be visible in the current diagram view.</param>
		/// <returns>An instance of DataSource added.</returns>
		DataSource AddMetadataObject(MetadataObject metadataObject);
		
		/// <summary>
		/// Makes visible the specified <see param="metadataObject"/> in the current diagram view in a specific place,
		/// creating a new node in it.
		/// </summary>
		/// <param name="metadataObject">Metadata object to be visible in the current diagram view.</param>
		/// <param name="point">Place to add diagram object to.</param> 
		/// <returns>An instance of DataSource added.</returns>
		DataSource AddMetadataObjectAt(MetadataObject metadataObject, Point point);
	}
}
