/*
 * Holds small helpers for the user interface and for collections. CursorKeeper switches the
 * current cursor and restores it when disposed, and UpdateRegion brackets an object's BeginUpdate
 * and EndUpdate in the same using pattern. ListWithNotification wraps a List and raises Changed
 * with the item and an Added or Removed action; StringList wraps a list of strings and raises a
 * bare Changed after each change. DisposeNotificationBase raises Disposing from Dispose, and
 * NodeData holds a name, tooltip, tag, image index and child nodes for a tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    public class CursorKeeper : IDisposable
    {
        /// <summary>
        /// The cursor in place at construction is restored on Dispose; nested keepers must be
        /// disposed in reverse order, or an outer cursor is restored too early.
        /// </summary>
        public CursorKeeper(Cursor newCursor)
        {
            this.previousCursor = Cursor.Current;
            Cursor.Current = newCursor;
        }

        /// <summary>
        /// Dispose(false) touches no cursor and only marks the object disposed; a second
        /// Dispose(true) does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    Cursor.Current = this.previousCursor;
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private Cursor previousCursor;

        private bool disposed;
    }

    public class ListWithNotification<T> : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
    {
        public event ListChangedEventHandler<T> Changed;

        public ListWithNotification()
        {
            this.items = new List<T>();
        }

        public ListWithNotification(int capacity)
        {
            this.items = new List<T>(capacity);
        }

        public ListWithNotification(IEnumerable<T> collection)
        {
            this.items = new List<T>(collection);
        }

        /// <summary>
        /// Each change raises Changed once per item, passing the item and whether it was added or
        /// removed.
        /// </summary>
        protected void FireChangedEvent(T value, CollectionNotification action)
        {
            if (this.Changed != null)
            {
                this.Changed(this, value, action);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)this.items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Add(T item)
        {
            this.items.Add(item);
            this.FireChangedEvent(item, CollectionNotification.Added);
        }

        /// <summary>
        /// Walks from the last index down and raises Removed once per element, so handlers see the
        /// list shrink one item at a time. An empty list raises nothing.
        /// </summary>
        public void Clear()
        {
            int i = this.items.Count - 1;
            while (i >= 0)
            {
                T t = this.items[i];
                this.items.Remove(t);
                this.FireChangedEvent(t, CollectionNotification.Removed);
                i--;
            }
        }

        public bool Contains(T item)
        {
            return this.items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            this.items.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Raises Removed only when an item was actually found and removed.
        /// </summary>
        public bool Remove(T item)
        {
            bool removed = this.items.Remove(item);
            if (removed)
            {
                this.FireChangedEvent(item, CollectionNotification.Removed);
            }
            return removed;
        }

        public int Count
        {
            get
            {
                return this.items.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public int IndexOf(T item)
        {
            return this.items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            this.items.Insert(index, item);
            this.FireChangedEvent(item, CollectionNotification.Added);
        }

        /// <summary>
        /// The item is read before removal so the event can carry it; an index out of range throws
        /// before anything changes.
        /// </summary>
        public void RemoveAt(int index)
        {
            T item = this.items[index];
            this.items.RemoveAt(index);
            this.FireChangedEvent(item, CollectionNotification.Removed);
        }

        public T this[int index]
        {
            get
            {
                return this.items[index];
            }
            // Replacing an element through the indexer raises no Changed event.
            set
            {
                this.items[index] = value;
            }
        }

        /// <summary>
        /// Adds every element before raising any event, so each Added handler already sees the full
        /// new contents. The old elements are dropped without Removed events. The source is
        /// enumerated twice, so it must yield the same sequence both times.
        /// </summary>
        public void Assign(IEnumerable<T> value)
        {
            this.items.Clear();
            this.items.AddRange(value);
            using (IEnumerator<T> enumerator = value.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    T value2 = enumerator.Current;
                    this.FireChangedEvent(value2, CollectionNotification.Added);
                }
            }
        }

        public T[] ToArray()
        {
            return this.items.ToArray();
        }

        private readonly List<T> items;
    }

    public class StringList : IList, ICollection, IEnumerable, IEnumerable<string>
    {
        public event EventHandler Changed;

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        /// <summary>
        /// Throws InvalidCastException unless the target array is a string array.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            this.items.CopyTo((string[])array, index);
        }

        public void CopyTo(string[] array, int index)
        {
            this.items.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return this.items.Count;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both Add overloads return the new element's index, which is the last index, Count - 1.
        /// </summary>
        int IList.Add(object value)
        {
            this.items.Add((string)value);
            this.FireChangedEvent();
            return this.items.Count - 1;
        }

        public int Add(string value)
        {
            this.items.Add(value);
            this.FireChangedEvent();
            return this.items.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return this.items.Contains((string)value);
        }

        public bool Contains(string value)
        {
            return this.items.Contains(value);
        }

        public void Clear()
        {
            this.items.Clear();
            this.FireChangedEvent();
        }

        int IList.IndexOf(object value)
        {
            return this.items.IndexOf((string)value);
        }

        public int IndexOf(string value)
        {
            return this.items.IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            this.items.Insert(index, (string)value);
            this.FireChangedEvent();
        }

        public void Insert(int index, string value)
        {
            this.items.Insert(index, value);
            this.FireChangedEvent();
        }

        /// <summary>
        /// Changed is raised whether or not the string was found.
        /// </summary>
        void IList.Remove(object value)
        {
            this.items.Remove((string)value);
            this.FireChangedEvent();
        }

        public void Remove(string value)
        {
            this.items.Remove(value);
            this.FireChangedEvent();
        }

        public void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
            this.FireChangedEvent();
        }

        object IList.this[int index]
        {
            get
            {
                return this.items[index];
            }
            set
            {
                this.items[index] = (string)value;
                this.FireChangedEvent();
            }
        }

        public string this[int index]
        {
            get
            {
                return this.items[index];
            }
            set
            {
                this.items[index] = value;
                this.FireChangedEvent();
            }
        }

        bool IList.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        bool IList.IsFixedSize
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Carries no item or action, so a handler must reread the list to learn what changed.
        /// </summary>
        protected void FireChangedEvent()
        {
            if (this.Changed != null)
            {
                this.Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Replaces the contents and raises Changed once, not once per string.
        /// </summary>
        public void Assign(StringList value)
        {
            this.items.Clear();
            this.items.AddRange(value);
            this.FireChangedEvent();
        }

        private readonly List<string> items = new List<string>();
    }

    public class DisposeNotificationBase : IAssignable, IDisposable, IDisposeNotification
    {
        /// <summary>
        /// Overrides that release more resources should call this base method so that Disposing is
        /// still raised.
        /// </summary>
        public virtual void Dispose()
        {
            NotifyDisposing();
        }

        /// <summary>
        /// The base copies nothing; subclasses override it to copy their own state.
        /// </summary>
        public virtual void Assign(object source)
        {
        }

        [Browsable(false)]
        public bool IsDisposing
        {
            get
            {
                return isDisposing;
            }
        }

        [Browsable(false)]
        public event EventHandler Disposing;

        /// <summary>
        /// The flag is set before the handlers run, so a handler sees IsDisposing as true.
        /// </summary>
        public void NotifyDisposing()
        {
            this.isDisposing = true;
            if (this.Disposing != null)
            {
                this.Disposing(this, EventArgs.Empty);
            }
        }

        private bool isDisposing;
    }

    public class NodeData
    {
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string ToolTipText
        {
            get
            {
                return this.toolTipText;
            }
            set
            {
                this.toolTipText = value;
            }
        }

        public object Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        public int ImageIndex
        {
            get
            {
                return this.imageIndex;
            }
            set
            {
                this.imageIndex = value;
            }
        }

        /// <summary>
        /// The list is created once and only exposed, so children are added or removed in place and
        /// never replaced as a whole.
        /// </summary>
        public List<NodeData> Children
        {
            get
            {
                return this.children;
            }
        }

        public NodeData()
        {
        }

        public NodeData(string name)
        {
            this.Name = name;
        }

        private string name;

        private string toolTipText;

        private object tag;

        /// <summary>
        /// -1 stands for no image until a caller sets one.
        /// </summary>
        private int imageIndex = -1;

        private readonly List<NodeData> children = new List<NodeData>();
    }

    /// <summary>
    /// Each instance calls BeginUpdate once when built and EndUpdate once per Dispose, so it should
    /// be disposed exactly once, usually through a using block.
    /// </summary>
    public class UpdateRegion : IDisposable
    {
        public UpdateRegion(IBatchUpdatable obj)
        {
            this.target = obj;
            this.target.BeginUpdate();
        }

        public void Dispose()
        {
            this.target.EndUpdate();
        }

        private readonly IBatchUpdatable target;
    }
}
