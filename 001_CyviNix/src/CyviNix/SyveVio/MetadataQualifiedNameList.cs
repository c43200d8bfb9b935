using System;
using System.Collections.Generic;
using System.Xml;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a metadata list of qualified sql names
  /// </summary>
  public class MetadataQualifiedNameList : MetadataBase
  {
    /// <summary>
    /// A list of qualified names
    /// </summary>
    public readonly SQLQualifiedNameList Items;

    /// <summary>
    /// Count of items in the metadata list of qualified sql names.
    /// </summary>
    public int Count
    {
      get { return GetCount(); }
    }
    /// <summary>
    /// The SQL qualified name at the specified index of the metadata list of qualified sql names.
    /// </summary>
    public SQLQualifiedName this[int index]
    {
      get { return GetItem(index); }
      set { SetItem(index, value); }
    }

    public MetadataQualifiedNameList(MetadataBase parent, BaseSQLContext sqlContext)
      : base(parent, sqlContext)
    {
      Items = new SQLQualifiedNameList(sqlContext);
    }

    public override void Dispose()
    {
      if (Items != null)
        Items.Dispose();
      base.Dispose();
    }

    int GetCount()
    {
      return Items.Count;
    }
    SQLQualifiedName GetItem(int index)
    {
      return Items[index];
    }
    void SetItem(int index, SQLQualifiedName value)
    {
      Items[index] = value;
    }
    internal XmlElement SaveItemsToXml(XmlDocument xmlDoc, string elName, string subElName)
    {
      return this.Items.SaveToXml(xmlDoc, elName, subElName);
    }

    internal void LoadItemsFromXml(XmlElement node, string subElName)
    {
      Items.LoadFromXMLNode(node, subElName);
    }

    public override void Assign(object source)
    {
      base.Assign(source);
      if (source is MetadataQualifiedNameList)
        Items.Assign(((MetadataQualifiedNameList)source).Items);
    }
    /// <summary>
    /// Adds the qualified name to the list of qualified sql names.
    /// </summary>
    /// <param name="item">The name to add.</param>
    public int Add(SQLQualifiedName item)
    {
      int result = Items.Add(item.Clone(SQLContext));
      NotifyUpdated();
      return result;
    }
    /// <summary>
    /// Adds a new sql name to the list of qualified sql names.
    /// </summary>
    /// <param name="name">Sql name that will be added.</param>
    public int Add(string name)
    {
      SQLQualifiedName qn = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
      try
      {
        return Add(qn);
      }
      finally
      {
        qn.Dispose();
      }
    }
    /// <summary>
    /// Adds the specified identifier to the list as qualified name.
    /// </summary>
    /// <param name="identifier">Identifier that will be added to the list.</param>
    public int Add(AstTokenIdentifier identifier)
    {
      SQLQualifiedName item = new SQLQualifiedName(SQLContext);
      try
      {
        item.Add(identifier.Clone(SQLContext));
        return Add(item);
      }
      finally
      {
        item.Dispose();
      }
    }
    /// <summary>
    /// Adds new field name to the Metadata Fields.
    /// </summary>
    /// <param name="name">Sql name that will be added</param>
    [Obsolete("Use Add() method instead.")]
    public int AddField(string name)
    {
      return Add(name);
    }
    /// <summary>
    /// Removes all qualified names from the metadata list of qualified sql names.
    /// </summary>
    public void Clear()
    {
      Items.Clear();
      NotifyUpdated();
    }
    /// <summary>
    /// Removes the qualified name object at the specified index from the metadata list of qualified sql names.
    /// </summary>
    /// <param name="index">The index of item to delete.</param>
    public void Delete(int index)
    {
      Items.RemoveAt(index);
      NotifyUpdated();
    }
    /// <summary>
    /// Looks for the specified qualified name object in the metadata list of qualified sql names and returns its index.
    /// </summary>
    /// <param name="item">The object to locate.</param>
    public int IndexOf(SQLQualifiedName item)
    {
      return Items.IndexOf(item);
    }
    /// <summary>
    /// Inserts a qualified name into the metadata list of qualified sql names at the specified index.
    /// </summary>
    /// <param name="index">The zero-based index at which item should be inserted.</param>
    /// <param name="item">The object to insert. The value can be null.</param>
    public void Insert(int index, SQLQualifiedName item)
    {
      Items.Insert(index, item);
      NotifyUpdated();
    }
    /// <summary>
    /// Moves the element to the new location in the metadata list of qualified sql names.
    /// </summary>
    /// <param name="curIndex">Index of the qualified name object that will be moved.</param>
    /// <param name="newIndex">New index of the qualified name object.</param>
    public void Move(int curIndex, int newIndex)
    {
      Items.Move(curIndex, newIndex);
      NotifyUpdated();
    }
    /// <summary>
    /// Removes the specified qualified name object from the metadata list of qualified sql names, if exists
    /// </summary>
    /// <param name="item">Object to delete.</param>
    public int Remove(SQLQualifiedName item)
    {
      int result = Items.Remove(item);
      NotifyUpdated();
      return result;
    }
    /// <summary>
    /// Removes the sql name from the metadata list of qualified sql names, if exists.
    /// </summary>
    /// <param name="name">Name to delete.</param>
    public int Remove(string name)
    {
      int index = FindByName(name);
      if (index != -1)
      {
        Remove(this[index]);
      }
      return index;
    }
    /// <summary>
    /// Removes the qualified name object at the specified index from the metadata list of qualified sql names.
    /// </summary>
    /// <param name="index">The index of item to delete.</param>
    public void RemoveAt(int index)
    {
      Items.RemoveAt(index);
      NotifyUpdated();
    }
    /// <summary>
    /// Searches the following sql name in the metadata list of qualified sql names.
    /// </summary>
    /// <param name="name">Sql name to search.</param>
    public int FindByName(SQLQualifiedName name)
    {
      return Items.FindByName(name);
    }
    /// <summary>
    /// Searches the following sql name in the metadata list of qualified sql names.
    /// </summary>
    /// <param name="name">sql name to search.</param>
    public int FindByName(string name)
    {
      return Items.FindByName(name);
    }
  }
}
