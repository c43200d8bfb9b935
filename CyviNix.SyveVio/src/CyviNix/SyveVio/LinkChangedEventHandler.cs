namespace CyviNix.SyveVio
{
    /// <summary>
    /// The event handler for Link events.
    /// </summary>
    /// <param name="link">The <see cref="Link"/> instance fired the event.</param>
    public delegate void LinkChangedEventHandler(Link link);
}
