/*
 * Keeps an ordered list of SQL identifier tokens on top of a base collection that stores items
 * untyped, casting each back to AstTokenIdentifier. New items come from the base Add or Insert and
 * are then filled from a string or an XML element. Lookups compare through the SQL context's
 * identifier equality, not raw text. XML writing emits one child per item; reading keeps only
 * children with the given item name.
 */
using System.Xml;
using Debug = System.Diagnostics.Debug;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// SQLIdentifiersCollection class describes collection of SQL identifiers
    /// </summary>
    public class SQLIdentifiersCollection : AstNodeWithCollection
    {
        public AstTokenIdentifier this[int index]
        {
            // The cast holds because the constructor registers AstTokenIdentifier as the item
            // type.
            get { return (AstTokenIdentifier)Items[index]; }
        }

        public SQLIdentifiersCollection(BaseSQLContext sqlContext) : base(sqlContext, typeof(AstTokenIdentifier)){}

        #region Internal methods

        internal XmlElement ToXmlElement(XmlDocument document, string elementName, string itemName)
        {
            XmlElement element = document.CreateElement(elementName);
            for (int i = 0; i < Count; i++)
                element.AppendChild(this[i].CreateXmlElement(document, itemName));
            return element;
        }
        internal void LoadFromXml(XmlElement element, string itemName)
        {
            // Clearing first makes loading replace the contents instead of appending to them.
            Clear();
            for (int i = 0; i < element.ChildNodes.Count; i++)
            {
                XmlElement child = (XmlElement)element.ChildNodes[i];
                // Children whose name differs from itemName are skipped and add no item.
                if (child != null && child.Name == itemName)
                {
                    AstTokenIdentifier identifier = Add();
                    identifier.LoadFromXmlElement(child);
                }
            }
        }
        #endregion

        #region Public methods
        public AstTokenIdentifier Add()
        {
            return (AstTokenIdentifier)base.Add();
        }

        public AstTokenIdentifier AddIdentifier(string identifier)
        {
            AstTokenIdentifier newId = Add();
            newId.SetTokenStr(identifier);
            return newId;   
        }

        public AstTokenIdentifier Insert(int index)
        {
            return (AstTokenIdentifier)base.Insert(index);
        }

        public bool ContainsSameId(AstTokenIdentifier identifier)
        {
            // Linear scan that stops at the first match; an empty collection returns false.
            for (int i = 0; i < Count; i++)
                if (SQLContext.IsIdentifiersEqual(this[i], identifier))
                    return true;
            return false;
        }
        public bool ContainsSameIdStr(string identifier)
        {
            // The string is parsed, quoted if needed, into a temporary identifier so it compares
            // like stored items; using disposes it after the check.
            using (AstTokenIdentifier id = SQLContext.ParseIdentifierQuoteIfNeed(identifier))
            {
                return ContainsSameId(id);
            }
        }
        #endregion
    }
}
