/*
 * Keeps a growable list of reflection FieldInfo entries that refuses null and can be enumerated.
 * Its Count is tracked separately from the wrapped List.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace CyviNix.SyveVio
{
  public class AstFieldList : IEnumerable<FieldInfo>, IEnumerable
  {
    public readonly List<FieldInfo> Fields;
    private int count;

    public int Count
    {
      get
      {
        return this.count;
      }
    }

    public int Capacity
    {
      get
      {
        return this.GetCapacity();
      }
      set
      {
        this.SetCapacity(value);
      }
    }

    public AstFieldList()
    {
      this.Fields = new List<FieldInfo>(4);
    }

    private int GetCapacity()
    {
      return this.Fields.Capacity;
    }

    private void SetCapacity(int value)
    {
      this.Fields.Capacity = value;
    }

    private void Grow()
    {
      // Capacity grows by 16 at a time from the initial 4, so it goes 4, 20, 36.
      this.Capacity += 16;
    }

    public int Add(FieldInfo field)
    {
      // A null field raises an AstException; otherwise Add returns the new entry's zero-based
      // index.
      if (field == null)
        throw new AstException(StringLookup.GetInternedString("", 59589));
      if (this.Count == this.Capacity)
        this.Grow();
      int index = this.Count;
      this.Fields.Add(field);
      this.count++;
      return index;
    }

    public IEnumerator<FieldInfo> GetEnumerator()
    {
      return this.Fields.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }
  }
}
