namespace CyviNix.SyveVio
{
    /// <summary>
    /// The event handler for Link creation event.
    /// </summary>
    /// <param name="link">The <see cref="Link"/> instance fired the event.</param>
    public delegate void LinkCreatedEventhandler(Link link);
}
