/*
 * Presents a CriteriaList to binding code as an ArrayList that also implements ITypedList, so the
 * list supplies its own property descriptors rather than having them inferred from its items. The
 * wrapped list is fixed at construction, and Count and index reads pass straight through to it.
 * The descriptor collection is built once and cached.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    public class CriteriaListProxy : ArrayList, ITypedList
    {
        private readonly CriteriaList _criteriaList;
        public CriteriaList CriteriaList { get { return _criteriaList; } }
        private PropertyDescriptorCollection _propertyCollection;

        public CriteriaListProxy(CriteriaList criteriaList)
        {
            _criteriaList = criteriaList;

            PreparePropertiesCollection();
        }

        /// <summary>
        /// The constructor calls this, so GetItemProperties never returns null. Calling it again
        /// replaces the cached collection with a freshly built one.
        /// </summary>
        public void PreparePropertiesCollection()
        {
            var descriptors = new List<CriteriaItemPropertyDescriptor>();
            _propertyCollection = new PropertyDescriptorCollection(descriptors.ToArray());
        }

        #region ITypedList Members

        /// <summary>
        /// listAccessors is ignored, so a request for a nested list's properties gets the same
        /// collection as the top level.
        /// </summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return _propertyCollection;
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "a";
        }
        #endregion


        public override int Count { get { return CriteriaList.Count; } }

        public override object this[int index]
        {
            get
            {
                return CriteriaList[index];
            }
            set
            {
            }
        }
    }
}
