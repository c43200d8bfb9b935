/*
 * Describes one writable, string-typed property of CriteriaItem for System.ComponentModel
 * consumers such as data binding, identified only by the name given to the constructor. The base
 * receives a null attribute array, so the descriptor carries no attributes, and it reports that
 * the value can neither be reset nor needs serializing.
 */
using System;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    public class CriteriaItemPropertyDescriptor : PropertyDescriptor
    {
        public CriteriaItemPropertyDescriptor(string name)
            : base(name, null)
        {
        }

        public override Type ComponentType { get { return typeof(CriteriaItem); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return typeof(string); } }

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
