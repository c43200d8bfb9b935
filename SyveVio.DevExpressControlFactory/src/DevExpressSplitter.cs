using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a splitter control and the controls (if any) that are related to it.
	/// </summary>
	[ToolboxItem(false)]
	public sealed class DevExpressSplitter : SplitterControl, ICustomSplitter
	{
		public DevExpressSplitter()
		{
			TabStop = false;
		}

		#region Implementation of ICustomSplitter

		Control ICustomSplitter.GetControl()
		{
			return this;
		}

		bool ICustomSplitter.Visible
		{
			get { return Visible; }
			set { Visible = value; }
		}

		int ICustomSplitter.Left
		{
			get { return Left; }
			set { Left = value; }
		}

		#endregion
	}
}
