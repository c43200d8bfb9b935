/// <summary>
/// Plain holder of an index, a Triple item and an alias string.
/// </summary>
internal class Cell
{
    internal int Index;
    internal Triple Item;
    internal string Alias;
}
