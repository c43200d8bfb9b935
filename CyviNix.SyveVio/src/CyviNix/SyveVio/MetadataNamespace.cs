/*
 * Writes a namespace metadata item to an XML element and reads it back. The element's tag is the
 * lower-cased type name. WriteXMLNode puts the name, alt name, default flag and system flag in
 * attributes, and the description and user data in child elements. It then writes each child item
 * except user queries, and when itemsToSave is given it skips any child not in it, together with
 * that child's subtree. ReadXMLNode reads the attributes first, then walks the nested elements,
 * builds a child item of the matching class for each and lets it read its own subtree. Once any
 * child has been read, the child list is marked as loaded for all types.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Xml;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents namespace. Namespace is the grouping element for metadata items, that is used to being in <see cref="MetadataContainer"/>
    /// </summary>
    [DebuggerDisplay("MetadataNamespace - Name: {Name}")]
    public sealed class MetadataNamespace : MetadataItem
    {
        public MetadataNamespace(MetadataList parentList, MetadataType type)
            : base(parentList, type)
        {
        }

        protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
        {
            // Returns a new namespace with this item's Type in parentList; this method carries
            // over no name, flags or children.
            return new MetadataNamespace(parentList, Type);
        }

        /// <summary>
        /// Writes namespace's node to metadata XML
        /// </summary>
        /// <param name="writer">XML writer reference</param>
        /// <param name="itemsToSave">Specify metadata items to save, pass null for save entire metadata</param>
        public override void WriteXMLNode(XmlWriter writer, System.Collections.Generic.ICollection<MetadataItem> itemsToSave = null)
        {
            // Write namespace node
            writer.WriteStartElement(Type.ToString().ToLower());
            // The name attribute is always written. The other attributes are written only when
            // they hold a non-default value, and on reading a missing attribute leaves its
            // property unchanged.
            writer.WriteAttributeString(Constants.AttributeNameAttribute, Name);
            if (!string.IsNullOrEmpty(AltName))
                writer.WriteAttributeString(Constants.AttributeAltNameAttribute, AltName);
            // The flag is written as "True" under the invariant culture, which bool.Parse in
            // ReadXMLNode accepts.
            if (Default)
                writer.WriteAttributeString(Constants.AttributeDefaultAttribute, Default.ToString(CultureInfo.InvariantCulture));
            if (System)
                writer.WriteAttributeString(Constants.AttributeSystemAttribute, System.ToString(CultureInfo.InvariantCulture));

            // Write description
            if (!string.IsNullOrEmpty(Description))
                writer.WriteElementString(Constants.StringDescription, Description);

            // Write user data
            if (!string.IsNullOrEmpty(UserData))
                writer.WriteElementString(Constants.StringUserData, UserData);

            // Write child nodes
            foreach (MetadataItem child in Items)
                if (child.Type != MetadataType.UserQuery && (itemsToSave == null || itemsToSave.Contains(child)))
                    child.WriteXMLNode(writer, itemsToSave);

            // Closes the element only after all children are written, so child elements nest
            // inside this namespace.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads namespace's node from metadata XML
        /// </summary>
        /// <param name="reader">XML reader reference</param>
        public override void ReadXMLNode(XmlReader reader)
        {
            // Attributes are matched by exact name and any others are ignored. bool.Parse throws
            // FormatException on a flag value other than true or false.
            while (reader.MoveToNextAttribute())
            {
                if (reader.Name == Constants.AttributeNameAttribute)
                    Name = reader.Value;
                if (reader.Name == Constants.AttributeAltNameAttribute)
                    AltName = reader.Value;
                if (reader.Name == Constants.AttributeDefaultAttribute)
                    Default = bool.Parse(reader.Value);
                if (reader.Name == Constants.AttributeSystemAttribute)
                    System = bool.Parse(reader.Value);
            }

            // Moves the reader back from the last attribute to the element, where IsEmptyElement
            // and Depth describe the element itself.
            reader.MoveToElement();

            // A self-closing element has no content and no end tag, so reading on would consume
            // the next sibling.
            if (reader.IsEmptyElement)
                return;

            // Nested nodes have a greater depth. The loop ends at this element's end tag, which
            // has the same depth.
            int depth = reader.Depth;

            bool needLoadResetDefault = false;
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.IsStartElement())
                {
                    string s = reader.LocalName;

                    if (s == Constants.StringDescription)
                        Description = reader.ReadString();

                    else if (s == Constants.StringUserData)
                        UserData = reader.ReadString();

                    else
                    {
                        // The parse ignores case, so the lower-cased tags written above map back
                        // to their types. An unknown tag makes Enum.Parse throw ArgumentException.
                        MetadataType type = (MetadataType)Enum.Parse(typeof(MetadataType), s, true);
                        MetadataItem child = null;

                        // Namespace flags are tested first, then object flags, then aggregate. A
                        // type that matches none of them creates no child.
                        if ((type & MetadataType.Namespaces) > 0)
                            child = new MetadataNamespace(Items, type);

                        else if ((type & MetadataType.Objects) > 0)
                            child = new MetadataObject(Items, type);

                        else if (type == MetadataType.Aggregate)
                            child = new MetadataAggregate(Items);

                        if (child != null)
                        {
                            // The child reads its own subtree, which moves the reader forward, and
                            // is added to Items only after that.
                            child.ReadXMLNode(reader);
                            needLoadResetDefault = true;
                            Items.Add(child);
                        }
                    }
                }
            }

            // Mark child items as loaded if any were read from metadata node
            if (needLoadResetDefault)
                Items.SetLoaded(MetadataType.All, true);
        }
    }
}
