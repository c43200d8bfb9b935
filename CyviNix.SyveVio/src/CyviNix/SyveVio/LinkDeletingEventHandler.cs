namespace CyviNix.SyveVio
{
    /// <summary>
    /// This event occurs when the query builder tries to delete a Link object.
    /// You can prevent the event from occurring by setting the abort argument to true.
    /// This prevents the component from performing the deleting operation.
    /// </summary>
    public delegate void LinkDeletingEventHandler(Link link, ref bool abort);
}
