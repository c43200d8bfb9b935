namespace CyviNix.SyveVio
{
    /// <summary>
    /// Delegate for changed events that contain ICustomTreeView and Node.
    /// </summary>
    /// <param name="sender">The <see cref="ICustomTreeView"/> object which fires the event.</param>
    /// <param name="node">The node where the value is changed.</param>
    public delegate void TreeViewNodeChanged(ICustomTreeView sender, object node);

    /// <summary>
    /// Delegate for changing events that contain ICustomTreeView and Node.
    /// </summary>
    /// <param name="sender">The <see cref="ICustomTreeView"/> object which fires the event.</param>
    /// <param name="node">The node where the value is changed.</param>
    /// <param name="abort">Set to true if you want to cancel the event.</param>
    public delegate void TreeViewNodeChanging(ICustomTreeView sender, object node, ref bool abort);

    /// <summary>
    /// Delegate for changed events that contain ICustomTreeView and Node.
    /// </summary>
    /// <param name="sender">The <see cref="ICustomTreeView"/> object which fires the event.</param>
    /// <param name="node">The node where the value is changed.</param>
    public delegate void TreeViewNodeNotification(ICustomTreeView sender, object node);

    /// <summary>
    /// Delegate for the Text changed event that contain ICustomTreeView and Node.
    /// </summary>
    /// <param name="sender">The <see cref="ICustomTreeView"/> object which fires the event.</param>
    /// <param name="node">The node where the value is changed.</param>
    /// <param name="newText">The text that was entered instead of previous text.</param>
    public delegate void TreeViewNodeTextChanged(ICustomTreeView sender, object node, string newText);

    /// <summary>
    /// Performs the custom search in the tree.
    /// </summary>
    /// <param name="sender">The <see cref="ICustomTreeView"/> object which fires the event.</param>
    /// <param name="searchString">The search string.</param>
    public delegate void TreeViewQuickSearch(ICustomTreeView sender, string searchString);
}
