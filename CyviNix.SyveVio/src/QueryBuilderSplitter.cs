/*
 * A Windows Forms splitter that stays out of tab navigation and exposes itself, its visibility and
 * its left edge through explicit ICustomSplitter members.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryBuilderSplitter : System.Windows.Forms.Splitter, ICustomSplitter
{
	public QueryBuilderSplitter()
	{
		this.TabStop = false;
	}

	#region ICustomSplitter Members

	Control ICustomSplitter.GetControl()
	{
		return this;
	}

	bool ICustomSplitter.Visible
	{
		get
		{
			return this.Visible;
		}
		set
		{
			this.Visible = value;
		}
	}

	int ICustomSplitter.Left
	{
		get
		{
			return this.Left;
		}
		set
		{
			this.Left = value;
		}
	}
	#endregion
}
}
