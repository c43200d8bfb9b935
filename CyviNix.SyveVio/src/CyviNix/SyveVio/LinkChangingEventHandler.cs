namespace CyviNix.SyveVio
{
    /// <summary>
    /// This event occurs for <see cref="Link"/> object which is in conflict with the new join condition.
    /// You can prevent the event from occurring by setting the abort argument to true.
    /// This prevents the component from performing the deleting operation.
    /// </summary>
    public delegate void LinkChangingEventHandler(Link link, ref bool abort);
}
