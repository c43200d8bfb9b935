using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CyviNix.SyveVio
{
#if (DEBUG)
	/// <summary>
	/// THIS CLASS IS ONLY FOR INTERNAL COMPONENT USAGE.
	/// Represents a generic strongly-typed collection of objects, exposing events that are triggered when related items are added, removed, or their order changed.
	/// </summary>
	/// <typeparam name="T">Specifies the type of elements in the list.</typeparam>
#endif
	public class UpdatableObjectList<T> : BatchUpdatableBase, IObjectList<T>, IList<T>
		where T : class
	{
		#region Fields

		private readonly List<T> _list;

		private bool _ownObjects = true;

		#endregion

		#region Constructors

		/// <summary>
		/// THIS CONSTRUCTOR IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Represents a generic strongly-typed collection of objects, exposing events that are triggered when related items are added, removed, or their order changed.
		/// </summary>
		public UpdatableObjectList()
		{
			_list = new List<T>();
		}

		/// <summary>
		/// THIS CONSTRUCTOR IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Represents a generic strongly-typed collection of objects, exposing events that are triggered when related items are added, removed, or their order changed.
		/// </summary>
		/// <param name="ownObjects">Specifies whether the list controls the life cycle of its objects.</param>
		public UpdatableObjectList(bool ownObjects)
			: this()
		{
			OwnObjects = ownObjects;
		}

		#endregion

		#region Events

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Occurs when a new object is added to the list.
		/// </summary>
		public event ListItemEventHandler<T> ItemAdding;

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Occurs after a new object is added to the list.
		/// </summary>
		public event ListItemEventHandler<T> ItemAdded;

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Occurs before an object is removed from the list.
		/// </summary>
		public event ListItemEventHandler<T> ItemRemoving;

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Occurs after an object is moved within the list.
		/// </summary>
		public event ListItemMovedEventHandler<T> ItemMoved;

		#endregion

		#region Properties

		/// <summary>
		/// THIS PROPERTY IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Gets or sets the item with specified index.
		/// </summary>
		public T this[int index]
		{
			get
			{
				return _list[index];
			}
			set
			{
				SetItemAt(index, value);
			}
		}

		/// <summary>
		/// THIS PROPERTY IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Gets or sets whether the list controls life cycle of its objects.
		/// </summary>
		public bool OwnObjects
		{
			get
			{
				return _ownObjects;
			}
			set
			{
				_ownObjects = value;
			}
		}

		/// <summary>
		/// THIS PROPERTY IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Gets the number of elements contained in the list.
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
		/// Returns a ReadOnlyCollection(Of T) wrapper for the current collection.
		/// </summary>
		public ReadOnlyCollection<T> AsReadOnly()
		{
			return _list.AsReadOnly();
		}

		#region IList<T> Members

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		private void SetItemAt(int index, T item)
		{
			using (GetUpdateRegion())
			{
				T oldItem = this[index];

				this.OnItemRemoving(index, oldItem);

				if (this.OwnObjects)
				{
					IDisposable disposable = oldItem as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}

				_list[index] = item;

				this.OnItemAdded(index, item);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Adds an item to the collection.
		/// </summary>
		public void Add(T item)
		{
			int index = _list.Count;
			this.Insert(index, item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Adds a range of items to the collection.
		/// </summary>
		public void AddRange<TItem>(IEnumerable<TItem> range)
			where TItem : class, T
		{
			foreach (TItem item in range)
				Add(item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Removes all items from the collection.
		/// </summary>
		public virtual void Clear()
		{
			int count = this.Count;
			if (count > 0)
			{
				using (GetUpdateRegion())
				{
					for (int i = 0; i < _list.Count; i++)
					{
						this.OnItemRemoving(i, _list[i]);
					}

					if (this.OwnObjects)
					{
						foreach (object obj in this)
						{
							IDisposable disposable = obj as IDisposable;
							if (disposable != null)
								disposable.Dispose();
						}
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
		public bool Contains(T item)
		{
			return _list.Contains(item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Copies the entire collection to a compatible one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		public void CopyTo(T[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Removes the specified item from the list.
		/// </summary>
		public bool Remove(T item)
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
		public int IndexOf(T item)
		{
			return _list.IndexOf(item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Inserts an item to the specified index.
		/// </summary>
		public void Insert(int index, T item)
		{
			using (GetUpdateRegion())
			{
				this.OnItemAdding(index, item);

				_list.Insert(index, item);

				this.OnItemAdded(index, item);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Removes an item with specified index.
		/// </summary>
		public void RemoveAt(int index)
		{
			var item = _list[index];
			using (GetUpdateRegion())
			{

				this.OnItemRemoving(index, item);

				_list.RemoveAt(index);
				if (this.OwnObjects)
				{
					IDisposable disposable = item as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}

				NotifyUpdated();
			}
		}

		#endregion

		#region Insert / Remove notification

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Raises the ItemAdding event.
		/// </summary>
		/// <param name="index">Specifies the index of object that was added.</param>
		/// <param name="item">The added object.</param>
		protected virtual void OnItemAdding(int index, T item)
		{
			if (this.ItemAdding != null)
				this.ItemAdding(this, index, item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Raises the ItemAdded event.
		/// </summary>
		/// <param name="index">Specifies the index of object that was added.</param>
		/// <param name="item">The added object.</param>
		protected virtual void OnItemAdded(int index, T item)
		{
			if (this.ItemAdded != null)
				this.ItemAdded(this, index, item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Raises the ItemRemoving event.
		/// This method is invoked before removing any item from the collection.
		/// </summary>
		/// <param name="index">Specifies the index of object that was added.</param>
		/// <param name="item">The object to be removed.</param>
		protected virtual void OnItemRemoving(int index, T item)
		{
			if (this.ItemRemoving != null)
				this.ItemRemoving(this, index, item);
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Raises the ItemMoved event.
		/// </summary>
		/// <param name="fromIndex">Specifies the ebject's index before move.</param>
		/// <param name="toIndex">Specifies the objects new index.</param>
		/// <param name="item">The object that was moved.</param>
		protected virtual void OnItemMoved(int fromIndex, int toIndex, T item)
		{
			if (ItemMoved != null)
				ItemMoved(this, fromIndex, toIndex, item);
		}

		#endregion

		#region Additional methods

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Moves an object between two specified indexes.
		/// </summary>
		public void Move(int fromIndex, int toIndex)
		{
			if (fromIndex != toIndex)
			{
				T movedItem = this[fromIndex];

				_list.RemoveAt(fromIndex);
				_list.Insert(toIndex, movedItem);

				OnItemMoved(fromIndex, toIndex, movedItem);
			}
		}

		/// <summary>
		/// THIS METHOD IS ONLY FOR INTERNAL COMPONENT USAGE.
		/// Sorts the objects in the list by using the specified comparer.
		/// </summary>
		public void Sort(IComparer<T> comparer)
		{
			_list.Sort(comparer);
		}

		#endregion
	}
}
