using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	#region MetadataCollectionBase
	/// <summary>
	///     Base collection class used for fast iterating and all common operations with collections of objects,
	///     which are inherited from <see cref="MetadataCollectionItemBase">MetadataCollectionItemBase</see> class
	/// </summary>
	public class MetadataCollectionBase : MetadataBase
	{
		/// <summary>The list of all collection items</summary>
		public readonly List<MetadataCollectionItemBase> Items
			= new List<MetadataCollectionItemBase>();

		/// <summary>The class of all collection items</summary>
		private System.Type _itemClass;

		/// <summary>
		///     Initializes a new instance of the <see cref="MetadataCollectionBase" /> class and sets its parent
		///     to the specified <paramref name="parent" /> object
		/// </summary>
		/// <param name="parent">The parent object</param>
		/// <param name="sqlContext">SQL object model context object</param>
		/// <param name="itemClass">Type of collection item class</param>
		public MetadataCollectionBase(MetadataBase parent, BaseSQLContext sqlContext, System.Type itemClass) : base(parent, sqlContext)
		{
			_itemClass = itemClass;
		}

		/// <summary>Gets the number of elements actually contained in the collection</summary>
		public int Count { get { return GetCount(); } }

		/// <summary>Gets or sets the number of elements the collection can contain without resizing</summary>
		public int Capacity { get { return GetCapacity(); } set { SetCapacity(value); } }

		/// <summary>Gets or sets collection element at given index</summary>
		public MetadataCollectionItemBase this[int index]
		{
			get { return Items[index]; }
			// Setting an item neither disposes the item it replaces nor sets the new item's
			// parent.
			set { Items[index] = value; NotifyUpdated(); }
		}

		/// <summary>
		///		Clears the collection and dispose all contained elements
		/// </summary>
		public override void Dispose()
		{
			Clear();

			base.Dispose();
		}

		/// <summary>Gets the number of elements actually contained in the collection</summary>
		private int GetCount()
		{
			return Items.Count;
		}

		/// <summary>
		///		Return an item name (tag) for this collection for serializing
		/// </summary>
		/// <returns>The tag name</returns>
		protected virtual string GetXMLItemName()
		{
			return Helpers.ItemTag;
		}

		internal override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument xmlDocument, string XMLElementName)
		{
			System.Xml.XmlElement res = base.ToXmlElement(xmlDocument, XMLElementName);

			if (res != null)
			{
				string itemName = GetXMLItemName();

				// A subclass returning null or an empty tag keeps its items out of the XML;
				// LoadFromXml then skips them too, so both sides stay in step.
				if (!string.IsNullOrEmpty(itemName))
					for (int i = 0; i < Count; i++)
					{
						System.Xml.XmlElement item = this[i].ToXmlElement(xmlDocument, itemName);
						// Items whose ToXmlElement returns null are left out, so the saved child
						// count can be less than Count.
						if (item != null)
							res.AppendChild(item);
					}
			}

			return res;
		}

		internal void LoadFromXml(System.Xml.XmlElement node)
		{
			BeginUpdate();
			try
			{
				// Existing items are disposed before loading, so loading always replaces the
				// collection rather than appending to it.
				Clear();
				
				string itemName = GetXMLItemName();

				if (!string.IsNullOrEmpty(itemName))
				{
					// Capacity is preset to the number of child nodes, counting text and comment
					// nodes that are skipped below, so it may exceed the final Count.
					Capacity = node.ChildNodes.Count;
					for (int i = 0; i < node.ChildNodes.Count; i++)
					{
						System.Xml.XmlElement item = node.ChildNodes[i] as System.Xml.XmlElement;
						// Only elements whose tag equals GetXMLItemName() become items; other
						// child nodes are ignored without error.
						if (item != null && item.Name == itemName)
						{
							// Add() constructs the item with this collection as parent, so the new
							// item's Collection points here before it reads its XML.
							MetadataCollectionItemBase c = Add();
							c.LoadFromXMLNode(item);
						}
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		///     Assigns properties of this instance to the properties of the source object.
		/// </summary>
		/// <param name="source">Source object.</param>
		public override void Assign(object source)
		{
			BeginUpdate();
			try
			{
				base.Assign(source);
				if (source is MetadataCollectionBase)
				{
					// Existing items are disposed only when the source is a collection; for any
					// other source, the items are kept.
					Clear();
					for (int i = 0; i < ((MetadataCollectionBase)source).Count; i++)
						Items.Add((MetadataCollectionItemBase)((MetadataCollectionBase)source)[i].Clone(this, SQLContext));
					NotifyUpdated();
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		///     Adds a new element to the end of the collection
		/// </summary>
		/// <returns>The newly added element of the collection</returns>
		public MetadataCollectionItemBase Add()
		{
			// The item type given to the constructor must derive from MetadataCollectionItemBase,
			// or this cast throws.
			MetadataCollectionItemBase item = (MetadataCollectionItemBase)MetadataBase.FastConstructor(_itemClass, this, SQLContext);

			Items.Add(item);
			NotifyUpdated();
			return item;
		}

		/// <summary>
		///     Clears the collection and dispose all contained elements
		/// </summary>
		public void Clear()
		{
			// Every item is disposed before the list is emptied; an exception from one Dispose
			// leaves the rest undisposed and the list unchanged.
			for (int i = 0; i < Count; i++)
			{
				MetadataCollectionItemBase item = this[i];

				item.Dispose();
			}

			Items.Clear();

			NotifyUpdated();
		}

		/// <summary>
		///     Deletes an element from the collection by index
		/// </summary>
		/// <param name="index">Index of element to delete</param>
		public void Delete(int index)
		{
			// Unlike Remove and Clear, Delete does not dispose the removed item; the caller keeps
			// responsibility for it.
			Items.RemoveAt(index);

			NotifyUpdated();
		}

		/// <summary>
		///     Gets the capacity of the Items list
		/// </summary>
		public int GetCapacity()
		{
			return Items.Capacity;
		}

		/// <summary>
		///     Sets the capacity of the Items list
		/// </summary>
		public void SetCapacity(int value)
		{
			Items.Capacity = value;
		}

		/// <summary>
		///     Returns zero-based index of specified item
		/// </summary>
		/// <param name="item">Item to find index for</param>
		/// <returns>Zero-based index of item</returns>
		public int IndexOf(MetadataCollectionItemBase item)
		{
			return Items.IndexOf(item);
		}

		/// <summary>
		///     Inserts a new element into the collection at the specified position
		/// </summary>
		/// <param name="index">Position at which to insert the new element</param>
		/// <returns>The newly inserted element of the collection</returns>
		public MetadataBase Insert(int index)
		{
			MetadataCollectionItemBase item = (MetadataCollectionItemBase)MetadataBase.FastConstructor(_itemClass, this, SQLContext);

			Items.Insert(index, item);
			NotifyUpdated();
			return item;
		}

		/// <summary>
		///     Moves collection item from current index to new index
		/// </summary>
		public void Move(int curIndex, int newIndex)
		{
			Helpers.Move(Items, curIndex, newIndex);
			NotifyUpdated();
		}

		/// <summary>
		///     Removes the first occurrence of a specific element from the Collection, disposes it and returns its index
		/// </summary>
		/// <param name="item">The element to remove from the Collection</param>
		public int Remove(MetadataCollectionItemBase item)
		{
			// NotifyUpdated runs in finally, so it fires even when the item is not found and -1 is
			// returned.
			try
			{
				int index = Items.IndexOf(item);

				if (index != -1)
				{
					MetadataCollectionItemBase c = this[index];

					if (c != null)
						c.Dispose();

					Items.RemoveAt(index);
				}

				return index;
			}
			finally
			{
				NotifyUpdated();
			}
		}

		/// <summary>
		///     Uses the specified comparer to sort the items of the Collection
		/// </summary>
		public void Sort(IComparer<MetadataCollectionItemBase> comparer)
		{
			// Sort and Assign wrap their work in BeginUpdate/EndUpdate; EndUpdate in finally keeps
			// the update bracket balanced even if the comparer throws.
			BeginUpdate();
			try
			{
				Items.Sort(comparer);
				NotifyUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}
	}
	#endregion
}
