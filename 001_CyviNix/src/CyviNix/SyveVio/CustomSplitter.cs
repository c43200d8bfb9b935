/*
 * A WinForms Splitter that is left out of tab order, exposed through ICustomSplitter. Its explicit
 * members pass Visible and Left straight through to the control.
 */
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	internal class CustomSplitter : Splitter, ICustomSplitter
	{
		public CustomSplitter()
			: base()
		{
			this.TabStop = false;
		}

		#region Impl.ICustomSplitter Members

		System.Windows.Forms.Control ICustomSplitter.GetControl()
		{
			return this;
		}

		bool ICustomSplitter.Visible
		{
			get
			{
				return Visible;
			}
			set
			{
				Visible = value;
			}
		}

		int ICustomSplitter.Left
		{
			get
			{
				return Left;
			}
			set
			{
				Left = value;
			}
		}

		#endregion
	}
}
