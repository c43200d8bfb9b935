using System; 
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    public class StatsField : IDisposable
    {
        private readonly BaseSQLContext m_sqlContext;
        private readonly MetadataField m_metadataField;
        private readonly MetadataObject m_metadataObject;
        private readonly SQLQualifiedName m_objectName;
        private readonly SQLQualifiedName m_fieldName;

        public BaseSQLContext SQLContext
        {
            get { return m_sqlContext; }
        }

        public MetadataObject MetadataObject
        {
            get { return m_metadataObject; }
        }

        public SQLQualifiedName ObjectName
        {
            get { return m_objectName; }
        }

        public MetadataField MetadataField
        {
            get { return m_metadataField; }
        }

        public SQLQualifiedName FieldName
        {
            get { return m_fieldName; }
        }

        public StatsField(BaseSQLContext sqlContext, MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
        {
            m_sqlContext = sqlContext;
            m_metadataObject = metadataObject;
            m_objectName = objectName.Clone(SQLContext);
            m_metadataField = metadataField;
            m_fieldName = name.Clone(SQLContext);
        }

        public void Dispose()
        {
            m_objectName.Dispose();
            m_fieldName.Dispose();
        }
    }

    public class StatsFields : System.Collections.Generic.IList<StatsField>, IDisposable
    {
        private readonly BaseSQLContext m_sqlContext;
        private readonly System.Collections.Generic.List<StatsField> m_items = new System.Collections.Generic.List<StatsField>();

        public BaseSQLContext SQLContext
        {
            get { return m_sqlContext; }
        }


        public StatsFields(BaseSQLContext sqlContext)
        {
            m_sqlContext = sqlContext;
        }

        public void Dispose()
        {
            Clear();
        }


        public void Assign(object source)
        {
            StatsFields src = source as StatsFields;
            if (src != null)
            {
                Clear();
                foreach (StatsField col in src)
                    Add(new StatsField(SQLContext, col.MetadataObject, col.ObjectName, col.MetadataField, col.FieldName));
            }
        }

        public StatsField FindColumn(MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
        {
            if (metadataObject != null)
            {
                if (metadataField != null)
                {
                    foreach (StatsField col in this)
                        if (col.MetadataObject == metadataObject && col.MetadataField == metadataField)
                            return col;
                }
                else
                {
                    foreach (StatsField col in this)
                        if (col.MetadataObject == metadataObject && SQLContext.IsQualifiedNamesEqual(col.FieldName, name))
                            return col;
                }
            }
            else
            {
                if (metadataField != null)
                {
                    foreach (StatsField col in this)
                        if (SQLContext.IsQualifiedNamesEqual(col.ObjectName, objectName) && col.MetadataField == metadataField)
                            return col;
                }
                else
                {
                    foreach (StatsField col in this)
                        if (SQLContext.IsQualifiedNamesEqual(col.ObjectName, objectName) && SQLContext.IsQualifiedNamesEqual(col.FieldName, name))
                            return col;
                }
            }
            return null;
        }

        public int AddColumnIfNotExists(MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
        {
            if (FindColumn(metadataObject, objectName, metadataField, name) == null)
            {
                this.Add(new StatsField(SQLContext, metadataObject, objectName, metadataField, name));
                return 1;
            }
            return 0;
        }

        public int AddColumns(StatsFields statsFields)
        {
            int count = 0;
            foreach (StatsField col in statsFields)
                count += AddColumnIfNotExists(col.MetadataObject, col.ObjectName, col.MetadataField, col.FieldName);
            return count;
        }



        #region IList<StatsField> Members

        public int IndexOf(StatsField item)
        {
            return m_items.IndexOf(item);
        }

        public void Insert(int index, StatsField item)
        {
            m_items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            StatsField item = this[index];
            m_items.RemoveAt(index);
            item.Dispose();
        }

        public StatsField this[int index]
        {
            get { return m_items[index]; }
            set { SetItem(index, value); }
        }

        #endregion

        #region ICollection<StatsField> Members

        public void Add(StatsField item)
        {
            m_items.Add(item);
        }

        public void Clear()
        {
            foreach (StatsField col in this)
                col.Dispose();
            m_items.Clear();
        }

        public bool Contains(StatsField item)
        {
            return m_items.Contains(item);
        }

        public void CopyTo(StatsField[] array, int arrayIndex)
        {
            m_items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(StatsField item)
        {
            bool result = m_items.Remove(item);
            if (result)
                item.Dispose();
            return result;
        }

        #endregion

        private void SetItem(int index, StatsField value)
        {
            StatsField item = this[index];
            m_items[index] = value;
            item.Dispose();
        }

        #region IEnumerable<StatsField> Members

        public System.Collections.Generic.IEnumerator<StatsField> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }

    public class StatsObject : IDisposable
    {
        private readonly BaseSQLContext m_sqlContext;
        private MetadataObject m_metadataObject;
        private readonly SQLQualifiedName m_objectName;
        private readonly AstIdentifierList m_aliases;

        public BaseSQLContext SQLContext
        {
            get { return m_sqlContext; }
        }

        public MetadataObject MetadataObject
        {
            get { return m_metadataObject; }
        }

        public SQLQualifiedName ObjectName
        {
            get { return m_objectName; }
        }

        public AstIdentifierList Aliases
        {
            get { return m_aliases; }
        }

        public StatsObject(BaseSQLContext sqlContext, MetadataObject metadataObject, SQLQualifiedName name)
        {
            m_sqlContext = sqlContext;
            m_metadataObject = metadataObject;
            m_objectName = name.Clone(SQLContext);
            m_aliases = new AstIdentifierList(SQLContext);
        }

        public void Dispose()
        {
            m_objectName.Dispose();
            m_aliases.Dispose();
        }
    }

    public class StatsObjects : System.Collections.Generic.IList<StatsObject>, IDisposable
    {
        private readonly BaseSQLContext m_sqlContext;
        private readonly System.Collections.Generic.List<StatsObject> m_items;

        public BaseSQLContext SQLContext
        {
            get { return m_sqlContext; }
        }

        public StatsObjects(BaseSQLContext sqlContext)
        {
            m_sqlContext = sqlContext;
            m_items = new System.Collections.Generic.List<StatsObject>();
        }

        public void Dispose()
        {
            Clear();
        }

        private StatsObject FindObject(MetadataObject metadataObject, SQLQualifiedName name)
        {
            if (metadataObject != null)
            {
                foreach (StatsObject obj in this)
                    if (obj.MetadataObject == metadataObject)
                        return obj;
            }
            else
                foreach (StatsObject obj in this)
                    if (obj.MetadataObject == null && SQLContext.IsQualifiedNamesEqual(obj.ObjectName, name))
                        return obj;
            return null;
        }

        public void Assign(object source)
        {
            StatsObjects objs = source as StatsObjects;
            if (objs != null)
            {
                Clear();
                foreach (StatsObject obj in objs)
                {
                    StatsObject objectItem = new StatsObject(SQLContext, obj.MetadataObject, obj.ObjectName);
                    Add(objectItem);
                    for (int i = 0; i < obj.Aliases.Count; i++)
                        objectItem.Aliases.Add(obj.Aliases[i].Clone(SQLContext));
                }
            }
        }

        public int AddObjectIfNotExists(MetadataObject metadataObject, SQLQualifiedName name, SQLAliasObjectAlias alias)
        {
            StatsObject obj = FindObject(metadataObject, name);
            int result;
            if (obj == null)
            {
                obj = new StatsObject(SQLContext, metadataObject, name);
                this.Add(obj);
                result = 1;
            }
            else
                result = 0;

            if (alias != null && alias.Alias != null && !alias.Alias.IsEmpty())
                if (obj.Aliases.FindByIdToken(alias.Alias) == -1)
                    obj.Aliases.Add(alias.Alias.Clone(SQLContext));
            return result;
        }

        public int AddObjects(StatsObjects statsObjects)
        {
            int count = 0;
            foreach (StatsObject obj in statsObjects)
            {
                StatsObject objectItem = FindObject(obj.MetadataObject, obj.ObjectName);
                if (objectItem == null)
                {
                    objectItem = new StatsObject(SQLContext, obj.MetadataObject, obj.ObjectName);
                    Add(objectItem);
                    ++count;
                }
                for (int i = 0; i < obj.Aliases.Count; i++)
                    if (objectItem.Aliases.FindByIdToken(obj.Aliases[i]) == -1)
                        objectItem.Aliases.Add(obj.Aliases[i].Clone(SQLContext));
            }
            return count;
        }

        #region IList<StatsObject> Members

        public int IndexOf(StatsObject item)
        {
            return m_items.IndexOf(item);
        }

        public void Insert(int index, StatsObject item)
        {
            m_items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            StatsObject item = this[index];
            m_items.RemoveAt(index);
            item.Dispose();
        }

        public StatsObject this[int index]
        {
            get { return m_items[index]; }
            set { SetItem(index, value); }
        }

        #endregion

        #region ICollection<StatsObject> Members

        public void Add(StatsObject item)
        {
            m_items.Add(item);
        }

        public void Clear()
        {
            foreach (StatsObject obj in m_items)
                obj.Dispose();
            m_items.Clear();
        }

        public bool Contains(StatsObject item)
        {
            return m_items.Contains(item);
        }

        public void CopyTo(StatsObject[] array, int arrayIndex)
        {
            m_items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(StatsObject item)
        {
            bool result = m_items.Remove(item);
            if (result)
                item.Dispose();
            return result;


        }

        #endregion

        private void SetItem(int index, StatsObject value)
        {
            StatsObject item = this[index];
            m_items[index] = value;
            item.Dispose();

        }

        #region IEnumerable<StatsObject> Members

        public System.Collections.Generic.IEnumerator<StatsObject> GetEnumerator()
        {
            return m_items.GetEnumerator();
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
