namespace CyviNix.SyveVio
{
    /// <summary>
    /// Defines the side of Link object to connect
    /// </summary>
    public enum LinkConnectToSide
    {
        /// <summary>
        /// Chooses which end of a link is connected.
        /// </summary>
        Left,
        Right,
    }
}
