using System.Xml;

namespace CyviNix.SyveVio.QueryTransformer
{
    /// <summary>
    /// Represents a filter condition that was applied to an output column or a table column. 
    /// To add a new child condition use the <see cref="T:CyviNix.SyveVio.QueryTransformer.FilterConditionJunction" /> class. 
    /// </summary>
    public abstract class FilterCondition : UpdatablePersistent {
        /// <summary>
        /// Returns object value expression.
        /// </summary>
        protected abstract string GetCondition();

        /// <summary>
        /// Returns "condition" expression. 
        /// </summary>
        public string Condition {
            get { return GetCondition(); }
        }

        internal abstract void WriteXMLNode(XmlWriter writer);

        internal abstract void ReadXMLNode(QueryTransformer queryTransformer, XmlReader reader);
    }
}
