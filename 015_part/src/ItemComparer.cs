/// <summary>
/// Orders two sort items with the comparer taken from the first item.
/// </summary>
internal class ItemComparer : System.Collections.IComparer
{
    int System.Collections.IComparer.Compare(object x, object y)
    {
        // Arguments that are not SortItem make these casts throw InvalidCastException.
        SortItem first = (SortItem)x;
        SortItem second = (SortItem)y;
        return ((ComparerHost)first).Comparer.Compare(first, second);
    }
}
