using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Collection of the <see cref="MetadataParameter"/> objects.
  /// </summary>
  public class MetadataParametersList : MetadataCollectionBase
  {
    /// <summary>
    /// True if the list is already loaded or created.
    /// </summary>
    public bool Loaded
    {
      get
      {
        return FLoaded;
      }
      set
      {
        FLoaded = value;
      }
    }

    /// <summary>
    /// The item at the specified index in the collection.
    /// </summary>
    public MetadataParameter this[int index]
    {
      get
      {
        return this.GetItem(index);
      }
    }

    /// <summary>
    /// Constructor of the MetadataParametersList class.
    /// </summary>
    /// <param name="parent">The parent object</param>
    /// <param name="sqlContext">The SQL context.</param>
    public MetadataParametersList(MetadataBase parent, BaseSQLContext sqlContext)
      :base(parent, sqlContext, typeof(MetadataParameter))
    {
    }

    private bool FLoaded;

    MetadataParameter GetItem(int index)
    {
      return (MetadataParameter)Items[index];
    }

    protected override string GetXMLItemName()
    {
      return Helpers.strParameter;
    }

    public override void Assign(object source)
    {
      BeginUpdate();
      try
      {
        base.Assign(source);
        if (source is MetadataParametersList)
        {
          FLoaded = ((MetadataParametersList)source).Loaded;
          NotifyUpdated();
        }
      }
      finally
      {
        EndUpdate();
      }

    }
    /// <summary>
    /// Adds a new item to the end of the collection.
    /// </summary>
    /// <returns>The added item.</returns>
    public new MetadataParameter Add()
    {
      this.FLoaded = true;
      return (MetadataParameter)base.Add();
    }

    /// <summary>
    /// Returns the index of the specified item in the collection.
    /// </summary>
    /// <param name="item">An item in the collection.</param>
    /// <returns>The zero-based index of the Item.</returns>
    public new int IndexOf(MetadataParameter item)
    {
      return base.IndexOf(item);
    }

    /// <summary>
    /// Inserts a new item at the specified index in the collection.
    /// </summary>
    /// <param name="index">The new item position.</param>
    /// <returns>The added item.</returns>
    public new MetadataParameter Insert(int index)
    {
      this.FLoaded = true;
      return (MetadataParameter)base.Insert(index);
    }

    /// <summary>
    /// Removes the specified Item from the collection.
    /// </summary>
    /// <param name="item">The item to remove.</param>
    /// <returns>-1 if the Item is not found in the collection; 
    /// otherwise the index of the removed item.</returns>
    public new int Remove(MetadataParameter item)
    {
      return base.Remove(item);
    }
  }
}
