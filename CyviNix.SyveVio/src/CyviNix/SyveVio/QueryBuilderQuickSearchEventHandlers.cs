namespace CyviNix.SyveVio
{
	/// <summary>
	/// The event is issued when quick search process started. It happens when any object was caught.
	/// </summary>
	/// <param name="queryBuilder">The <see cref="QueryBuilder"/> object that fires the event.</param>
	/// <param name="abort">Set it to <b>true</b> if you want to prevent this action.</param>
	/// <remarks>
	/// You can listen and apply your own changes only to the <b>Visual</b> query builder's mode
	/// (see <see cref="QueryBuilder.Properties"/> property).
	/// </remarks>
	public delegate void QueryAwakeEventHandler(QueryBuilder queryBuilder, ref bool abort);

    /// <summary>
    /// The event is fired when quick search has been finished in query builder
    /// (after it was started with a call to <see cref="QueryBuilder.BeginQuickSearch()"/> method).
    /// </summary>
    /// <param name="sender">Query builder.</param>
    /// <param name="cancelled">Whether the search has been cancelled by pressing <i>Esc</i>.</param>
    /// <param name="resultCount">
    /// Number of found results found during search.
    /// If the search was cancelled, the value is -1.
    /// </param>
    public delegate void QuickSearchFinishedEventHandler(QueryBuilder sender, bool cancelled, int resultCount);
}
