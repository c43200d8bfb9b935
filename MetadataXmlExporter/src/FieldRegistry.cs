/*
 * Ordered list of reflected fields that a tree node treats as its child slots. The registration
 * index is the position used when nodes copy, collect and dispose their children.
 */
using System.Collections.Generic;
using System.Reflection;

internal class FieldRegistry
{
    internal readonly List<FieldInfo> FieldList;
    private int ItemCapacity;

    internal int Count
    {
        get
        {
            return ItemCapacity;
        }
    }

    internal int Capacity
    {
        get
        {
            return GetItemCapacity();
        }
        set
        {
            SetItemCapacity(value);
        }
    }

    public FieldRegistry()
    {
        FieldList = new List<FieldInfo>(4);
    }

    private int GetItemCapacity()
    {
        return FieldList.Capacity;
    }

    private void SetItemCapacity(int value)
    {
        FieldList.Capacity = value;
    }

    private void AppendNewField()
    {
        Capacity += 16;
    }

    internal int AddField(FieldInfo item)
    {
        if (item == null)
        {
            // A null field is rejected with ProcessingException.
            throw new ProcessingException(StringDecoder.Decode("", 60983));
        }

        while (true)
        {
            // Capacity grows in steps of 16, and only when the list is full. Starting at 4, adding
            // the fifth field raises it to 20.
            if (Count != Capacity)
            {
                break;
            }
            AppendNewField();
        }

        int index = Count;
        FieldList.Add(item);
        ItemCapacity++;
        return index;
    }
}
