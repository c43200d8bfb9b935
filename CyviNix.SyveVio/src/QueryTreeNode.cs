/*
 * Snapshot node with a kind fixed at construction, child nodes in Items, and for data sources the
 * saved bounds and name. Dispose only clears Items.
 */
using System;
using System.Collections;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryTreeNode : IDisposable
{
    private SubQueryKind kind;
    private ArrayList items;
    public int Left;
    public int Top;
    public int Width;
    public int Height;
    public string Name;

    public SubQueryKind Kind
    {
        get { return kind; }
    }

    public ArrayList Items
    {
        get { return items; }
    }

    public QueryTreeNode(SubQueryKind tType)
    {
        kind = tType;
        items = new ArrayList();
    }

    public void Dispose()
    {
        items.Clear();
    }
}
}
