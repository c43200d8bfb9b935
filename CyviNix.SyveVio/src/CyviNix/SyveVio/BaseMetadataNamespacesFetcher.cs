/*
 * Reads and writes aggregate metadata items as XML, and fills a metadata list with namespaces
 * taken from a record source that subclasses provide. MetadataAggregate writes one element named
 * after its lowercased type, with optional attributes and a user-data child, and reads the same
 * shape back. BaseMetadataNamespacesFetcher is a template: LoadMetadata calls Init, then asks
 * NextRecord for each record while the container is not aborting, and always calls Close at the
 * end. For each record it looks up or creates a namespace and fills Default, System and
 * Description through the Calc hooks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CyviNix.SyveVio
{
    public class MetadataAggregate : MetadataItem
    {
        public MetadataAggregate(MetadataList parentList) : base(parentList, MetadataType.Aggregate)
        {
        }

        protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
        {
            return new MetadataAggregate(parentList);
        }

        /// <summary>
        /// Default and System are written only when true, as "True" because of the invariant
        /// culture; AltName and UserData are written only when non-empty, so an absent attribute
        /// means false or empty when read back. The itemsToSave argument is not read here.
        /// </summary>
        public override void WriteXMLNode(XmlWriter writer, ICollection<MetadataItem> itemsToSave = null)
        {
            writer.WriteStartElement(Type.ToString().ToLower());
            writer.WriteAttributeString(Constants.AttributeNameAttribute, Name);
            if (!string.IsNullOrEmpty(AltName))
            {
                writer.WriteAttributeString(Constants.AttributeAltNameAttribute, AltName);
            }
            if (Default)
            {
                writer.WriteAttributeString(Constants.AttributeDefaultAttribute, Default.ToString(CultureInfo.InvariantCulture));
            }
            if (this.System)
            {
                writer.WriteAttributeString(Constants.AttributeSystemAttribute, this.System.ToString(CultureInfo.InvariantCulture));
            }
            if (!string.IsNullOrEmpty(UserData))
            {
                writer.WriteElementString(Constants.StringUserData, UserData);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on the start element; unknown attributes are skipped. bool.Parse
        /// accepts "True" or "False" in any case and throws FormatException for other text.
        /// </summary>
        public override void ReadXMLNode(XmlReader reader)
        {
            while (reader.MoveToNextAttribute())
            {
                if (reader.Name == Constants.AttributeNameAttribute)
                {
                    Name = reader.Value;
                }
                else if (reader.Name == Constants.AttributeAltNameAttribute)
                {
                    AltName = reader.Value;
                }
                else if (reader.Name == Constants.AttributeDefaultAttribute)
                {
                    Default = bool.Parse(reader.Value);
                }
                else if (reader.Name == Constants.AttributeSystemAttribute)
                {
                    this.System = bool.Parse(reader.Value);
                }
            }
            // Moves the reader back from the last attribute to the element, so IsEmptyElement
            // describes the element and not an attribute.
            reader.MoveToElement();
            if (!reader.IsEmptyElement)
            {
                // Reads children only while they sit deeper than this element, so the loop stops
                // at this element's end tag and never consumes a sibling; children other than the
                // user-data element are skipped.
                int depth = reader.Depth;
                while (reader.Read() && reader.Depth > depth)
                {
                    if (reader.IsStartElement())
                    {
                        if (reader.LocalName == Constants.StringUserData)
                        {
                            UserData = reader.ReadString();
                        }
                    }
                }
            }
        }
    }

    public abstract class BaseMetadataNamespacesFetcher : IDisposable
    {
        public MetadataList Namespaces
        {
            get
            {
                return this.namespaces;
            }
        }

        public MetadataType NamespaceType
        {
            get
            {
                return this.namespaceType;
            }
        }

        public MetadataLoadingOptions LoadingOptions
        {
            get
            {
                return this.loadingOptions;
            }
            set
            {
                this.loadingOptions = value;
            }
        }

        public bool TrimSpaces
        {
            get
            {
                return this.trimSpaces;
            }
            set
            {
                this.trimSpaces = value;
            }
        }

        public MetadataNameList DefaultNamespaces
        {
            get
            {
                return this.defaultNamespaces;
            }
        }

        public MetadataNameList SystemNamespaces
        {
            get
            {
                return this.systemNamespaces;
            }
        }

        public bool AllDefault
        {
            get
            {
                return this.allDefault;
            }
            set
            {
                this.allDefault = value;
            }
        }

        /// <summary>
        /// Both name lists are built on the parent's SQL context, so the namespaces list must
        /// already have a Parent when the fetcher is constructed.
        /// </summary>
        protected BaseMetadataNamespacesFetcher(MetadataList namespaces, MetadataType namespaceType, MetadataLoadingOptions loadingOptions)
        {
            this.namespaces = namespaces;
            this.namespaceType = namespaceType;
            this.loadingOptions = loadingOptions;
            this.defaultNamespaces = new MetadataNameList(namespaces.Parent.SQLContext);
            this.systemNamespaces = new MetadataNameList(namespaces.Parent.SQLContext);
        }

        public void Dispose()
        {
            Helpers.Free<MetadataNameList>(ref this.defaultNamespaces);
            Helpers.Free<MetadataNameList>(ref this.systemNamespaces);
        }

        public virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }

        /// <summary>
        /// Returning null from an override makes LoadMetadata skip the current record.
        /// </summary>
        protected virtual string CalcNamespaceName()
        {
            return "";
        }

        protected virtual bool CalcNamespaceDefault(string name)
        {
            // AllDefault short-circuits the lookup, so every namespace counts as default when it
            // is set.
            return this.allDefault || this.DefaultNamespaces.FindIndex(name) != -1;
        }

        protected virtual bool CalcNamespaceSystem(string name)
        {
            return this.SystemNamespaces.FindIndex(name) != -1;
        }

        protected virtual string CalcNamespaceDescription()
        {
            return "";
        }

        /// <summary>
        /// Not called by LoadMetadata; subclasses use it on names they read. With TrimSpaces set, a
        /// null name throws NullReferenceException.
        /// </summary>
        protected string TrimName(string name)
        {
            if (this.TrimSpaces)
            {
                return name.Trim();
            }
            return name;
        }

        /// <summary>
        /// The base returns false, so LoadMetadata on an unextended fetcher calls Init and Close
        /// and adds nothing.
        /// </summary>
        protected virtual bool NextRecord()
        {
            return false;
        }

        /// <summary>
        /// Close runs in the finally block even when NextRecord or a hook throws, so an override
        /// can release what Init opened.
        /// </summary>
        public void LoadMetadata()
        {
            this.Init();
            try
            {
                MetadataContainer metadataContainer = this.Namespaces.Parent.MetadataContainer;
                while (!metadataContainer.IsAborting && this.NextRecord())
                {
                    string namespaceName = this.CalcNamespaceName();
                    // A null or empty schema name is replaced by the syntax provider's name for
                    // the empty schema; for other types an empty name goes through unchanged and
                    // only null is skipped.
                    if (this.NamespaceType == MetadataType.Schema && string.IsNullOrEmpty(namespaceName))
                    {
                        namespaceName = this.Namespaces.SQLContext.SyntaxProvider.GetEmptySchemaName();
                    }
                    if (namespaceName != null)
                    {
                        MetadataNamespace metadataNamespace = this.Namespaces.FindItem<MetadataNamespace>(namespaceName, this.NamespaceType);
                        bool isNew = metadataNamespace == null;
                        if (isNew)
                        {
                            metadataNamespace = new MetadataNamespace(this.Namespaces, this.NamespaceType);
                            metadataNamespace.Name = namespaceName;
                        }
                        // Values on an existing namespace are only raised, never lowered: a
                        // namespace already marked Default stays Default even when
                        // CalcNamespaceDefault returns false, and a description is filled only
                        // while empty. For example, two records named "dbo" give one namespace,
                        // and the second record can only turn flags on.
                        using (metadataNamespace.GetUpdateRegion())
                        {
                            if (!metadataNamespace.Default)
                            {
                                metadataNamespace.Default = this.CalcNamespaceDefault(namespaceName);
                            }
                            if (!metadataNamespace.System)
                            {
                                metadataNamespace.System = this.CalcNamespaceSystem(namespaceName);
                            }
                            if (string.IsNullOrEmpty(metadataNamespace.Description))
                            {
                                metadataNamespace.Description = this.CalcNamespaceDescription();
                            }
                        }
                        // A new namespace is added to the list only after its update region has
                        // closed, so it joins the list with its flags already set.
                        if (isNew)
                        {
                            this.Namespaces.Add(metadataNamespace);
                        }
                    }
                }
            }
            finally
            {
                this.Close();
            }
        }

        private MetadataList namespaces;
        private MetadataType namespaceType;
        private MetadataLoadingOptions loadingOptions;
        private bool trimSpaces;
        private MetadataNameList defaultNamespaces;
        private MetadataNameList systemNamespaces;
        private bool allDefault;
    }
}
