namespace CyviNix.SyveVio
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Interface to Hold Custom Splitter object.
	/// </summary>
	public interface ICustomSplitter : IDisposable
	{
		/// <summary>
		/// Gets or sets which side of its container the control is docked to.
		/// </summary>
		DockStyle Dock { get; set; }

		/// <summary>
		/// Gets or sets whether the control is visible or hidden.
		/// </summary>
		Boolean Visible { get; set; }

		/// <summary>
		/// Gets or sets the left position of the splitter.
		/// </summary>
		Int32 Left { get; set; }

		/// <summary>
		/// Gets reference to the associated Splitter control.
		/// </summary>
		/// <returns>Splitter control.</returns>
		Control GetControl();
	}

}
