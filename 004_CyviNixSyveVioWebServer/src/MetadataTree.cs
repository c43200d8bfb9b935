/*
 * Builds the data for a metadata browser: a row of grouping drop-downs (database, schema, object
 * type) and a paged, filtered list of metadata objects. TreeSelectProcess creates a fresh output
 * DTO, and TreeFillSelect adds the drop-downs in the order set by the session's grouping type,
 * picking each one's selection from the client's changed selects or from defaults.
 * ExchangeTreeRefreshItems then reads those resolved selections back from the output, filters the
 * container items by them and by the text filter, cuts out one page and sorts it. All lists come
 * from queryBuilder.MetadataContainer.Items and the options in SessionStore.Current. The comparer
 * classes supply the type order and the item sort orders.
 */
using CyviNix.SyveVio.Web.Server.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyviNix.SyveVio.Web.Server
{
    class MetadataTree
    {
        #region Constructors & Destructors

        /// <summary>
        /// Every list builder reads the metadata container and tree options through this builder;
        /// when it is null, TreeFillSelect returns without adding any drop-downs.
        /// </summary>
        public MetadataTree(QueryBuilder QueryBuilder)
        {
            queryBuilder = QueryBuilder;
        }

        #endregion

        #region Private Fields

        private QueryBuilder queryBuilder;

        #endregion

        #region Internal Methods

        /// <summary>
        /// A null input is treated as an empty request. Unless forceUpdate is set, a request with
        /// no changed selects and an Action other than "get" gets null back. For example,
        /// forceUpdate=false with no selects and Action "get" still builds a full response.
        /// </summary>
        public ExchangeTreeDto TreeSelectProcess(ExchangeTreeDto intputTreeDto, bool forceUpdate)
        {
            if (intputTreeDto == null) intputTreeDto = new ExchangeTreeDto();
            if (!forceUpdate && intputTreeDto.Selects.Count == 0 && intputTreeDto.Action != "get") return null;
            // The capacity of 4 is only a size hint; a grouping adds at most three selects.
            ExchangeTreeDto forUpdate = new ExchangeTreeDto()
            {
                Selects = new List<TreeSelectDto>(4)
            };

            TreeFillSelect(forUpdate, intputTreeDto.Selects);
            // This must run after TreeFillSelect, because item filtering reads the selections from
            // forUpdate.Selects and not from the input.
            ExchangeTreeRefreshItems(intputTreeDto, forUpdate);

            return forUpdate;
        }

        /// <summary>
        /// The order of the Add calls in each case sets the order of the drop-downs in the
        /// response.
        /// </summary>
        private void TreeFillSelect(ExchangeTreeDto outputData, List<TreeSelectDto> changedSelects)
        {
            if (queryBuilder == null) return;
            if (queryBuilder.SyntaxProvider == null) return;

            var defaultDatabaseName = queryBuilder.MetadataContainer.DefaultDatabaseName.QualifiedNameWithoutQuotes;
            var defaultSchemaNamesStr = queryBuilder.MetadataContainer.DefaultSchemaNamesStr;


            TreeSelectDto selectDB;
            TreeSelectDto selectSchema;
            TreeSelectDto selectType;

            switch (SessionStore.Current.GroupingType)
            {
                case ObjectsGroupingType.Database:
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    break;
                case ObjectsGroupingType.Schema:
                    selectSchema = TreeSelectTypesDto(this.GetTypeList("", ""), changedSelects);
                    outputData.Selects.Add(selectSchema);
                    break;
                case ObjectsGroupingType.Database_Schema:
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    // The schema list is limited to the database chosen in selectDB, so the
                    // database select has to be resolved before the schema select.
                    selectSchema = TreeSelectSchemaDto(this.GetSchemaList(selectDB.GetSelectedValue()), changedSelects, selectDB);
                    outputData.Selects.Add(selectSchema);
                    break;
                case ObjectsGroupingType.Database_Type:
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    selectType = TreeSelectTypesDto(this.GetTypeList(selectDB.SelectedValue, ""), changedSelects);
                    outputData.Selects.Add(selectType);
                    break;
                case ObjectsGroupingType.Schema_Database:
                    selectSchema = TreeSelectTypesDto(this.GetTypeList("", ""), changedSelects);
                    outputData.Selects.Add(selectSchema);
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    break;
                case ObjectsGroupingType.Type_Database_Schema:
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    selectSchema = this.TreeSelectSchemaDto(this.GetSchemaList(selectDB.GetSelectedValue()), changedSelects, selectDB);
                    outputData.Selects.Add(selectSchema);
                    // Here the type list is narrowed by both the chosen database and the chosen
                    // schema.
                    selectType = TreeSelectTypesDto(this.GetTypeList(selectDB.SelectedValue, selectSchema.SelectedValue), changedSelects);
                    outputData.Selects.Add(selectType);
                    break;
                case ObjectsGroupingType.Database_Schema_Type:
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    // The type list is narrowed by database only. The schema select that follows
                    // does not feed back into it.
                    selectType = TreeSelectTypesDto(this.GetTypeList(selectDB.SelectedValue, ""), changedSelects);
                    outputData.Selects.Add(selectType);
                    selectSchema = TreeSelectSchemaDto(this.GetSchemaList(selectDB.GetSelectedValue()), changedSelects, selectDB);
                    outputData.Selects.Add(selectSchema);
                    break;
                case ObjectsGroupingType.Type_Schema:
                    // Empty strings make GetTypeList take types from every database and schema.
                    selectType = TreeSelectTypesDto(this.GetTypeList("", ""), changedSelects);
                    outputData.Selects.Add(selectType);
                    selectDB = TreeSelectDatabaseDto(this.GetDBList(), changedSelects);
                    outputData.Selects.Add(selectDB);
                    selectSchema = TreeSelectSchemaDto(this.GetSchemaList(selectDB.GetSelectedValue()), changedSelects, selectDB);
                    outputData.Selects.Add(selectSchema);
                    break;
            }
        }



        #endregion

        #region Utils

        /// <summary>
        /// The client's last Type choice, if any, is passed ahead of "Tables" as the candidate
        /// selected values for the new TreeSelectDto.
        /// </summary>
        static TreeSelectDto TreeSelectTypesDto(List<String> listTypes, List<TreeSelectDto> changedSelects)
        {
            TreeSelectDto selectDB = changedSelects.Find(s => s.Type == TreeSelectTypeDto.Type);
            List<String> selectedvalues = new List<string>();
            if (selectDB != null) selectedvalues.Add(selectDB.SelectedValue);
            selectedvalues.Add("Tables");
            return new TreeSelectDto(TreeSelectTypeDto.Type, "Types", listTypes, selectedvalues);
        }

        private void ExchangeTreeRefreshItems(ExchangeTreeDto intputTreeDto, ExchangeTreeDto outputTreeDto)
        {
            // Items is replaced on every call, so no entries from an earlier page carry over.
            outputTreeDto.Items = new List<DataSourceDto>();

            String selectDB = "";
            String selectSchema = "";
            String selectType = "";

            // When this stays null, every name passes the text filter.
            Regex filterRegex = null;
          
            {
                if (!String.IsNullOrEmpty(intputTreeDto.Filter))
                {
                    // The filter is used as a case-insensitive regular expression. The one-second
                    // timeout limits how long matching against one name can take. The list is
                    // marked incomplete whenever a filter is applied.
                    // A filter that is not a valid expression is matched as plain text.
                    try
                    {
                        filterRegex = new Regex(intputTreeDto.Filter, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1));
                    }
                    catch (ArgumentException)
                    {
                        // For example, the filter "Order(" fails to parse and becomes "Order\(",
                        // which matches names containing "Order(" in any letter case.
                        filterRegex = new Regex(Regex.Escape(intputTreeDto.Filter), RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1));
                    }
                    outputTreeDto.ItemsListIncomplete = true;
                }

                // The values come from the freshly built selects. A grouping without a schema or
                // type select leaves that string empty, and an empty string means no filter on
                // that level.
                foreach (var selects in outputTreeDto.Selects)
                {
                    switch (selects.Type)
                    {
                        case TreeSelectTypeDto.Database:
                            selectDB = selects.GetSelectedValue();
                            break;
                        case TreeSelectTypeDto.Schema:
                            selectSchema = selects.GetSelectedValue();
                            break;
                        case TreeSelectTypeDto.Type:
                            selectType = selects.GetSelectedValue();
                            break;
                    }//switch (selects.Type)
                }//foreach (var selects in outputTreeDto.Selects)

                SessionStoreItem session;

                // The current session item is stored and also used as the lock object. Requests
                // that lock the same item run the paging and sorting below one at a time.
                lock (session = SessionStore.Current)
                {
                    int start = 0;
                    if (intputTreeDto.ItemsStart != null)
                        start = (int)intputTreeDto.ItemsStart;
                    outputTreeDto.ItemsStart = start;

                    // Page window example: ItemsStart 100 with 2 preloaded pages of 50 items gives
                    // end 200. Matches with zero-based index 100 to 199 are added.
                    var preloadedItemsCount = SessionStore.Current.PreloadedPagesCount * SessionStore.Current.ItemsPerPage;
                    var end = start + preloadedItemsCount;

                    int cnt = 0;
                    // Items are read from the session's own QueryBuilder, while the system-table
                    // option is read from the builder passed to the constructor.
                    var items = SessionStore.Current.QueryBuilder.MetadataContainer.Items;
                    for (int i = 0; i < items.Count; i++)
                    {
                        MetadataObject item = items[i];
                        // System objects are skipped unless ShowSystemTables is on.
                        if (queryBuilder.MetadataTreeOptions.ShowSystemTables || !item.System)
                        {
                            // An empty selection or "all" in any letter case disables the database
                            // filter. Otherwise names are compared ignoring case.
                            if (String.IsNullOrEmpty(selectDB) || String.Compare(selectDB, "all", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(selectDB, item.DatabaseStrNotQuoted, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                if (String.IsNullOrEmpty(selectSchema) || String.Compare(selectSchema, "all", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(selectSchema, item.SchemaStrNotQuoted, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    // A known type label requires the matching metadata class.
                                    // These labels are compared case-sensitively, so a value such
                                    // as "tables" satisfies all four clauses and lets every type
                                    // through.
                                    if (String.IsNullOrEmpty(selectType) || String.Compare(selectType, "all", StringComparison.OrdinalIgnoreCase) == 0
                                        || ((selectType != "Tables" || (item is MetadataTable))
                                        && (selectType != "Views" || (item is MetadataView))
                                        && (selectType != "Procedures" || (item is MetadataProcedure))
                                        && (selectType != "Synonyms" || (item is MetadataSynonym))))
                                    {
                                        if (filterRegex == null || FilterMatches(filterRegex, item.NameStrNotQuoted))
                                        {
                                            cnt++;
                                            // cnt counts every match, so cnt - 1 is the zero-based
                                            // index of this match among all matches. Matches
                                            // before start are counted but not added.
                                            if (cnt - 1 >= start)
                                            {
                                                if (cnt - 1 >= end)
                                                {
                                                    // Matches beyond the window are not added, but they
                                                    // still count toward ItemsCount and mark the list as
                                                    // incomplete.
                                                    outputTreeDto.ItemsListIncomplete = true;
                                                }
                                                else
                                                {
                                                    outputTreeDto.Items.Add(new DataSourceDto(item, SessionStore.Current.FieldListOptions));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // Only the current page is sorted, so which objects land on a page follows
                    // container order and not the chosen sort. Any other sorting type keeps
                    // container order.
                    switch (SessionStore.Current.MetadataItemsSortingType)
                    {
                        case ObjectsSortingType.ByName:
                            outputTreeDto.Items.Sort(new SortByNameCompare());
                            break;
                        case ObjectsSortingType.ByType_Name:
                            outputTreeDto.Items.Sort(new SortByTypeNameCompare());
                            break;
                        case ObjectsSortingType.BySchema_Type_Name:
                            outputTreeDto.Items.Sort(new SortBySchemaTypeNameCompare());
                            break;
                    }

                    // ItemsCount is the total number of matches, not the page size. The filter is
                    // echoed back with the result.
                    outputTreeDto.ItemsCount = cnt;
                    outputTreeDto.Filter = intputTreeDto.Filter;
                }//lock(session = SessionStore.Current)
            }
        }


        /// <summary>
        /// A match that exceeds the regex timeout counts as no match, so one slow name does not
        /// fail the whole request.
        /// </summary>
        private static bool FilterMatches(Regex filterRegex, String name)
        {
            try
            {
                return filterRegex.Match(name).Success;
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// Candidate selections are passed in this order: the client's Database choice, the
        /// container's default database, the syntax provider's default, then the metadata
        /// provider's default. Errors from the syntax provider are swallowed and just leave its
        /// candidate out.
        /// </summary>
        private TreeSelectDto TreeSelectDatabaseDto(List<String> listDB, List<TreeSelectDto> changedSelects)
        {
            TreeSelectDto selectDB = changedSelects.Find(s => s.Type == TreeSelectTypeDto.Database);
            List<String> selectedvalues = new List<string>();

            if (selectDB != null) selectedvalues.Add(selectDB.SelectedValue);
            selectedvalues.Add(queryBuilder.MetadataContainer.DefaultDatabaseName.QualifiedNameWithoutQuotes);

            if (queryBuilder.SyntaxProvider != null)
            {
                SQLQualifiedName dbname = null;
                try
                {
                    dbname = queryBuilder.SyntaxProvider.GetDefaultDatabaseName(queryBuilder.SQLContext);
                }
                catch (Exception)
                {
                }
                if (dbname != null)
                    selectedvalues.Add(dbname.QualifiedName);
            }

            if (queryBuilder.MetadataProvider != null)
            {
                // Unlike the syntax provider call above, this call has no try/catch.
                SQLQualifiedName dbName = queryBuilder.MetadataProvider.GetDefaultDatabaseName(queryBuilder.SQLContext);
                if (dbName != null)
                    selectedvalues.Add(dbName.QualifiedName);
            }

            return new TreeSelectDto(TreeSelectTypeDto.Database, "Database", listDB, selectedvalues);
        }

        /// <summary>
        /// Returns null when there is no database select. Candidates are the client's Schema
        /// choice, then DefaultSchemaNamesStr when it is not empty.
        /// </summary>
        private TreeSelectDto TreeSelectSchemaDto(List<String> listSchema, List<TreeSelectDto> changedSelects, TreeSelectDto selectDB)
        {
            if (selectDB == null) return null;
          
            TreeSelectDto selectSchema = changedSelects.Find(s => s.Type == TreeSelectTypeDto.Schema);
            List<String> selectedvalues = new List<string>();
            if (selectSchema != null) selectedvalues.Add(selectSchema.SelectedValue);
            if (!String.IsNullOrEmpty(queryBuilder.MetadataContainer.DefaultSchemaNamesStr))
            {
                selectedvalues.Add(queryBuilder.MetadataContainer.DefaultSchemaNamesStr);
            }
            return new TreeSelectDto(TreeSelectTypeDto.Schema, "Schemas", listSchema, selectedvalues);
        }

        /// <summary>
        /// Maps an object's class to the label used by the type drop-down and type filter. Any
        /// other class gets an empty string and is left out of the type list.
        /// </summary>
        private static String GetMetadataObjectType(MetadataObject item)
        {
            if (item is MetadataTable)
                return "Tables";
            if (item is MetadataView)
                return "Views";
            if (item is MetadataProcedure)
                return "Procedures";
            if (item is MetadataSynonym)
                return "Synonyms";
            return String.Empty;
        }

        /// <summary>
        /// Collects distinct database names, skipping objects without one. The check against the
        /// previous name skips consecutive repeats before the Contains scan, which catches the
        /// rest.
        /// </summary>
        private List<String> GetDBList()
        {
            List<String> strings = new List<String> ();
            String s;
            String sb = String.Empty;
            foreach (MetadataObject mo in queryBuilder.MetadataContainer.Items)
            {
                if (queryBuilder.MetadataTreeOptions.ShowSystemTables || !mo.System)
                {
                    s = (mo.Database != null) ? mo.Database.QualifiedNameWithoutQuotes : String.Empty;
                    if (s == "")
                        continue;
                    if (s == sb)
                        continue;
                    sb = s;
                    if (!String.IsNullOrEmpty(s) && !strings.Contains(s))
                    {
                        strings.Add(s);
                    }
                }
            }
            // "All" is inserted after sorting so it always stays first.
            strings.Sort();
            if (SessionStore.Current.ShowAllItemInGroupingSelectLists)
                strings.Insert(0, "All");
            return strings;
        }

        /// <summary>
        /// An empty db or "all" takes schemas from every database. Otherwise only objects whose
        /// database name matches db, ignoring case, contribute.
        /// </summary>
        private List<String> GetSchemaList(String db)
        {
            List<String> strings = new List<String>();
            String s;
            String last = String.Empty;
            
                foreach (MetadataObject mo in queryBuilder.MetadataContainer.Items)
                {
                    if (queryBuilder.MetadataTreeOptions.ShowSystemTables || !mo.System)
                    {
                        if (String.IsNullOrEmpty(db) || 
                                String.Compare(db, "all", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(mo.Database.QualifiedNameWithoutQuotes, db, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            s = mo.SchemaStrNotQuoted;
                            if (s == "")
                                continue;
                            if (s == last)
                                continue;
                            last = s;
                            if (!String.IsNullOrEmpty(s) && !strings.Contains(s))
                            {
                                strings.Add(s);
                            }
                        }
                    }
                }
            strings.Sort();
            if (SessionStore.Current.ShowAllItemInGroupingSelectLists)
                strings.Insert(0, "All");
            return strings;
        }

        /// <summary>
        /// Collects the distinct type labels present under the given database and schema. Empty
        /// strings or "all" mean no restriction at that level.
        /// </summary>
        private List<String> GetTypeList(String db, String schema)
        {
            List<String> strings = new List<String>();

            String s;
            String last = String.Empty;

            foreach (MetadataObject mo in queryBuilder.MetadataContainer.Items)
            {
                if (queryBuilder.MetadataTreeOptions.ShowSystemTables || !mo.System)
                {
                    if (String.IsNullOrEmpty(db) ||
                            String.Compare(db, "all", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(mo.Database.QualifiedNameWithoutQuotes, db, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (String.IsNullOrEmpty(schema) ||
                                     String.Compare(schema, "all", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(mo.SchemaStrNotQuoted, schema, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            s = GetMetadataObjectType(mo);
                            if (s == "")
                                continue;
                            if (s == last)
                                continue;
                            last = s;
                            if (!String.IsNullOrEmpty(s) && !strings.Contains(s))
                            {
                                strings.Add(s);
                            }
                        }
                    }
                }
            }
            // Sorting by rank gives Tables, Views, Procedures, Synonyms rather than alphabetical
            // order.
            strings.Sort(new MetadataObjectTypeComparer());
            if (SessionStore.Current.ShowAllItemInGroupingSelectLists)
                strings.Insert(0, "All");
            return strings;
        }

        #endregion
    }

    /// <summary>
    /// Orders type names by fixed rank, ignoring case. For example, Compare("Views", "Tables") = 2
    /// - 1 = 1. Unknown names get rank 0 and sort before all known types.
    /// </summary>
    class MetadataObjectTypeComparer : IComparer<String>
    {
        public int Compare(string x, string y)
        {
            return (GetNum(x) - GetNum(y));
        }

        int GetNum(String s)
        {
            switch (s.ToLower())
            {
                case "table":
                case "tables": return 1;
                case "view":
                case "views": return 2;
                case "procedure":
                case "procedures": return 3;
                case "synonym":
                case "synonyms": return 4;
                default: return 0;
            }
        }
    }

    class SortByNameCompare : IComparer<DataSourceDto>
    {

        /// <summary>
        /// Null entries sort first. Names are compared ignoring case.
        /// </summary>
        int IComparer<DataSourceDto>.Compare(DataSourceDto o1, DataSourceDto o2)
        {
            if (o1 == null) return -1;
            if (o2 == null) return 1;
            return (String.Compare(o1.Name, o2.Name, true));
        }
    }

    class SortByTypeNameCompare : IComparer<DataSourceDto>
    {
        int IComparer<DataSourceDto>.Compare(DataSourceDto o1, DataSourceDto o2)
        {
            if (o1 == null) return -1;
            if (o2 == null) return 1;
            // Type order follows the numeric difference of DataSourceType values; names break ties
            // ignoring case.
            if (o1.DataSourceType != o2.DataSourceType) { return o1.DataSourceType - o2.DataSourceType;}
            return (String.Compare(o1.Name, o2.Name, true));
        }
    }

    class SortBySchemaTypeNameCompare : IComparer<DataSourceDto>
    {
        int IComparer<DataSourceDto>.Compare(DataSourceDto o1, DataSourceDto o2)
        {
            if (o1 == null) return -1;
            if (o2 == null) return 1;
            // Items are grouped by schema first, then by type, then by name.
            if (o1.Schema != o2.Schema) { return (String.Compare(o1.Schema, o2.Schema, true)); }
            if (o1.DataSourceType != o2.DataSourceType) { return o1.DataSourceType - o2.DataSourceType; }
            return (String.Compare(o1.Name, o2.Name, true));
        }
    }
}
