/*
 * Holds an ordered list of filter items and decides, object by object, whether a metadata object
 * passes. Filter walks the given collection and keeps each object for which IncludeObject returns
 * true. IncludeObject makes two passes over the same items: first it requires a match with at
 * least one inclusion item, when any exist, and then it drops the object if any exclusion item
 * matches it at its own level. The list subscribes to each item's Updated event when the item is
 * added and forwards changes as its own update notification. ToString, WriteXMLNode and
 * ReadXMLNode hand each item to MetadataFilterItem, and ConditionWrapper exposes a query column's
 * conditions as an indexed string list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Thin indexer view over one QueryColumnListItem: reads and writes go straight to the column's
    /// condition methods, so no condition text is stored here.
    /// </summary>
    public class ConditionWrapper
    {
        /// <summary>
        /// The wrapped column is set once in the constructor and never replaced, so every access
        /// reflects the column's current conditions.
        /// </summary>
        private QueryColumnListItem _field;

        /// <summary/>
        public ConditionWrapper(QueryColumnListItem item)
        {
            _field = item;
        }

        /// <summary/>
        public String this[int index]
        {
            get
            {
                // The index is passed through unchecked; range handling is left to
                // GetConditionString.
                return _field.GetConditionString(index);
            }
            set
            {
                // Hands the text to SetConditionFromText for that index; nothing is cached, so a
                // later get returns what GetConditionString produces rather than the assigned
                // string itself.
                _field.SetConditionFromText(index, value);
            }        
        }

        /// <summary>
        /// Condition count.
        /// </summary>
        public int Count
        {
            get
            {
                return _field.GetConditionCount();
            }
        }
    }
}

namespace CyviNix.SyveVio
{
    /// <summary>
	/// Metadata filter.
	/// </summary>
    public class MetadataFilter : UpdatableObjectList<MetadataFilterItem>
    {
        /// <summary/>
        public override void Assign(object source)
        {
            // Only a collection of filter items gets the element-by-element copy; any other source
            // is passed to the base Assign alone.
            ICollection<MetadataFilterItem> cs = source as ICollection<MetadataFilterItem>;

            if (cs == null)
            {
                base.Assign(source);
                return;
            }

            // The base copy, the Clear and all additions happen inside one update region from
            // GetUpdateRegion, which is released when the block ends.
            using (GetUpdateRegion())
            {
                base.Assign(source);

                // Existing items are dropped before copying, so afterwards the list holds one new
                // item per source item, in the source's enumeration order; an empty source leaves
                // the list empty.
                Clear();

                // Each copy is created by Add(), which makes this filter its owner, and then takes
                // its values from the source item through MetadataFilterItem.Assign.
                foreach (MetadataFilterItem mfi in cs)
                    Add().Assign(mfi);
            }
        }

        /// <summary/>
        protected override void OnItemAdded(int index, MetadataFilterItem item)
        {
            // Subscribing here ties each added item to MetadataFilterItem_Updated, so the item's
            // edits reach this list's listeners.
            item.Updated += MetadataFilterItem_Updated;
            base.OnItemAdded(index, item);
        }

        /// <summary/>
        protected override void OnItemRemoving(int index, MetadataFilterItem item)
        {
            base.OnItemRemoving(index, item);
            // Unsubscribing after the base removal keeps a removed item's later edits from raising
            // updates on this list.
            item.Updated -= MetadataFilterItem_Updated;
        }

        /// <summary>
        /// Turns an Updated event from any contained item into an update notification of the filter
        /// itself, raised inside an update region.
        /// </summary>
        private void MetadataFilterItem_Updated(object sender, EventArgs e)
        {
            using (GetUpdateRegion())
            {
                NotifyUpdated();
            }
        }
        
        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <returns>Created item.</returns>
		public MetadataFilterItem Add()
        {
            // The item is constructed with this filter as its owner before it is added, so the
            // caller gets an item with constructor defaults that is already in the list.
            MetadataFilterItem item = new MetadataFilterItem(this);
            Add(item);

            return item;
        }

        /// <summary>
        /// Inserts an item into the collection.
        /// </summary>
        /// <param name="index"></param>
        /// <returns>Created item.</returns>
        public MetadataFilterItem Insert(int index)
        {
            MetadataFilterItem item = new MetadataFilterItem(this);
            // Works like Add() but places the item at index; index bounds are those of the base
            // Insert.
            Insert(index, item);

            return item;
        }

        /// <summary>
        /// An object passes when no inclusion item exists or at least one inclusion item matches
        /// it, and no exclusion item matches it. Each item is checked against the object's own
        /// level: first the ancestor checks (MatchesServer through MatchesObject), then the mask
        /// for the object's own type, then the System/User flag.
        /// </summary>
        private bool IncludeObject(MetadataItem item)
        {
            // Starting at true means a filter with only exclusion items, or with no items at all,
            // includes everything before the exclusion pass.
            bool matchesInclusion = true;

            foreach (MetadataFilterItem mfi in this)
            {
                if (mfi.Exclude)
                    continue;

                // Once any inclusion item exists, the object must match one of them; this reset
                // makes a non-matching item count as a miss.
                matchesInclusion = false;

                switch (item.Type)
                {
                    case MetadataType.Server:
                        // A server is included when the item's Server mask matches its name and
                        // the flag for its kind is on: FlagSystem for system servers, FlagUser
                        // otherwise. Deeper masks are not consulted, so a rule aimed at objects
                        // inside a server still keeps that server.
                        matchesInclusion = Helpers.WildcardMatch(mfi.Server, item.Name, mfi.CaseSensitive)
                                && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                        break;

                    case MetadataType.Database:
                        // A failed ancestor check leaves matchesInclusion false, and the loop
                        // moves on to the next item.
                        if (!mfi.MatchesServer(item)) break;

                        matchesInclusion = Helpers.WildcardMatch(mfi.Database, item.Name, mfi.CaseSensitive)
                                && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                		break;

                    case MetadataType.Schema:
                        if (!mfi.MatchesDatabase(item)) break;

                        matchesInclusion = Helpers.WildcardMatch(mfi.Schema, item.Name, mfi.CaseSensitive)
                                && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                		break;

                    case MetadataType.Package:
                        if (!mfi.MatchesSchema(item)) break;

                        matchesInclusion = Helpers.WildcardMatch(mfi.Package, item.Name, mfi.CaseSensitive)
                                && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                		break;

                    case MetadataType.Table:
                    case MetadataType.View:
                    case MetadataType.Procedure:
                    case MetadataType.Synonym:
                        if (!mfi.MatchesPackage(item)) break;
                        
                        // The object's type must share a bit with ObjectTypes. For example, an
                        // item whose ObjectTypes has only the Table bit never includes a View,
                        // even when the Object mask matches the view's name.
                        matchesInclusion = ((mfi.ObjectTypes & item.Type) != 0) 
                                && Helpers.WildcardMatch(mfi.Object, item.Name, mfi.CaseSensitive)
                                && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                		break;

                    case MetadataType.Field:
                        // A field needs its whole chain to match, including the owning object's
                        // type and name through MatchesObject.
                        if (!mfi.MatchesObject(item)) break;
                        
                        matchesInclusion = Helpers.WildcardMatch(mfi.Field, item.Name, mfi.CaseSensitive)
                                && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                        break;

                    default:
                        // Any type not handled above always passes the inclusion step.
                        matchesInclusion = true;
                        break;
                }

                // The first matching inclusion item is enough; later ones are not evaluated.
                if (matchesInclusion)
                    break;
            }

            if (!matchesInclusion)
                return false;

            // In the exclusion pass, an item removes a container only when every mask below that
            // container's level is the any-mask constant and ObjectTypes is exactly
            // MetadataType.Objects, that is, only when the rule targets the whole container.
            bool matchesExclusion = false;

            foreach (MetadataFilterItem mfi in this)
            {
                if (mfi.Exclude)
                {
                	switch (item.Type)
                	{
                        case MetadataType.Server:
                            // For example, an exclusion item whose Object mask matches a table
                            // name, and is not the any-mask constant, drops that table but leaves
                            // its server, database, schema and package in the result.
                            matchesExclusion = 
                                    mfi.Database == Constants.sqlAnyLine
                                    && mfi.Schema == Constants.sqlAnyLine
                                    && mfi.Package == Constants.sqlAnyLine
                                    && mfi.Object == Constants.sqlAnyLine
                                    && mfi.Field == Constants.sqlAnyLine
                                    && mfi.ObjectTypes == MetadataType.Objects
                                    && Helpers.WildcardMatch(mfi.Server, item.Name, mfi.CaseSensitive)
                                    && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                			break;
                		case MetadataType.Database:
                            if (!mfi.MatchesServer(item)) break;

                			matchesExclusion = mfi.Schema == Constants.sqlAnyLine
                                    && mfi.Package == Constants.sqlAnyLine
                                    && mfi.Object == Constants.sqlAnyLine
                                    && mfi.Field == Constants.sqlAnyLine
                                    && mfi.ObjectTypes == MetadataType.Objects
                                    && Helpers.WildcardMatch(mfi.Database, item.Name, mfi.CaseSensitive)
                                    && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                            break;
                        case MetadataType.Schema:
                            if (!mfi.MatchesDatabase(item)) break;

                            matchesExclusion = mfi.Package == Constants.sqlAnyLine
                                    && mfi.Object == Constants.sqlAnyLine
                                    && mfi.Field == Constants.sqlAnyLine
                                    && mfi.ObjectTypes == MetadataType.Objects
                                    && Helpers.WildcardMatch(mfi.Schema, item.Name, mfi.CaseSensitive)
                                    && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                            break;
                        case MetadataType.Package:
                            if (!mfi.MatchesSchema(item)) break;

                            matchesExclusion = mfi.Object == Constants.sqlAnyLine
                                    && mfi.Field == Constants.sqlAnyLine
                                    && mfi.ObjectTypes == MetadataType.Objects
                                    && Helpers.WildcardMatch(mfi.Package, item.Name, mfi.CaseSensitive)
                                    && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                            break;
                        case MetadataType.Table:
                        case MetadataType.View:
                        case MetadataType.Procedure:
                        case MetadataType.Synonym:
                            if (!mfi.MatchesPackage(item)) break;

                            // An object is excluded only when the Field mask is the any-mask
                            // constant, so an exclusion aimed at specific fields never removes the
                            // object that owns them.
                            matchesExclusion = mfi.Field == Constants.sqlAnyLine
                                    && Helpers.WildcardMatch(mfi.Object, item.Name, mfi.CaseSensitive)
                                    && ((item.Type & mfi.ObjectTypes) != 0)
                                    && (item.System ? mfi.FlagSystem : mfi.FlagUser);
                            break;

                        case MetadataType.Field:
                            if (!mfi.MatchesObject(item)) break;

                            // Field exclusion checks only the ancestors and the Field mask; the
                            // System/User flags are not consulted here.
                            matchesExclusion = Helpers.WildcardMatch(mfi.Field, item.Name, mfi.CaseSensitive);
                            break;

                        default:
                            // Other types are never excluded.
                            break;
                	}
                }

                // The loop stops at the first exclusion item that matches.
                if (matchesExclusion)
                    break;
            }

            return !matchesExclusion;
        }

        /// <summary>
        /// Filters an array of items to exclude the ones that do not satisfy metadata filter.
        /// </summary>
        /// <param name="items"></param>
        public IList<MetadataItem> Filter(ICollection<MetadataItem> items)
        {
            // The result is a new list, so the input collection is left untouched and the
            // survivors keep the input's enumeration order; an empty input yields an empty list.
            IList<MetadataItem> result = new List<MetadataItem>();

            foreach (MetadataItem item in items)
                if (IncludeObject(item))
                    result.Add(item);

            return result;
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <param name="sqlContext"></param>
        /// <param name="databases"></param>
        /// <param name="fieldName"></param>
        public String GenerateFilterSQLForDatabases(BaseSQLContext sqlContext, MetadataList databases, String fieldName)
        {
        	return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <param name="sqlContext"></param>
        /// <param name="fields"></param>
        /// <param name="fieldName"></param>
        public String GenerateFilterSQLForFields(BaseSQLContext sqlContext, MetadataList fields, String fieldName)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <param name="sqlContext"></param>
        /// <param name="objects"></param>
        /// <param name="type"></param>
        /// <param name="fieldName"></param>
        public String GenerateFilterSQLForObjects(BaseSQLContext sqlContext, MetadataList objects, MetadataType type, String fieldName)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <param name="sqlContext"></param>
        /// <param name="packages"></param>
        /// <param name="fieldName"></param>
        public String GenerateFilterSQLForPackages(BaseSQLContext sqlContext, MetadataList packages, String fieldName)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <param name="sqlContext"></param>
        /// <param name="schemas"></param>
        /// <param name="fieldName"></param>
        public String GenerateFilterSQLForSchemas(BaseSQLContext sqlContext, MetadataList schemas, String fieldName)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <param name="sqlContext"></param>
        /// <param name="servers"></param>
        /// <param name="fieldName"></param>
        public String GenerateFilterSQLForServers(BaseSQLContext sqlContext, MetadataList servers, String fieldName)
        {
        	return "";
        }

        /// <summary/>
        public override String ToString()
        {
            // An empty filter is shown as the any-mask constant instead of an empty string.
            if (Count == 0)
                return Constants.sqlAnyLine;

            List<String> diff = new List<string>();

            foreach (MetadataFilterItem mfi in this)
            {
                diff.Add(mfi.ToString());
            }

            // Items are shown in list order, each through MetadataFilterItem.ToString, joined by a
            // comma and a space.
            return String.Join(", ", diff.ToArray());
        }
        
        internal virtual void WriteXMLNode(XmlWriter writer)
        {
            // Writes one container element with each item's own element nested in list order; an
            // empty filter writes an empty container.
            writer.WriteStartElement(Constants.SQLBUILDER_METADATA_FILTER);

            foreach (MetadataFilterItem mfi in this)
            {
                mfi.WriteXMLNode(writer);
            }

            writer.WriteEndElement();
        }

        internal void ReadXMLNode(XmlReader reader)
        {
            // An empty element has no item children, so the method returns without moving the
            // reader.
            if (reader.IsEmptyElement)
                return;

            // The starting depth bounds the loop: reading stops at the first node at or above the
            // container's depth, which is its end tag.
            int oldRowDepth = reader.Depth;
            while (reader.Read())
            {
                if (reader.Depth <= oldRowDepth)
                    break;

                if (reader.IsStartElement(Constants.XmlFilterItem))
                {
                    // Items read here are appended after any existing ones, because the list is
                    // not cleared first. Each new item reads its own children from the reader
                    // before the loop continues.
                    Add().ReadXMLNode(reader);
                }
            }
        }
    }
}
