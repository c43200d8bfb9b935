/*
 * Provides the base of the metadata model. MetadataBase carries an SQL context and an untyped Data
 * payload. The collection and item classes hold child metadata that can be copied, written to XML
 * and read back. A qualified-name list wraps SQLQualifiedNameList. Items are created through
 * FastConstructor, which compiles and caches a delegate for each type's (parent, context)
 * constructor so later creations skip reflection. Mutating calls raise NotifyUpdated, and bulk
 * operations bracket their work with BeginUpdate and EndUpdate in try/finally.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Reflection.Emit;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The signature of the cached constructor delegates built by FastConstructor.
    /// </summary>
    public delegate MetadataBase MetadataBaseDelegate(MetadataBase parent, BaseSQLContext sqlContext);

    public class MetadataBase : UpdatablePersistent
    {
        private BaseSQLContext m_sqlContext;

        /// <summary>
        /// An untyped payload. Assign copies the reference, not the object it points to.
        /// </summary>
        public object Data;

        public BaseSQLContext SQLContext
        {
            get { return m_sqlContext; }
        }

        public MetadataBase(MetadataBase parent, BaseSQLContext sqlContext)
            : base(parent)
        {
            m_sqlContext = sqlContext;
        }

        public override void Dispose()
        {
            m_sqlContext = null;
            base.Dispose();
        }

        internal virtual XmlElement CreateXML(XmlDocument xmlDoc, string elemName)
        {
            return xmlDoc.CreateElement(elemName);
        }

        /// <summary>
        /// Sources that are not metadata go to the base Assign. Otherwise only Data is taken,
        /// inside an update bracket whose EndUpdate runs even if notification throws.
        /// </summary>
        public override void Assign(object source)
        {
            MetadataBase meta = source as MetadataBase;
            if (meta == null)
                base.Assign(source);
            else
            {
                BeginUpdate();
                try
                {
                    Data = ((MetadataBase)source).Data;
                    NotifyUpdated();
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Uses a double-checked lookup: the unlocked read serves types already cached. The second
        /// read under the lock keeps two threads from both emitting a delegate for the same type
        /// and adding that key twice.
        /// </summary>
        public static MetadataBase FastConstructor(Type type, MetadataBase parent, BaseSQLContext context)
        {
            MetadataBaseDelegate d;
            if (Helpers.MetadataTypesCache.TryGetValue(type, out d))
                return d(parent, context);

            lock (Helpers.MetadataTypesCache)
            {
                if (Helpers.MetadataTypesCache.TryGetValue(type, out d))
                    return d(parent, context);

                // The dynamic method belongs to this module, with visibility checks skipped. Its
                // IL loads both arguments and calls the type's (MetadataBase, BaseSQLContext)
                // constructor, like new T(parent, context). A type without that constructor gives
                // a null ConstructorInfo and the emit fails.
                DynamicMethod meth = new DynamicMethod("", type, new Type[] { typeof(MetadataBase), typeof(BaseSQLContext) }, typeof(MetadataBase).Module, true);
                ILGenerator gen = meth.GetILGenerator();
                gen.Emit(OpCodes.Nop);
                gen.Emit(OpCodes.Ldarg_0);
                gen.Emit(OpCodes.Ldarg_1);
                gen.Emit(OpCodes.Newobj, type.GetConstructor(new Type[] { typeof(MetadataBase), typeof(BaseSQLContext) }));
                gen.Emit(OpCodes.Ret);
                d = (MetadataBaseDelegate)meth.CreateDelegate(typeof(MetadataBaseDelegate));
                Helpers.MetadataTypesCache.Add(type, d);
                return d(parent, context);
            }
        }

        /// <summary>
        /// Builds an instance of the runtime type under the new parent and context, then copies
        /// state through the virtual Assign, so each subclass decides what is copied.
        /// </summary>
        public MetadataBase Clone(MetadataBase newParent, BaseSQLContext sqlContext)
        {
            MetadataBase result = FastConstructor(GetType(), newParent, sqlContext);
            result.Assign(this);
            return result;
        }
    }

    /// <summary>
    /// Owns its items: Clear and Remove dispose them. Every item is created as m_itemType through
    /// FastConstructor, so that type needs the (parent, context) constructor and must derive from
    /// MetadataCollectionItemBase.
    /// </summary>
    public class MetadataCollectionBase : MetadataBase, System.Collections.Generic.IEnumerable<MetadataCollectionItemBase>
    {
        public readonly System.Collections.Generic.List<MetadataCollectionItemBase> Items = new System.Collections.Generic.List<MetadataCollectionItemBase>();
        private readonly Type m_itemType;

        public MetadataCollectionBase(MetadataBase parent, BaseSQLContext sqlContext, Type itemType)
            : base(parent, sqlContext)
        {
            m_itemType = itemType;
        }

        public override void Dispose()
        {
            Clear();
            base.Dispose();
        }

        public int Count
        {
            get { return GetCount(); }
        }

        private int GetCount()
        {
            return Items.Count;
        }

        public int Capacity
        {
            get { return GetCapacity(); }
            set { SetCapacity(value); }
        }

        public MetadataCollectionItemBase this[int index]
        {
            get { return GetItem(index); }
            set { SetItem(index, value); }
        }

        private MetadataCollectionItemBase GetItem(int index)
        {
            return Items[index];
        }

        private void SetItem(int index, MetadataCollectionItemBase value)
        {
            Items[index] = value;
            NotifyUpdated();
        }

        protected virtual string GetXMLItemName()
        {
            return Constants.ItemElementName;
        }

        /// <summary>
        /// Writes one child element per item under the name from GetXMLItemName. An empty item name
        /// writes just the bare element, and items that return null are skipped.
        /// </summary>
        internal override XmlElement CreateXML(XmlDocument xmlDoc, string elemName)
        {
            XmlElement result = base.CreateXML(xmlDoc, elemName);
            if (result != null)
            {
                string itemName = GetXMLItemName();
                if (!string.IsNullOrEmpty(itemName))
                    for (int i = 0; i < Count; i++)
                    {
                        XmlElement elem = this[i].CreateXML(xmlDoc, itemName);
                        if (elem != null)
                            result.AppendChild(elem);
                    }
            }
            return result;
        }

        /// <summary>
        /// Replaces the contents. Each child element whose name matches the item name becomes a new
        /// item loaded from that element, and other nodes are ignored. Capacity is preset to the
        /// number of child nodes, which can exceed the number of items made.
        /// </summary>
        internal void LoadFromXML(XmlElement element)
        {
            BeginUpdate();
            try
            {
                Clear();
                string itemName = GetXMLItemName();
                if (!string.IsNullOrEmpty(itemName))
                {
                    Capacity = element.ChildNodes.Count;
                    for (int i = 0; i < element.ChildNodes.Count; i++)
                    {
                        XmlNode e = element.ChildNodes[i] as XmlElement;
                        if ((e != null) && (e.Name == itemName))
                        {
                            MetadataCollectionItemBase item = Add();
                            item.LoadFromXML((XmlElement)e);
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
        /// The base Assign copies Data. The items are then replaced by clones parented to this
        /// collection, all inside a single update bracket.
        /// </summary>
        public override void Assign(object source)
        {
            BeginUpdate();
            try
            {
                base.Assign(source);

                if (source is MetadataCollectionBase)
                {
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

        public MetadataCollectionItemBase Add()
        {
            MetadataCollectionItemBase result = (MetadataCollectionItemBase)FastConstructor(m_itemType, this, SQLContext);
            Items.Add(result);
            NotifyUpdated();
            return result;
        }

        /// <summary>
        /// Each item is disposed before the list is emptied.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < Count; i++)
                this[i].Dispose();
            Items.Clear();
            NotifyUpdated();
        }

        public void Delete(int index)
        {
            Items.RemoveAt(index);
            NotifyUpdated();
        }

        public int GetCapacity()
        {
            return Items.Capacity;
        }

        public void SetCapacity(int value)
        {
            Items.Capacity = value;
        }

        public int IndexOf(MetadataCollectionItemBase item)
        {
            return Items.IndexOf(item);
        }

        public MetadataBase Insert(int index)
        {
            MetadataCollectionItemBase result = (MetadataCollectionItemBase)FastConstructor(m_itemType, this, SQLContext);
            Items.Insert(index, result);
            NotifyUpdated();
            return result;
        }

        public void Move(int curIndex, int newIndex)
        {
            Helpers.Move(Items, curIndex, newIndex);
            NotifyUpdated();
        }

        /// <summary>
        /// Returns the item's former index, or -1 when it is absent. NotifyUpdated runs in finally,
        /// so it fires even when nothing was removed.
        /// </summary>
        public int Remove(MetadataCollectionItemBase item)
        {
            try
            {
                int result = Items.IndexOf(item);
                if (result != -1)
                {
                    MetadataCollectionItemBase meta = this[result];
                    if (meta != null)
                        meta.Dispose();
                    Items.RemoveAt(result);
                }
                return result;
            }
            finally
            {
                NotifyUpdated();
            }
        }

        public void Sort(System.Collections.Generic.IComparer<MetadataCollectionItemBase> comparer)
        {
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

        #region IEnumerable<MetadataCollectionItemBase> Members

        public System.Collections.Generic.IEnumerator<MetadataCollectionItemBase> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }

    /// <summary>
    /// The parent must be a MetadataCollectionBase; the constructor casts it, and any other type
    /// throws InvalidCastException.
    /// </summary>
    public class MetadataCollectionItemBase : MetadataBase
    {
        private MetadataCollectionBase m_collection;

        public MetadataCollectionBase Collection
        {
            get { return m_collection; }
        }

        public MetadataCollectionItemBase(MetadataBase parent, BaseSQLContext sqlContext)
            : base(parent, sqlContext)
        {
            m_collection = (MetadataCollectionBase)parent;
        }

        /// <summary>
        /// Does nothing by default; subclasses read their own elements.
        /// </summary>
        internal virtual void LoadFromXML(XmlElement element) { }
    }

    /// <summary>
    /// Keeps qualified names in an SQLQualifiedNameList bound to the same context and disposes that
    /// list along with itself.
    /// </summary>
    public class MetadataQualifiedNameList : MetadataBase, System.Collections.Generic.IEnumerable<SQLQualifiedName>
    {
        public SQLQualifiedNameList Items;

        public int Count
        {
            get { return GetCount(); }
        }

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
            {
                Items.Dispose();
                Items = null;
            }
            base.Dispose();
        }

        private int GetCount()
        {
            return Items.Count;
        }

        private SQLQualifiedName GetItem(int index)
        {
            return Items[index];
        }

        private void SetItem(int index, SQLQualifiedName value)
        {
            Items[index] = value;
        }

        internal XmlElement CreateXMLQualifiedNameList(XmlDocument xmlDoc, string elemName, string layoutItemElementName)
        {
            return Items.ToXmlElement(xmlDoc, elemName, layoutItemElementName);
        }

        internal void LoadFromXMLQualifiedNameList(XmlElement element, string layoutItemElementName)
        {
            Items.LoadFromXml(element, layoutItemElementName);
        }

        /// <summary>
        /// The base Assign copies Data, and the names are copied by SQLQualifiedNameList.Assign.
        /// </summary>
        public override void Assign(object source)
        {
            base.Assign(source);

            if (source is MetadataQualifiedNameList)
                Items.Assign(((MetadataQualifiedNameList)source).Items);
        }

        /// <summary>
        /// Stores a clone made in this list's context, so the caller keeps the passed name. The
        /// string and identifier overloads dispose their temporary names right after adding them.
        /// </summary>
        public int Add(SQLQualifiedName item)
        {
            int result = Items.Add(item.Clone(SQLContext));
            NotifyUpdated();
            return result;
        }

        /// <summary>
        /// The string is parsed into a qualified name, with parts quoted where needed.
        /// </summary>
        public int Add(string name)
        {
            using (SQLQualifiedName item = SQLContext.ParseQualifiedNameQuoteIfNeed(name))
            {
                return Add(item);
            }
        }

        public int Add(AstTokenIdentifier identifier)
        {
            using (SQLQualifiedName item = new SQLQualifiedName(SQLContext))
            {
                item.Add(identifier.Clone(SQLContext));
                return Add(item);
            }
        }

        [Obsolete("Use Add() method instead.")]
        public int AddField(string name)
        {
            return Add(name);
        }

        public void Clear()
        {
            Items.Clear();
            NotifyUpdated();
        }

        public void Delete(int index)
        {
            Items.RemoveAt(index);
            NotifyUpdated();
        }

        public int IndexOf(SQLQualifiedName item)
        {
            return Items.IndexOf(item);
        }

        public void Insert(int index, SQLQualifiedName item)
        {
            Items.Insert(index, item);
            NotifyUpdated();
        }

        public void Move(int curIndex, int newIndex)
        {
            Items.Move(curIndex, newIndex);
            NotifyUpdated();
        }

        public int Remove(SQLQualifiedName item)
        {
            int result = Items.Remove(item);
            NotifyUpdated();
            return result;
        }

        /// <summary>
        /// Returns the found index, or -1. Removal goes through Remove(SQLQualifiedName), which
        /// also raises the notification.
        /// </summary>
        public int Remove(string name)
        {
            int index = FindByName(name);
            if (index != -1)
                Remove(this[index]);
            return index;
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
            NotifyUpdated();
        }

        public int FindByName(SQLQualifiedName name)
        {
            return Items.FindByName(name);
        }

        public int FindByName(string name)
        {
            return Items.FindByName(name);
        }

        #region IEnumerable<SQLQualifiedName> Members

        public System.Collections.Generic.IEnumerator<SQLQualifiedName> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
