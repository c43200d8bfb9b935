/*
 * Resolves a client's tree navigation request against the session's metadata structure and returns
 * the selection chain plus one page of items. TreeSelectProcess turns either the posted selects or
 * a slash-separated path into a list of selected values. TreeFillSelect consumes that list one
 * level at a time to find the active folder. ExchangeTreeRefreshItems then collects, sorts,
 * filters and pages the items beneath that folder. Folder detection, child loading and Guid lookup
 * all go through the session item captured in the constructor, and the comparer classes order the
 * returned items.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;

namespace CyviNix.SyveVio.Web.Server
{
    using CyviNix.SyveVio.Web.Server.Models;
    /// <summary>
    /// Helper class for merging incoming JSON with the server metadata structure
    /// </summary>
    internal class MetadataTree
    {
        /// <summary>
        /// Session state used by every call: the hash store for Guids, the tree options, the paging
        /// sizes, and the object locked while items are listed.
        /// </summary>
        SessionStoreItem _current;
        QueryBuilder _queryBuilder;

        public MetadataTree(SessionStoreItem current)
        {
            _current = current;
            _queryBuilder = _current.QueryBuilder;
        }

        public ExchangeTreeDto TreeSelectProcess(ExchangeTreeDto intputTreeDto, string path)
        {
            if (intputTreeDto == null)
                intputTreeDto = new ExchangeTreeDto();

            var outputTreeDto = new ExchangeTreeDto();

            List<string> selectedPath =  new List<string>();

            // Posted selects take precedence over the path. The path is split on both slash kinds
            // with empty segments dropped, so "db/dbo//" gives ["db", "dbo"].
            if (intputTreeDto.Selects.Count > 0)
            {
                foreach (var select in intputTreeDto.Selects)
                {
                    selectedPath.Add(select.SelectedValue);
                }
            }
            else
            if (!String.IsNullOrEmpty(path))
            {
                selectedPath =  new List<string>(path.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries));
           }

            // TreeFillSelect empties selectedPath as it goes and returns the deepest folder it
            // reached, or the root when the first level does not match.
            var parent = TreeFillSelect(_queryBuilder.MetadataStructure, selectedPath, outputTreeDto);

            ExchangeTreeRefreshItems(parent, intputTreeDto, outputTreeDto);

            return outputTreeDto;
        }

        /// <summary>
        /// Each call takes the first remaining value off the list, shortening the list in place,
        /// and records it against the current node. The value "*" stops descent here. Otherwise a
        /// lone child folder is entered when AutoExpandSingleNode is set, or else the child whose
        /// hash-store Guid string, caption or metadata name equals the value. A node without child
        /// folders is returned without recording a select.
        /// </summary>
        MetadataStructureItem TreeFillSelect(MetadataStructureItem parent, List<string> selectedValueOrigin, ExchangeTreeDto outputData)
        {
            if (parent == null)
                return null;

            List<MetadataStructureItem> childFolders = GetFolderChildFolders(parent);

            if (childFolders.Count == 0)
                return parent;

            MetadataStructureItem active = null;

            string selectedValue = "";

            if (selectedValueOrigin.Count > 0)
            {
                selectedValue = selectedValueOrigin[0];
                selectedValueOrigin.RemoveAt(0);
            }

            if (selectedValue != "*")
            {
                if (childFolders.Count == 1 && _current.AutoExpandSingleNode)
                {
                    active = childFolders[0];
                }
                else
                if (!String.IsNullOrEmpty(selectedValue))
                {
                    active = childFolders.Find(
                        f => selectedValue == _current.HashStore.GetGuid(f, HashStoreType.MetaData).ToString() || f.Caption == selectedValue || (f.MetadataItem != null && selectedValue == f.MetadataItem.Name));
                }
            }
            // Recorded even when nothing matched, so the output shows the level where navigation
            // stopped.
            outputData.Selects.Add(new TreeSelectDto(parent, selectedValue));

            if (active != null)
            {
                return TreeFillSelect(active, selectedValueOrigin, outputData);
            }
            else
            {
                return parent;
            }
        }

        /// <summary>
        /// Any exception from loading or enumerating children ends collection and returns the
        /// folders gathered so far, so a failing node behaves as a leaf in TreeFillSelect.
        /// </summary>
        List<MetadataStructureItem> GetFolderChildFolders(MetadataStructureItem parent)
        {
            var items = new List<MetadataStructureItem>();

            if (parent == null)
                return items;

            try
            {
                parent.LoadChildItems();

                foreach (var item in parent.Items)
                {
                    if (isFolder(item))
                        items.Add(item);
                }
            }
            catch (Exception)
            {
            }

            return items;
        }

        bool isFolder(MetadataStructureItem item)
        {
            var metadataItem = item.MetadataItem;

            // no metadata item associated - always folder
            if (metadataItem == null)
            {
                return true;
            }

            // These container types are navigated as folders; every other metadata type is listed
            // as an item instead.
            switch (metadataItem.Type)
            {
                case MetadataType.Root:
                case MetadataType.Server:
                case MetadataType.Database:
                case MetadataType.Schema:
                case MetadataType.Package:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fills outputTreeDto with one window of items under activeItem, plus the total match
        /// count and whether more matches exist beyond the window.
        /// </summary>
        void ExchangeTreeRefreshItems(MetadataStructureItem activeItem, ExchangeTreeDto intputTreeDto, ExchangeTreeDto outputTreeDto)
        {
            outputTreeDto.Items = new List<DataSourceDto>();

            Regex rgx = null;
            if (!String.IsNullOrEmpty(intputTreeDto.Filter))
            {
                // The one-second match timeout limits how long a client-supplied pattern can run.
                // A filter that is not a valid expression is matched as plain text.
                rgx = MetadataTreeView.CreateFilter(intputTreeDto.Filter);
                // With a filter the list is always flagged incomplete, whatever the match count.
                outputTreeDto.ItemsListIncomplete = true;
            }

            lock (_current)
            {
                var itemsStart = 0;
                if (intputTreeDto.ItemsStart.HasValue)
                    itemsStart = intputTreeDto.ItemsStart.Value;
                
                outputTreeDto.ItemsStart = itemsStart;

                var expanded = false;
                // A "*" recorded for the active node makes CollectItems list the whole subtree,
                // not just the direct children.
                var treeSelect = outputTreeDto.Selects.Find(s => (s.Guid != null && s.Guid.Value == _current.HashStore.GetGuid(activeItem, HashStoreType.MetaData)));
                if (treeSelect != null)
                {
                    expanded = treeSelect.GetSelectedValue() == "*";
                }

                // The window holds PreloadedPagesCount pages. With 2 pages of 50 and ItemsStart
                // 100, max is 200, and matches with zero-based index 100 to 199 are returned.
                var preloadedItems = _current.PreloadedPagesCount * _current.ItemsPerPage;
                var max = itemsStart + preloadedItems;
                var filteredItemsCount = 0;

                var items = CollectItems(activeItem, expanded);
                    
                // Any other sorting type keeps the depth-first order produced by CollectItems.
                switch (_current.MetadataItemsSortingType)
                {
                    case ObjectsSortingType.Name:
                    case ObjectsSortingType.NameExceptFields:
                        items.Sort(new SortByNameCompare());
                        break;
                    case ObjectsSortingType.TypeName:
                    case ObjectsSortingType.TypeNameExceptFields:
                        items.Sort(new SortByTypeNameCompare());
                        break;
                }

                foreach (var item in items)
                {
                    bool matched;
                    try
                    {
                        matched = (rgx == null) || rgx.Match(item.Name).Success;
                    }
                    catch (RegexMatchTimeoutException)
                    {
                        // On a regex timeout the scan stops, so ItemsCount covers only the items
                        // checked before it.
                        break;
                    }

                    if (matched)
                    {
                        filteredItemsCount++;

                        // filteredItemsCount - 1 is the zero-based index of this match among all
                        // matches, not among all items.
                        if (filteredItemsCount - 1 >= itemsStart && filteredItemsCount - 1 < max)
                        {
                            outputTreeDto.Items.Add(item);
                        }
                    }
                }

                // Set when matches run past the window: 250 matches give a last index of 249,
                // which is at least 200.
                if ((filteredItemsCount - 1) >= max)
                {
                    outputTreeDto.ItemsListIncomplete = true;
                }

                outputTreeDto.ItemsCount = filteredItemsCount;
                outputTreeDto.Filter = intputTreeDto.Filter;
            }
        }

        /// <summary>
        /// Loads the node's children and keeps each one whose metadata type has a bit in the 0x21E0
        /// mask. Other children are descended into only when recursive, so the qualifying items
        /// inside them are gathered depth-first.
        /// </summary>
        List<DataSourceDto> CollectItems(MetadataStructureItem activeItem, bool recursive)
        {
            var items = new List<DataSourceDto>();
           
            activeItem.LoadChildItems();

            var folderCount = 0;

            foreach (var item in activeItem.Items)
            {
                folderCount++;

                var metadataItem = item.MetadataItem;
                if ((metadataItem != null) && (((int)metadataItem.Type & 0x21E0) != 0))
                {
                    items.Add(new DataSourceDto(item, _current.FieldListOptions));
                }
                else
                if (recursive)
                {
                    items.AddRange(CollectItems(item, recursive));
                }
            }

            return items;
        }
    }

    /// <summary>
    /// Ranks object type names case-insensitively, treating singular and plural alike. Any other
    /// name gets 0 and so sorts before tables.
    /// </summary>
    class MetadataObjectTypeComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return GetNum(x) - GetNum(y);
        }

        private int GetNum(string s)
        {
            switch (s.ToLower())
            {
                case "table":
                case "tables":
                    return 1;
                case "view":
                case "views":
                    return 2;
                case "procedure":
                case "procedures":
                    return 3;
                case "synonym":
                case "synonyms":
                    return 4;
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Null entries sort first. Names compare ignoring case, using NameNotQuoted only when both
    /// sides have one.
    /// </summary>
    class SortByNameCompare : IComparer<DataSourceDto>
    {
        int IComparer<DataSourceDto>.Compare(DataSourceDto o1, DataSourceDto o2)
        {
            if (o1 == null)
                return -1;

            if (o2 == null)
                return 1;

            if (!String.IsNullOrEmpty(o1.NameNotQuoted) && !String.IsNullOrEmpty(o2.NameNotQuoted))
                return String.Compare(o1.NameNotQuoted, o2.NameNotQuoted, true);

            return String.Compare(o1.Name, o2.Name, true);
        }
    }

    class SortByTypeNameCompare : IComparer<DataSourceDto>
    {
        int IComparer<DataSourceDto>.Compare(DataSourceDto o1, DataSourceDto o2)
        {
            if (o1 == null)
                return -1;

            if (o2 == null)
                return 1;

            // Groups items by the numeric DataSourceType before applying the same name rule as
            // SortByNameCompare.
            if (o1.DataSourceType != o2.DataSourceType)
                return o1.DataSourceType - o2.DataSourceType;

            if (!String.IsNullOrEmpty(o1.NameNotQuoted) && !String.IsNullOrEmpty(o2.NameNotQuoted))
                return String.Compare(o1.NameNotQuoted, o2.NameNotQuoted, true);
            
            return String.Compare(o1.Name, o2.Name, true);
        }
    }

    class SortBySchemaTypeNameCompare : IComparer<DataSourceDto>
    {
        int IComparer<DataSourceDto>.Compare(DataSourceDto o1, DataSourceDto o2)
        {
            if (o1 == null)
                return -1;

            if (o2 == null)
                return 1;

            // Adds a case-insensitive schema comparison ahead of the type and name ordering.
            if (o1.Schema != o2.Schema)
                return String.Compare(o1.Schema, o2.Schema, true);
           
            if (o1.DataSourceType != o2.DataSourceType)
                return o1.DataSourceType - o2.DataSourceType;

            if (!String.IsNullOrEmpty(o1.NameNotQuoted) && !String.IsNullOrEmpty(o2.NameNotQuoted))
                return String.Compare(o1.NameNotQuoted, o2.NameNotQuoted, true);

            return String.Compare(o1.Name, o2.Name, true);
        }
    }
}
