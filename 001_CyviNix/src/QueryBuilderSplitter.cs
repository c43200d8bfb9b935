// Custom Splitter
internal class QueryBuilderSplitter : System.Windows.Forms.Splitter, CyviNix.SyveVio.ICustomSplitter
{
	/// <summary>
	/// Taking the splitter out of the tab order lets keyboard focus pass over it.
	/// </summary>
	public QueryBuilderSplitter()
	{
		this.TabStop = false;
	}

	#region ICustomSplitter Members

	System.Windows.Forms.Control CyviNix.SyveVio.ICustomSplitter.GetControl()
	{
		return this;
	}

	/// <summary>
	/// These interface members pass straight through to the control's own Visible and Left, so
	/// callers can show and move the splitter.
	/// </summary>
	bool CyviNix.SyveVio.ICustomSplitter.Visible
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

	int CyviNix.SyveVio.ICustomSplitter.Left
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
