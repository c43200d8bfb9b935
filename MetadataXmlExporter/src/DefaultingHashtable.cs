/// <summary>
/// Hashtable whose indexer returns the current Depth, boxed, instead of null for a missing key or a
/// key stored with a null value; setting a value stores it unchanged.
/// </summary>
internal class DefaultingHashtable : System.Collections.Hashtable
{
    private int depth;
    internal int Depth
    {
        get
        {
            return depth;
        }
        set
        {
            depth = value;
        }
    }
    public override object this[object key]
    {
        get
        {
            object value = base[key];
            if (value == null)
            {
                return Depth;
            }
            return value;
        }
        set
        {
            base[key] = value;
        }
    }
}
