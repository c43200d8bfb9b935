namespace CyviNix.SyveVio
{
	/// <summary>
	/// Determines whether the design pane overview is shown: only when the diagram does not fit (Auto), always, or never.
	/// </summary>
	public enum DesignPaneOverviewVisibility
	{
		Auto,
		Visible,
		Hidden
	}
}
