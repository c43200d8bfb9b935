namespace CyviNix.SyveVio
{
    /// <summary>
    /// Passes a plain text message from sender to the handler.
    /// </summary>
    public delegate void MessageHandler(object sender, string message);

    /// <summary>
    /// Sends <see cref="UserMessageEventArgs"/> event data to AQB host.
    /// </summary>
    /// <param name="sender">Fires the event.</param>
    /// <param name="eventArgs">Event argument which hosts the information about occurring event.</param>
    public delegate void UserMessageEventHandler(QueryBuilder sender, UserMessageEventArgs eventArgs);
}
