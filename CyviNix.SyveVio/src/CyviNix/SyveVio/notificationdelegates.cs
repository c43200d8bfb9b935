namespace CyviNix.SyveVio
{
    /// <summary>
    /// Called after the specified item exited executing code.
    /// </summary>
    public delegate void NotifyEventHandler(object sender);

    /// <summary>
    /// Called after the specified item of type T exited executing code.
    /// </summary>
    public delegate void ObjectEventHandler<T>(object sender, T @object);

    /// <summary>
    /// Called after the specified item of type string exited executing code.
    /// </summary>
    public delegate void StringEventHandler(object sender, string @string);
}
