/*
 * Converts a metadata tree node and, recursively, its children into a serializable tree view item.
 * Each item records its index under its parent, a path of child indices, its depth and, when there
 * is a metadata item, its names, type and session GUID. Children of expandable nodes are loaded
 * down to the session's default expand level. They are then sorted in place on the source node and
 * converted in that order. ExchangeTreeViewDto adds filter and action fields.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public class MetadataStructureItemDto
    {
        public MetadataType Type { get; set; }
        public string TypeStr { get; set; }
        public System.Collections.Generic.List<MetadataStructureItemDto> Items;
        public int Index { get; set; }
        public string Caption { get; set; }
        public string NameFull { get; set; }
        public string Path { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public bool HasChild { get; set; }
        public bool IsLoaded { get; set; }
        public bool IsMetadataObject { get; set; }
        public string QualifiedName { get; set; }
        public int Level { get; set; }
        public string FullQualifiedName { get; set; }
        public bool IsExpandable { get; set; }
        public System.Nullable<System.Guid> MetadataGuid { get; set; }

        internal MetadataStructureItemDto()
        {
        }

        /// <summary>
        /// The root has no parent and gets index -1.
        /// </summary>
        public MetadataStructureItemDto(MetadataStructureItem item) : this(item, item.Parent != null ? item.Parent.Items.IndexOf(item) : -1)
        {
        }

        public MetadataStructureItemDto(MetadataStructureItem item, int index)
        {
            Index = index;
            Caption = item.Caption;
            Path = GetPathFull(item);
            Level = GetLevel(item);
            IsExpandable = true;

            MetadataItem metadataItem = item.MetadataItem;
            if (metadataItem != null)
            {
                // TypeStr is the lower-cased enum name. The Type flags are tested below against
                // the Objects and Namespaces masks.
                TypeStr = metadataItem.Type.ToString().ToLower();
                Type = metadataItem.Type;
                if (string.IsNullOrEmpty(Caption))
                {
                    Caption = item.GetDisplayCaption();
                }
                Name = metadataItem.Name;
                NameFull = metadataItem.NameFull;
                Description = metadataItem.Description;
                IsMetadataObject = (metadataItem.Type & MetadataType.Objects) != 0;
                QualifiedName = metadataItem.GetQualifiedNameSQL(null, metadataItem.SQLContext.SQLBuilderExpression);
                FullQualifiedName = metadataItem.NameFull;
                MetadataGuid = SessionStore.Current.HashStore.GetGuid(metadataItem, HashStoreType.MetaData);
                // Only namespaces (server, database, schema, package) expand by default; objects
                // expand only when fields are shown.
                IsExpandable = (metadataItem.Type & MetadataType.Namespaces) != 0;
            }

            // Object nodes also become expandable when the session shows fields.
            if (metadataItem != null && (metadataItem.Type & MetadataType.Objects) != 0 && SessionStore.Current != null && SessionStore.Current.ShowFields)
            {
                IsExpandable = true;
            }

            // Without a session the level is 1, so expandable nodes at levels 0 and 1 load their
            // children here and deeper ones do not.
            int defExpand = 1;
            if (SessionStore.Current != null)
            {
                defExpand = SessionStore.Current.DefaultExpandLevel;
            }
            if (Level <= defExpand && IsExpandable)
            {
                item.LoadChildItems();
            }

            if (item.Items != null && item.Items.Count > 0)
            {
                if (SessionStore.Current != null)
                {
                    ObjectsSortingType sortOrder = SessionStore.Current.MetadataItemsSortingType;
                    if (sortOrder != ObjectsSortingType.None)
                    {
                        // Sorting reorders the source node's own Items list, and the indices
                        // recorded below follow that order.
                        item.Items.Sort(new MetadataStructureTreeNodeSorter(sortOrder, SessionStore.Current.MetadataItemsSortOrder));
                    }
                }

                Items = new System.Collections.Generic.List<MetadataStructureItemDto>(item.Items.Count);

                for (int i = 0; i < item.Items.Count; i++)
                {
                    MetadataStructureItem childItem = item.Items[i];
                    Items.Add(new MetadataStructureItemDto(childItem, i));
                }
            }

            // Read after the optional load above, so it reflects it.
            IsLoaded = item.IsChildItemsLoaded;
        }

        /// <summary>
        /// Example: the second child of the root's first child gives "/0/1", and the root gives an
        /// empty string.
        /// </summary>
        private string GetPathFull(MetadataStructureItem item)
        {
            if (item != null && item.Parent != null)
            {
                return GetPathFull(item.Parent) + "/" + item.Parent.Items.IndexOf(item);
            }
            return string.Empty;
        }

        /// <summary>
        /// Depth from the root, which is level 0.
        /// </summary>
        private int GetLevel(MetadataStructureItem item)
        {
            if (item != null && item.Parent != null)
            {
                return GetLevel(item.Parent) + 1;
            }
            return 0;
        }

        /// <summary>
        /// Gives only the last path step, such as "/1".
        /// </summary>
        private string GetPathRelative(MetadataStructureItem item)
        {
            if (item != null && item.Parent != null)
            {
                return "/" + item.Parent.Items.IndexOf(item);
            }
            return string.Empty;
        }
    }

    public class ExchangeTreeViewDto : MetadataStructureItemDto
    {
        public ExchangeTreeViewDto()
            : base()
        {
        }

        public ExchangeTreeViewDto(MetadataStructureItem item) : base(item)
        {
        }

        public ExchangeTreeViewDto(MetadataStructureItem item, int index) : base(item, index)
        {
        }

        public bool IsFiltered { get; set; }
        public string Action = "";
        public string Filter = "";
    }
}
