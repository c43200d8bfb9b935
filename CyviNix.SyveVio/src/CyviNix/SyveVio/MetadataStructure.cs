/*
 * Holds the root of a metadata structure tree, with its display options, its item notification
 * events and its XML persistence. The constructor fills the folder captions in the options through
 * the localizer. Export writes one root element holding the auto-items flag, the filter when it
 * has entries, and every child item that is not dynamic. Import first clears the items and the
 * filter, then finds the root element and rebuilds children from its filter and item elements. The
 * XML property makes a round trip through a memory stream using these same export and import
 * paths.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents a root element in metadata structure tree
    /// </summary>
    public class MetadataStructure : MetadataStructureItem
    {
        #region Docs
        /// <summary>
        /// Configures appearance of metadata structure items
        /// </summary>
        #endregion
        private readonly MetadataStructureOptions options = new MetadataStructureOptions();

        #region Docs
        /// <summary>
        /// Creates new instance of <see cref="MetadataStructure"/>
        /// </summary>
        #endregion
        public MetadataStructure()
        {
            // The captions for the tables, views, procedures and synonyms folders come from the
            // localizer, which is given a key and a text constant from Constants.
            options.TablesFolderText = Helpers.Localizer.GetString("StringTables", Constants.strTables);
            options.ViewsFolderText = Helpers.Localizer.GetString("StringViews", Constants.strViews);
            options.ProceduresFolderText = Helpers.Localizer.GetString("StringProcedures", Constants.strProcedures);
            options.SynonymsFolderText = Helpers.Localizer.GetString("StringSynonyms", Constants.strSynonyms);
        }

        #region Docs
        /// <inheritdoc/>
        #endregion
        public override void Assign(object source)
        {
            // Only a MetadataStructure source also copies Options; any other source, including
            // null, is handed to the base Assign alone.
            MetadataStructure metadataStructureSource = source as MetadataStructure;

            if (metadataStructureSource != null)
            {
                // The base copy and the options copy happen inside one update region from
                // GetUpdateRegion, which is disposed after both are done.
                using (IDisposable updateRegion = GetUpdateRegion())
                {
                    base.Assign(source);
                    Options.Assign(((MetadataStructure)source).Options);
                }
            }
            else
            {
                base.Assign(source);
            }
        }

        #region Docs
        /// <summary>
        /// Configures appearance of metadata structure items
        /// </summary>
        #endregion
        public MetadataStructureOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                // The options instance is never replaced; values are copied into the existing
                // readonly object, so a reference taken from the getter stays current. Assigning
                // the same instance is skipped.
                if (value != options)
                    options.Assign(value);
            }
        }

        /// <summary>
        /// Each of these events is raised only through its matching Raise method below, and those
        /// methods are internal.
        /// </summary>
        public event MetadataStructureItemNotification ItemAdded;

        public event MetadataStructureItemNotification ItemUpdateStarted;

        public event MetadataStructureItemNotification ItemBinding;

        public event MetadataStructureItemNotification ItemBound;

        public event MetadataStructureItemNotification ItemUnbinding;

        public event MetadataStructureItemNotification ItemUnbound;

        public event MetadataStructureItemNotification ItemUpdated;

        public event MetadataStructureItemNotification ItemUpdateEnded;

        public event MetadataStructureItemNotification ItemRemoving;

        #region Docs
        /// <inheritdoc/>
        #endregion
        protected override bool GetIsBound()
        {
            // The root reports itself as bound in every case.
            return true;
        }

        /// <summary>
        /// Each Raise method checks for subscribers first, so raising with no handlers does
        /// nothing; handlers receive the affected item, not the root.
        /// </summary>
        internal void RaiseItemAdded(MetadataStructureItem item)
        {
            if (ItemAdded != null)
                ItemAdded(item);
        }

        internal void RaiseItemUpdateStarted(MetadataStructureItem item)
        {
            if (ItemUpdateStarted != null)
                ItemUpdateStarted(item);
        }

        internal void RaiseItemBinding(MetadataStructureItem item)
        {
            if (ItemBinding != null)
                ItemBinding(item);
        }

        internal void RaiseItemBound(MetadataStructureItem item)
        {
            if (ItemBound != null)
                ItemBound(item);
        }

        internal void RaiseItemUnbinding(MetadataStructureItem item)
        {
            if (ItemUnbinding != null)
                ItemUnbinding(item);
        }

        internal void RaiseItemUnbound(MetadataStructureItem item)
        {
            if (ItemUnbound != null)
                ItemUnbound(item);
        }

        internal void RaiseItemUpdated(MetadataStructureItem item)
        {
            if (ItemUpdated != null)
                ItemUpdated(item);
        }

        internal void RaiseItemUpdateEnded(MetadataStructureItem item)
        {
            if (ItemUpdateEnded != null)
                ItemUpdateEnded(item);
        }

        internal void RaiseItemRemoving(MetadataStructureItem item)
        {
            if (ItemRemoving != null)
                ItemRemoving(item);
        }

        internal override void WriteXMLNode(XmlWriter writer)
        {
            // Writing takes place inside an update region on this root, like reading and file
            // import.
            using (new UpdateRegion(this))
            {
                writer.WriteStartElement(Constants.strMetadataStructure);
                // The flag is written with the invariant culture as True or False, which is the
                // form bool.Parse expects when ReadXMLNode reads it back.
                writer.WriteAttributeString(Constants.strAllowChildAutoInsertHasChildren, AllowChildAutoItems.ToString(CultureInfo.InvariantCulture));
                // An empty filter writes no element; on import, a missing filter element leaves
                // the filter as ImportFromXML cleared it.
                if (MetadataFilter.Count > 0)
                    MetadataFilter.WriteXMLNode(writer);

                // Dynamic items are skipped, so only items whose IsDynamic is false are saved and
                // can come back on import.
                foreach (MetadataStructureItem item in Items)
                    if (item.IsDynamic == false)
                        item.WriteXMLNode(writer);
                writer.WriteEndElement();
            }
        }

        internal override void ReadXMLNode(XmlReader reader)
        {
            using (new UpdateRegion(this))
            {
                // Nodes before the root element are skipped, and reading goes on to the end of the
                // stream.
                while (reader.Read())
                {
                    if (reader.IsStartElement(Constants.strMetadataStructure))
                    {
                        string strAllowChildAutoInsertHasChildren = reader.GetAttribute(Constants.strAllowChildAutoInsertHasChildren);
                        // A missing attribute leaves AllowChildAutoItems unchanged; a value other
                        // than a boolean makes bool.Parse throw, and ImportFromXML wraps that
                        // exception.
                        if (strAllowChildAutoInsertHasChildren != null)
                            AllowChildAutoItems = bool.Parse(strAllowChildAutoInsertHasChildren);

                        // The root depth is saved so the inner loop stops at the first node that
                        // is no deeper than the root, which is the root's end.
                        int depth = reader.Depth;
                        while (reader.Read() && (reader.Depth > depth))
                            if (reader.IsStartElement())
                                switch (reader.LocalName)
                                {
                                    case Constants.strMetaFilter:
                                        MetadataFilter.ReadXMLNode(reader);
                                        break;
                                    case Constants.strItem:
                                        // Each item element becomes a new item that reads its own
                                        // content from the reader before it is added to Items.
                                        MetadataStructureItem item = new MetadataStructureItem();
                                        item.ReadXMLNode(reader);
                                        Items.Add(item);
                                        break;
                                }
                    }
                }
            }
        }

        #region Docs
        /// <summary>
        /// Exports metadata structure to XML file
        /// </summary>
        /// <param name="fileName">File name to export XML metadata structure to</param>
        #endregion
        public void ExportToXML(String fileName)
        {
            try
            {
                // FileMode.Create makes a new file or truncates an existing one. Any failure is
                // wrapped in a QueryBuilderException with the original message, including one
                // already raised by the stream overload.
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    ExportToXML(stream);
                    stream.Close();
                }
            }
            catch (Exception e)
            {
                throw new QueryBuilderException(e.Message, e);
            }
        }

        #region Docs
        /// <summary>
        /// Exports metadata structure to an XML stream
        /// </summary>
        /// <param name="stream">Stream to export XML metadata structure to</param>
        #endregion
        public void ExportToXML(Stream stream)
        {
            XmlWriter writer = null;
            try
            {
                // The output is indented with a single space per level.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = " ";
                writer = XmlWriter.Create(stream, settings);
                WriteXMLNode(writer);
            }
            catch (Exception e)
            {
                // The error text comes from the resource strings, and the original exception is
                // kept as the inner exception.
                throw new QueryBuilderException(ResourceStrings.GetInternedString("", 59534), e);
            }
            finally
            {
                // The writer is flushed and closed even after a failure. A writer made by
                // XmlWriter.Create with default settings leaves the underlying stream open, which
                // the xml getter relies on.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        #region Docs
        /// <summary>
        /// Stores metadata structure items as XML
        /// </summary>
        #endregion
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public string XML
        {
            // The public XML property delegates to the private xml property. It is hidden from
            // property browsers, but the designer serializes its content.
            get
            {
                return xml;
            }
            set
            {
                xml = value;
            }
        }

        string xml
        {
            get
            {
                try
                {
                    using (MemoryStream memoryStreamXML = new MemoryStream())
                    {
                        ExportToXML(memoryStreamXML);
                        // Export leaves the position at the end of the stream, so it is rewound
                        // before the text is read back.
                        memoryStreamXML.Position = 0;
                        using (StreamReader sr = new StreamReader(memoryStreamXML))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new QueryBuilderException(e.Message, e);
                }
            }
            set
            {
                // The string is encoded as UTF-8 and imported, so setting XML replaces the current
                // items and filter.
                using (MemoryStream memoryStreamXML = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(value)))
                {
                    ImportFromXML(memoryStreamXML);
                }
            }
        }

        #region Docs
        /// <summary>
        /// Import metadata structure from an XML file
        /// </summary>
        /// <param name="fileName">File name to import XML metadata structure from</param>
        #endregion
        public void ImportFromXML(String fileName)
        {
            // The whole file import runs inside one update region, and file errors are wrapped
            // with their original message.
            using (new UpdateRegion(this))
            {
                try
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        ImportFromXML(stream);
                        stream.Close();
                    }
                }
                catch (Exception e)
                {
                    throw new QueryBuilderException(e.Message, e);
                }
            }
        }

        #region Docs
        /// <summary>
        /// Import metadata structure from an XML stream
        /// </summary>
        /// <param name="stream">Stream to import XML metadata structure from</param>
        #endregion
        public void ImportFromXML(Stream stream)
        {
            XmlReader reader = null;
            try
            {
                // Clearing first makes an import replace the tree rather than merge into it. If
                // reading fails later, the tree keeps whatever was read before the failure.
                Items.Clear();
                MetadataFilter.Clear();
                reader = XmlReader.Create(stream);
                ReadXMLNode(reader);
            }
            catch (Exception e)
            {
                throw new QueryBuilderException(ResourceStrings.GetInternedString("", 58021), e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        #region Docs
        /// <summary>
        /// Sends the refresh request to all unloaded child metadata structure items
        /// </summary>
        #endregion
        public void Refresh()
        {
            // Child items are unloaded and then loaded again, so their loaded content is rebuilt.
            UnloadChildItems();
            LoadChildItems();
        }

        #region Docs
        /// <summary>
        /// Removes all items from the metadata structure tree
        /// </summary>
        #endregion
        public void Clear()
        {
            // Only the items are removed; the metadata filter and the options are left as they
            // were.
            Items.Clear();
        }
    }
}
