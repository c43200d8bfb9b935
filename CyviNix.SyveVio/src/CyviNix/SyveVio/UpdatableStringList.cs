using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
#if (DEBUG)
	/// <summary>
	/// THIS CLASS IS ONLY FOR INTERNAL COMPONENT USAGE.
	/// Represents a generic strongly-typed collection of strings, exposing events that are triggered when related items are added, removed, or their order changed, also providing the ability to perform batch operations.
	/// </summary>
#endif
	public class UpdatableStringList : BatchUpdatableBase, IStringListNotifications
	{
		#region Fields

		private readonly List<string> _list;

		#endregion

		#region Constructors

		/// <summary>
		/// THIS CONSTRUCTOR IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Represents a generic strongly-typed collection of strings, exposing events that are triggered when related items are added, removed, or their order changed, also providing the ability to perform batch operations.
		/// </summary>
		public UpdatableStringList()
		{
			_list = new List<string>();
		}

		#endregion

		#region Events

		/// <summary>
		/// THIS EVENT IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Occurs after the item has been added to the collection.
		/// </summary>
		public event StringEventHandler ItemAdded;

		/// <summary>
		/// THIS EVENT IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Occurs before the item is removed from the collection.
		/// </summary>
		public event StringEventHandler ItemRemoving;

		#endregion

		#region Properties

		/// <summary>
		/// THIS PROPERTY IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Accesses an item by its index in the collection.
		/// </summary>
		public string this[int index]
		{
			get
			{
				return _list[index];
			}

			set
			{
				_list[index] = value;
			}
		}

		/// <summary>
		/// THIS PROPERTY IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Returns the number of items in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		/// <summary>
		/// THIS PROPERTY IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Gets a bool value that indicates whether this collection is read-only. It will always return false.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Releases all resources used by the unknown object.
		/// </summary>
		public override void Dispose()
		{
			NotifyDisposing();

			Clear();

			base.Dispose();
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Supports copying of objects.
		/// </summary>
		public override void Assign(object source)
		{
			UpdatableStringList list = source as UpdatableStringList;
			if (list != null)
			{
				using (this.GetUpdateRegion())
				{
					Clear();

					UpdatableStringList sourceStringList = (UpdatableStringList)source;

					for (int i = 0; i < list.Count; i++)
					{
						this.Add(sourceStringList[i]);
					}
				}
			}
		}

		#region ICollection<string> Members

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		public IEnumerator<string> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Adds an item to the collection.
		/// </summary>
		public void Add(string item)
		{
			using (GetUpdateRegion())
			{
				_list.Add(item);

				this.OnItemAdded(item);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			int count = this.Count;
			if (count > 0)
			{
				using (GetUpdateRegion())
				{
					for (int i=0; i < this.Count; i++)
					{
						this.OnItemRemoving(_list[i]);
					}

					_list.Clear();

					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Determines whether the collection contains a specific item.
		/// </summary>
		public bool Contains(string item)
		{
			return _list.Contains(item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Copies the entire collection to a compatible one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		public void CopyTo(string[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Removes the specified item from the list.
		/// </summary>
		public bool Remove(string item)
		{
			int index = IndexOf(item);
			if (index != -1)
				RemoveAt(index);
			return index != -1;
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Searches for the specified object and returns the zero-based index with it.
		/// </summary>
		public int IndexOf(string item)
		{
			return _list.IndexOf(item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Inserts an item to the specified index.
		/// </summary>
		public void Insert(int index, string item)
		{
			using (GetUpdateRegion())
			{
				_list.Insert(index, item);

				this.OnItemAdded(item);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Removes an item with specified index.
		/// </summary>
		public void RemoveAt(int index)
		{
			using (GetUpdateRegion())
			{
				var item = _list[index];
				this.OnItemRemoving(item);

				_list.RemoveAt(index);

				NotifyUpdated();
			}
		}

		#endregion

		#region Insert / Remove notification

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Raises the ItemAdded event.
		/// This method is called after adding a new item to the collection.
		/// </summary>
		/// <param name="item">The added item.</param>
		protected virtual void OnItemAdded(string item)
		{
			if (this.ItemAdded != null)
				this.ItemAdded(this, item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Raises the ItemRemoving event.
		/// This method is called before removing any item from the collection.
		/// </summary>
		/// <param name="item">The item that is going to be removed.</param>
		protected virtual void OnItemRemoving(string item)
		{
			if (this.ItemRemoving != null)
				this.ItemRemoving(this, item);
		}

		#endregion

		#region Additional methods

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Sorts the items in the collection by using the specified comparer.
		/// </summary>
		public void Sort(IComparer<string> comparer)
		{
			using (GetUpdateRegion())
			{
				_list.Sort(comparer);
				NotifyUpdated();
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Moves an item between two given indexes.
		/// </summary>
		public void Move(int currentIndex, int newIndex)
		{
			using (GetUpdateRegion())
			{
                CyviNix.SyveVio.Helpers.IListMove<string>(_list, currentIndex, newIndex);
				NotifyUpdated();
			}
		}

		#endregion
	}
}
