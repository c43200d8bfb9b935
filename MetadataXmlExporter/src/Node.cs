/// <summary>
/// Tree node with reference counting: constructing a node with a parent calls the parent's Enter
/// and copies the parent's Level, while a root starts at level -1. Advance increments Level and
/// returns the new value. Leave decrements the enter count and, when it reaches exactly zero, hands
/// the node to SqlHelpers.Nodes.Recycle; a parent entered by two children is recycled on the second
/// Leave. Position is stored as given.
/// </summary>
internal class Node
{
    private int enterCount;
    private Node parent;
    private int level;
    private int position;
    internal Node Parent
    {
        get
        {
            return parent;
        }
        set
        {
            parent = value;
        }
    }
    internal int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }
    internal int Position
    {
        get
        {
            return GetPosition();
        }
        set
        {
            SetPosition(value);
        }
    }
    internal Node(Node parentNode, int index)
    {
        parent = parentNode;
        if (parent != null)
        {
            parent.Enter();
            level = parent.Level;
        }
        else
        {
            level = -1;
        }
        Position = index;
    }
    private int GetPosition()
    {
        return position;
    }
    private void SetPosition(int value)
    {
        position = value;
    }
    internal int Advance()
    {
        level++;
        return level;
    }
    internal int Enter()
    {
        enterCount++;
        return enterCount;
    }
    internal int Leave()
    {
        enterCount = enterCount - 1;
        int result = enterCount;
        if (result == 0)
        {
            SqlHelpers.Nodes.Recycle(this);
        }
        return result;
    }
}
