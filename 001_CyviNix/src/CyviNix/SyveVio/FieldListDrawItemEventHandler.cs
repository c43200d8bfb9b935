namespace CyviNix.SyveVio
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void FieldListDrawItemEventHandler(Graphics g, Rectangle rect, DrawItemState state, MetadataField field, ref bool handled);

}
