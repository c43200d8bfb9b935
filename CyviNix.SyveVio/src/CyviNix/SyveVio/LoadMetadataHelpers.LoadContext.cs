/*
 * Loads procedure, synonym and object-type metadata into a MetadataList. Each method builds a
 * query from the database name and prefix and hands it to MetadataObjectFetcherFromQuery, which
 * reads the named result columns. Every method creates a fresh fetcher from the Metadata and
 * LoadingOptions fields, so those fields must be set before any call. Version and table-existence
 * checks decide which query, if any, is issued. Exceptions during loading are caught and reported
 * as a false return instead of propagating.
 */
namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        private sealed partial class LoadContext
        {
            /// <summary>
            /// Versions 9 and above need one pair of tables to exist, and exactly version 8 needs
            /// another pair. For example, version 7, or version 10 with either table missing,
            /// leaves the query empty and returns false.
            /// </summary>
            internal bool TryLoadProcedures(string databaseName, string prefix, int serverVersion)
            {
                string query = "";

                if (serverVersion >= 9 &&
                    Metadata.SQLContext.IsTableExists(prefix + ResourceStrings.GetInternedString("", 57436)) &&
                    Metadata.SQLContext.IsTableExists(prefix + ResourceStrings.GetInternedString("", 63316)))
                {
                    query = ResourceStrings.GetInternedString("", 60244) + prefix + ResourceStrings.GetInternedString("", 57786) + prefix + ResourceStrings.GetInternedString("", 58480) + databaseName + ResourceStrings.GetInternedString("", 61110) + Constants.strObjectsFilterMacro;
                }
                else if (serverVersion == 8 &&
                    Metadata.SQLContext.IsTableExists(prefix + ResourceStrings.GetInternedString("", 61800)) &&
                    Metadata.SQLContext.IsTableExists(prefix + ResourceStrings.GetInternedString("", 61180)))
                {
                    query = ResourceStrings.GetInternedString("", 63470) + prefix + ResourceStrings.GetInternedString("", 59987) + prefix + ResourceStrings.GetInternedString("", 62995) + databaseName + ResourceStrings.GetInternedString("", 62115) + Constants.strObjectsFilterMacro;
                }

                // An empty query means that no version branch matched or that a required table was
                // absent, so there is nothing to run.
                if (query == "")
                {
                    return false;
                }

                MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
                fetcher.Query = query;
                fetcher.NameFieldName = ResourceStrings.GetInternedString("", 59605);
                fetcher.DefaultObjectType = MetadataType.Procedure;
                // The same system column name is also used by the synonym loader below.
                fetcher.SystemFieldName = ResourceStrings.GetInternedString("", 60710);

                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }
                catch
                {
                    // Any exception yields false. Rows added to Metadata before the failure are
                    // not removed here.
                    return false;
                }
            }

            internal bool TryLoadSynonyms(string databaseName, string prefix, int serverVersion)
            {
                // Unlike procedures, an unsupported version or a missing table returns true.
                // Synonyms are treated as optional, so having none to load counts as success.
                if (serverVersion < 9)
                {
                    return true;
                }

                if (!Metadata.SQLContext.IsTableExists(prefix + ResourceStrings.GetInternedString("", 63282)))
                {
                    return true;
                }

                if (!Metadata.SQLContext.IsTableExists(prefix + ResourceStrings.GetInternedString("", 63316)))
                {
                    return true;
                }

                MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
                fetcher.Query = ResourceStrings.GetInternedString("", 62816) + prefix + ResourceStrings.GetInternedString("", 60455) + prefix + ResourceStrings.GetInternedString("", 60902) + databaseName + ResourceStrings.GetInternedString("", 59550) + Constants.strObjectsFilterMacro;
                fetcher.NameFieldName = ResourceStrings.GetInternedString("", 60414);
                fetcher.DefaultObjectType = MetadataType.Synonym;
                fetcher.SystemFieldName = ResourceStrings.GetInternedString("", 60710);
                // Besides the synonym's own name, a column naming the object it refers to is read.
                fetcher.ReferencedObjectNameFieldName = ResourceStrings.GetInternedString("", 61428);

                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        private sealed partial class MetadataLoader
        {
            public MetadataList Metadata;
            public MetadataLoadingOptions LoadingOptions;

            public MetadataLoader()
            {
            }

            internal bool TryLoadObjectTypes(string databaseName, string prefix)
            {
                MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
                // The prefix fills placeholder {0} of the format string and the database name
                // fills {1}.
                fetcher.Query = string.Format(ResourceStrings.GetInternedString("", 63033), prefix, databaseName);
                fetcher.NameFieldName = ResourceStrings.GetInternedString("", 61270);
                fetcher.TypeFieldName = ResourceStrings.GetInternedString("", 59179);
                fetcher.TableType = ResourceStrings.GetInternedString("", 59217);
                fetcher.SystemTableType = ResourceStrings.GetInternedString("", 62502);
                fetcher.ViewType = ResourceStrings.GetInternedString("", 59551);
                // Three distinct type values all map to procedures. Table, system table, view and
                // synonym each get a single value.
                fetcher.ProcedureType = new string[] { ResourceStrings.GetInternedString("", 59114), ResourceStrings.GetInternedString("", 62834), ResourceStrings.GetInternedString("", 57715) };
                fetcher.SynonymType = ResourceStrings.GetInternedString("", 59346);

                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }
                catch
                {
                    // As in the other loaders, any exception is swallowed and reported as false.
                    return false;
                }
            }
        }
    }
}
