namespace CyviNix.SyveVio
{
    /// <summary>
    /// Called after the specified item is inserted.
    /// </summary>
    public delegate void ListItemEventHandler<T>(object sender, int index, T item);

    /// <summary>
    /// Called after the specified item is moved.
    /// </summary>
    public delegate void ListItemMovedEventHandler<T>(object sender, int fromIndex, int toIndex, T item);

    /// <summary>
    /// The contravariant T lets a handler for a base type be used where a handler for a derived
    /// item type is expected.
    /// </summary>
    public delegate void ListChangedEventHandler<in T>(object sender, T value, CollectionNotification action);
}
