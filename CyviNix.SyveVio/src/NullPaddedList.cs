/*
 * ArrayList whose Count can be set: raising it appends nulls, lowering it drops trailing items,
 * and RemoveNulls compacts out null entries.
 */
using System;
using System.Collections;
namespace CyviNix.SyveVio
{

internal class NullPaddedList : ArrayList
{
    public NullPaddedList()
    {
    }

    public NullPaddedList(int capacity)
        : base(capacity)
    {
    }

    public NullPaddedList(ICollection c)
        : base(c)
    {
    }

    public void RemoveNulls()
    {
        // Walking backward means each RemoveAt shifts only items already checked.
        for (int i = Count - 1; i >= 0; i--)
        {
            if (this[i] == null)
            {
                RemoveAt(i);
            }
        }
    }

    public new int Count
    {
        get
        {
            return base.Count;
        }
        set
        {
            int j = base.Count;
            while (j < value)
            {
                Add(null);
                j++;
            }
            if (base.Count <= value)
            {
                return;
            }
            RemoveRange(value, base.Count - value);
        }
    }
}
}
