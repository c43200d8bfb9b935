/*
 * Presents a QueryColumnList to data-binding consumers as an ArrayList that also implements
 * ITypedList. The proxy stores no items of its own: Count and the indexer read through to the
 * wrapped list, and the binding schema comes from a property descriptor collection built in the
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Binding=System.Windows.Forms.Binding;

namespace CyviNix.SyveVio
{
    using PropertyDescriptorCollection = System.ComponentModel.PropertyDescriptorCollection;

    public class QueryColumnListProxy : ArrayList, ITypedList
    {
        readonly QueryColumnList _queryColumnList;

        public QueryColumnList QueryColumnList
        {
            get { return _queryColumnList; }
        }

        public QueryColumnListProxy(QueryColumnList queryColumnList)
        {
            this._queryColumnList = queryColumnList;
            PreparePropertiesCollection();
        }

        private PropertyDescriptorCollection _props;

        /// <summary>
        /// Replaces the cached descriptor collection returned by GetItemProperties; the constructor
        /// calls it once.
        /// </summary>
        public void PreparePropertiesCollection()
        {
            List<CriteriaItemPropertyDescriptor>L = new List<CriteriaItemPropertyDescriptor>();

            this._props = new PropertyDescriptorCollection(L.ToArray());
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // Returns the same cached collection for any listAccessors, so nested accessors get no
            // separate schema.
            return this._props;
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "";
        }

        public override int Count
        {
            get
            {
                // Reads through to the wrapped list, so the count always follows it while the
                // ArrayList's own storage stays empty.
                return QueryColumnList.Count;
            }
        }

        public override object this[int index]
        {
            get
            {
                // Reads are delegated to the wrapped list by index.
                return QueryColumnList[index];
            }
            set
            {
                ;
            }
        }
    }

        /// <summary>
        /// Describes a writable, string-valued property on QueryColumnListItem components, created
        /// by name; it reports no reset and no serialization.
        /// </summary>
        public class CriteriaItemPropertyDescriptor : PropertyDescriptor
        {
            public CriteriaItemPropertyDescriptor(string name)
                : base(name, null)
            {
            }

            public override System.Type ComponentType
            {
                get { return typeof(QueryColumnListItem); }
            }

            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override System.Type PropertyType
            {
                get { return typeof(string); }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {

            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            public override object GetValue(object component)
            {
                return null;
            }

            public override void SetValue(object component, object value)
            {
            }
        }
}
