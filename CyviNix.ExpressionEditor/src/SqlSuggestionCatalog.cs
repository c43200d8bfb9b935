/*
 * Builds and queries sorted autocomplete lists for a SQL expression editor from three sources:
 * built-in functions and keywords, database metadata objects, and aliases used in the current
 * query. Setting Builder picks the syntax provider, and the provider's type name selects the
 * keyword resources. With no provider, every rebuild leaves its list empty. LoadSuggestions
 * rebuilds all three lists, while RefreshSuggestions rebuilds the first two and only marks aliases
 * for a later RefreshAliasesIfPending. The lookup methods binary-search the lists, so each rebuild
 * sorts its list with the default SuggestionComparer before any search runs.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CyviNix.SyveVio;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.TextEditorControl;
using Properties = CyviNix.ExpressionEditor.Properties;

internal class SqlSuggestionCatalog
{
	/// <summary>
	/// Holds function and keyword items together in one sorted list.
	/// </summary>
	private readonly List<SuggestionItem> FBasicObjects = new List<SuggestionItem>();
	/// <summary>
	/// Holds database, schema and object items, often several per object under plain, SQL-quoted
	/// and qualified spellings.
	/// </summary>
	private readonly List<SuggestionItem> FMetadataObjects = new List<SuggestionItem>();
	/// <summary>
	/// Holds table aliases and output column aliases taken from the current query's statistics.
	/// </summary>
	private readonly List<SuggestionItem> FQueryObjects = new List<SuggestionItem>();

    /// <summary>
    /// Used as a set of keyword names; values are always null, and a duplicate name from the
    /// resource throws on Add.
    /// </summary>
    public readonly Dictionary<string, object> keywordNames = new Dictionary<string, object>();
    /// <summary>
    /// Maps each function key read from the resources, or added by a handler, to its display name,
    /// template and description.
    /// </summary>
    public readonly Dictionary<string, AdvancedKeywordInfo> advancedKeywords = new Dictionary<string, AdvancedKeywordInfo>();
    public event AddCustomKeywordsEventHandler CustomKeywordsAdding;
    public event AddCustomFunctionsEventHandler CustomFunctionsAdding;
	private QueryBuilder FQueryBuilder = null;
	/// <summary>
	/// Set by RefreshSuggestions when alias refresh is requested; read by RefreshAliasesIfPending.
	/// </summary>
	private bool HasChanges;
	private BaseSyntaxProvider FSyntaxProvider;

	/// <summary>
	/// Flags that gate each category: Functions, Keywords, Objects and Aliases are each checked
	/// with a bitwise AND before items are built.
	/// </summary>
	public SuggestionObjectType suggestionTypes = SuggestionObjectType.All;
	/// <summary>
	/// Only affects the order of lists returned by FindSuggestions and GetStatisticsSuggestions;
	/// stored lists always use the default order.
	/// </summary>
	public bool reverseSort = false;

	public List<SuggestionItem> KeywordSuggestions
	{
		get { return FBasicObjects; }
	}

	public List<SuggestionItem> ObjectSuggestions
	{
		get { return FMetadataObjects; }
	}

	public List<SuggestionItem> AliasSuggestions
	{
		get { return FQueryObjects; }
	}

	/// <summary>
	/// Counts the three stored lists only, not the lists built on demand from query statistics.
	/// </summary>
	public int SuggestionCount
	{
		get { return FBasicObjects.Count + FMetadataObjects.Count + FQueryObjects.Count; }
	}

	public QueryBuilder Builder
	{
		get { return FQueryBuilder; }
		// An auto-detecting provider is unwrapped to the provider it detected, so keyword
		// resources are looked up by the concrete dialect's type name. A null or disposing builder
		// clears SyntaxProvider, which makes later rebuilds produce empty lists.
		set
		{
			FQueryBuilder = value;
			if ((FQueryBuilder != null) && (!FQueryBuilder.IsDisposing))
			{
				if (FQueryBuilder.SyntaxProvider is AutoSyntaxProvider)
					SyntaxProvider = ((AutoSyntaxProvider)(FQueryBuilder.SyntaxProvider)).DetectedSyntaxProvider;
				else
					SyntaxProvider = FQueryBuilder.SyntaxProvider;
			}
			else
				SyntaxProvider = null;
		}
	}

	public BaseSyntaxProvider SyntaxProvider
	{
		get { return FSyntaxProvider; }
		private set { FSyntaxProvider = value; }
	}

	/// <summary>
	/// Alias rebuilding is deferred: the queryObjects flag only sets HasChanges, and the alias list
	/// stays as it was until RefreshAliasesIfPending runs.
	/// </summary>
	public void RefreshSuggestions(bool builtInObjects, bool metadataObjects, bool queryObjects, bool useAltNames)
	{
		if (builtInObjects)
			RebuildBasicObjects();
		if (metadataObjects)
			RebuildMetadataObjects(useAltNames, false);
        HasChanges |= queryObjects;
	}

	/// <summary>
	/// Rebuilds all three lists in order and reloads metadata first (clearModifications is true). A
	/// database error stops the sequence silently, leaving the earlier lists rebuilt and the later
	/// ones unchanged.
	/// </summary>
	public void LoadSuggestions(bool useAltNames)
	{
        try
        {
            RebuildBasicObjects();
            RebuildMetadataObjects(useAltNames, true);
            RebuildQueryObjects();
        }
        catch (DbException)
        {
        }
	}

	/// <summary>
	/// Clears all keyword state before the provider check, so a missing provider leaves every
	/// function and keyword collection empty.
	/// </summary>
	private void RebuildBasicObjects()
	{
        advancedKeywords.Clear();
        keywordNames.Clear();
        FBasicObjects.Clear();

        if (SyntaxProvider == null)
            return;

        // If no keyword resource exists for the provider's own type name, the base type's name is
        // tried. The chosen name is also reused for the KeywordsAdvanced lookup further down.
        string fromNames = SyntaxProvider.GetType().Name;
        string keywords = Properties.Resources.Keywords.GetString(fromNames + "Keywords", Properties.Resources.DefaultKeywords);
        if (keywords == null)
        {
            fromNames = SyntaxProvider.GetType().BaseType.Name;
            keywords = Properties.Resources.Keywords.GetString(fromNames + "Keywords", Properties.Resources.DefaultKeywords);
        }
        if (keywords != null)
        {
            StringReader readerr = new StringReader(keywords);
            string line;
            // The resource text is read four lines at a time: key, display name, template,
            // description. A duplicate key throws from Dictionary.Add.
            while ((line = readerr.ReadLine()) != null)
            {
                string name = readerr.ReadLine();
                string teplate = readerr.ReadLine();
                string description = readerr.ReadLine();
                advancedKeywords.Add(line, new AdvancedKeywordInfo(name, teplate, description));
            }
        }

        // Handlers get the dictionary before items are built, so entries they add or remove show
        // up as suggestions.
        if (CustomFunctionsAdding != null)
            CustomFunctionsAdding(advancedKeywords);

		if ((suggestionTypes & SuggestionObjectType.Functions) > 0)
		{
			foreach (KeyValuePair<string, AdvancedKeywordInfo> pair in advancedKeywords)
			{
                string key = pair.Key;
				string name = pair.Value.Name;
				Bitmap image;

                // Keys in the ODBC escape form "{fn ..." get the engine image; every other
                // function gets the plain function image.
                if (key.StartsWith("{fn "))
                    image = Properties.Resources.engine;
                else
                    image = Properties.Resources.function;

                // The first argument is the lower-cased name, which sits beside the original name,
                // template and description; functions are drawn in black.
                FBasicObjects.Add(new SuggestionItem(SuggestionObjectType.Function, name.ToLower(), image, name, pair.Value.Template, pair.Value.Description, Color.Black));
			}
		}

		keywords = Properties.Resources.Keywords.GetString(fromNames + "KeywordsAdvanced", Properties.Resources.DefaultKeywords);
		if (keywords != null)
		{
			StringReader reader = new StringReader(keywords);
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				// Each line of the advanced resource is one keyword name.
				keywordNames.Add(line, null);
			}
		}

		if (CustomKeywordsAdding != null)
			CustomKeywordsAdding(keywordNames);

		if ((suggestionTypes & SuggestionObjectType.Keywords) > 0)
		{
			foreach (KeyValuePair<string, object> pair in keywordNames)
			{
				string name = pair.Key;
				// A keyword uses its own name as both display text and template, has no
				// description, and is drawn in blue.
				FBasicObjects.Add(new SuggestionItem(SuggestionObjectType.Keyword, name.ToLower(), Properties.Resources.keyword, name, name, null, Color.Blue));
			}
		}

		// Functions and keywords share one list, so they are sorted together for the binary
		// searches in the lookup methods.
		FBasicObjects.Sort(new SuggestionComparer());
    }

	/// <summary>
	/// Adds one item per spelling a user might type. For example, an object whose SQL form differs
	/// from its name yields entries for both, plus qualified forms such as schema-dot-object. With
	/// clearModifications, the metadata container reloads first.
	/// </summary>
	private void RebuildMetadataObjects(bool useAltNames, bool clearModifications)
	{
		FMetadataObjects.Clear();

		if (SyntaxProvider == null)
			return;

		if ((suggestionTypes & SuggestionObjectType.Objects) <= 0)
			return;

		Dictionary<string, string> DatabaseNames = new Dictionary<string, string>();
		string DefaultDatabaseName = String.Empty;
		Dictionary<string, string> SchemaNames = new Dictionary<string, string>();
		List<string> DefaultSchemaNames = new List<string>();

        // These two capabilities pick which of the four qualification branches below applies to
        // each object.
        bool SupportDatabases = SyntaxProvider.IsSupportDatabases();
        bool SupportSchemas = SyntaxProvider.IsSupportSchemas();

		if (clearModifications)
			FQueryBuilder.MetadataContainer.LoadAll(false);

		List<MetadataNamespace> databases = FQueryBuilder.MetadataContainer.Items.GetItemsRecursive<MetadataNamespace>(MetadataType.Database);
		List<MetadataNamespace> schemas = FQueryBuilder.MetadataContainer.Items.GetItemsRecursive<MetadataNamespace>(MetadataType.Schema);

        // DatabaseNames maps each database name to its SQL form so later steps can build qualified
        // names; duplicate database names throw on Add.
        if (SupportDatabases)
			foreach (MetadataNamespace database in databases)
			{
				string name = database.Name;
				string sql = database.GetNameSQL(database.SQLContext.SQLBuilderExpression);
				if (database.Default)
					DefaultDatabaseName = name;
				DatabaseNames.Add(name, sql);
                FMetadataObjects.Add(new NamespaceSuggestion(name.ToLower(), name, sql, database));
				if (name != sql)
                    FMetadataObjects.Add(new NamespaceSuggestion(sql.ToLower(), sql, sql, database));
			}

		if (SupportSchemas)
			foreach (MetadataNamespace schema in schemas)
			{
				string name = schema.Name;
				string sql = schema.GetNameSQL(schema.SQLContext.SQLBuilderExpression);
				// Schemas are recorded once per name even if several databases contain a schema
				// with that name, but the database-qualified entry below is added for every
				// occurrence.
				if (!SchemaNames.ContainsKey(schema.Name))
				{
					SchemaNames.Add(schema.Name, sql);
					if (schema.Default)
						DefaultSchemaNames.Add(schema.Name);
                    FMetadataObjects.Add(new NamespaceSuggestion(name.ToLower(), name, sql, schema));
					if (name != sql)
                        FMetadataObjects.Add(new NamespaceSuggestion(sql.ToLower(), sql, sql, schema));
				}
				// The lookup expects the schema's database to be among those listed above;
				// otherwise the dictionary indexer throws.
				if (SupportDatabases && schema.Database != null)
				{
					string qname = DatabaseNames[schema.Database.Name] + SyntaxProvider.IdentifierDelimiterPrefix + sql;
                    FMetadataObjects.Add(new NamespaceSuggestion(qname.ToLower(), qname, qname, schema));
				}
			}

		foreach (MetadataObject metadataObject in FQueryBuilder.MetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects))
		{
			string name;
			string sql;
			string qname;
			string res = null;

			// With alternate names on, the alt name is offered, and the SQL form is qualified
			// relative to the object's parent instead of following the database/schema rules
			// below.
			if (useAltNames && !String.IsNullOrEmpty(metadataObject.AltName))
			{
				name = metadataObject.AltName;
				sql = metadataObject.GetQualifiedNameSQL(metadataObject.Parent, metadataObject.SQLContext.SQLBuilderExpression);
                FMetadataObjects.Add(new MetadataObjectSuggestion(name.ToLower(), name, sql, metadataObject));
				if (sql != name)
					FMetadataObjects.Add(new MetadataObjectSuggestion(sql.ToLower(), sql, sql, metadataObject));
			}
			else
			{
				string dbSql = String.Empty;
				string scSql = String.Empty;
				// Objects in the default database or a default schema are inserted without that
				// part. For example, with a "." prefix delimiter, table orders in the default
				// database but schema sales becomes "sales.orders".
				bool isInDefaultDB = (metadataObject.Database != null) && (metadataObject.Database.Name == DefaultDatabaseName);
				bool isInDefaultSC = (metadataObject.Schema != null) && (DefaultSchemaNames.Contains(metadataObject.Schema.Name));
				name = metadataObject.Name;
				sql = metadataObject.GetNameSQL(metadataObject.SQLContext.SQLBuilderExpression);
				
				// When both levels are supported but the object lacks a database or schema, res
				// stays null and the object gets no entries. The database-plus-object case with a
				// default schema uses the infix delimiter, not the prefix.
				if (SupportDatabases && SupportSchemas)
				{
					if ((metadataObject.Database != null) && (metadataObject.Schema != null))
					{
						dbSql = DatabaseNames[metadataObject.Database.Name];
						scSql = SchemaNames[metadataObject.Schema.Name];

						if (isInDefaultDB && !isInDefaultSC && (!String.IsNullOrEmpty(scSql)))
							res = scSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
						else if (!isInDefaultDB && (!String.IsNullOrEmpty(dbSql)) && isInDefaultSC)
							res = dbSql + SyntaxProvider.IdentifierDelimiterInfix + sql;
						else if (!isInDefaultDB && (!String.IsNullOrEmpty(dbSql)) && !isInDefaultSC && !String.IsNullOrEmpty(scSql))
							res = dbSql + SyntaxProvider.IdentifierDelimiterPrefix + scSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
						else
							res = sql;
					}
				}
				else if (SupportDatabases && !SupportSchemas)
				{
					// With databases only, the object is qualified by its database unless that
					// database is the default or its SQL name is empty.
					if (metadataObject.Database != null)
					{
						dbSql = DatabaseNames[metadataObject.Database.Name];
						if (isInDefaultDB)
							res = sql;
						else if (!String.IsNullOrEmpty(dbSql))
							res = dbSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
						else
							res = sql;
					}
				}
				else if (!SupportDatabases && SupportSchemas)
				{
					// With schemas only, the object is qualified by its schema unless the schema
					// is a default one or its SQL name is empty.
					if (metadataObject.Schema != null)
					{
						scSql = SchemaNames[metadataObject.Schema.Name];
						if (isInDefaultSC)
							res = sql;
						else if (!String.IsNullOrEmpty(scSql))
							res = scSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
						else
							res = sql;
					}
				}
				else
					res = sql;

				// Typing either the plain name or the SQL name inserts res, the shortest form the
				// defaults allow. The extra qualified entries below insert exactly what they show.
				if (!String.IsNullOrEmpty(res))
				{
                    FMetadataObjects.Add(new MetadataObjectSuggestion(name.ToLower(), name, res, metadataObject));
					if (sql != name)
                        FMetadataObjects.Add(new MetadataObjectSuggestion(sql.ToLower(), sql, res, metadataObject));
					if (!String.IsNullOrEmpty(dbSql) && !String.IsNullOrEmpty(scSql))
					{
						qname = dbSql + SyntaxProvider.IdentifierDelimiterPrefix + scSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
                        FMetadataObjects.Add(new MetadataObjectSuggestion(qname.ToLower(), qname, qname, metadataObject));
					}
					// The database-only qualified form is offered only when schemas are
					// unsupported, since otherwise the three-part form above covers it.
					if (!String.IsNullOrEmpty(dbSql) && !SupportSchemas)
					{
						qname = dbSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
                        FMetadataObjects.Add(new MetadataObjectSuggestion(qname.ToLower(), qname, qname, metadataObject));
					}
					if (!String.IsNullOrEmpty(scSql))
					{
						qname = scSql + SyntaxProvider.IdentifierDelimiterPrefix + sql;
                        FMetadataObjects.Add(new MetadataObjectSuggestion(qname.ToLower(), qname, qname, metadataObject));
					}
				}
			}
		}

		// Sorting is required because FindSuggestions and FindSuggestion binary-search this list.
		FMetadataObjects.Sort(new SuggestionComparer());
	}

	/// <summary>
	/// Reads aliases from the builder's query statistics; with the Aliases flag off, the list stays
	/// empty.
	/// </summary>
	private void RebuildQueryObjects()
	{
		FQueryObjects.Clear();

		if (SyntaxProvider == null)
			return;

		if ((suggestionTypes & SuggestionObjectType.Aliases) > 0)
		{
			QueryStatistics statistics = FQueryBuilder.QueryStatistics;
			if (statistics != null)
			{
				// aliases
				for (int i = 0; i < statistics.UsedDatabaseObjects.Count; i++)
				{
					// Duplicate alias tokens are skipped only within one database object, so the
					// same alias on two objects is listed twice.
					Dictionary<string, object> used = new Dictionary<string, object>();
					for (int j = 0; j < statistics.UsedDatabaseObjects[i].Aliases.Count; j++)
					{
						AstTokenIdentifier alias = statistics.UsedDatabaseObjects[i].Aliases[j];
						if (!used.ContainsKey(alias.Token))
						{
							string sql = alias.GetSQL(FQueryBuilder.SQLContext.SQLBuilderExpression);
                            FQueryObjects.Add(new FlaggedObjectSuggestion(alias.Token.ToLower(), sql, sql, statistics.UsedDatabaseObjects[i].MetadataObject));
							used.Add(alias.Token, null);
						}
					}
				}

				// column aliases
				for (int i = 0; i < statistics.OutputColumns.Count; i++)
				{
					// Column aliases are not deduplicated; blank aliases are skipped.
					string alias = statistics.OutputColumns[i].ColumnAlias;
					if (!String.IsNullOrEmpty(alias))
                        FQueryObjects.Add(new FlaggedObjectSuggestion(alias.ToLower(), alias, alias, statistics.OutputColumns[i].MetadataObject));
				}
			}

			FQueryObjects.Sort(new SuggestionComparer());
		}
	}

	/// <summary>
	/// Performs the alias rebuild deferred by RefreshSuggestions.
	/// </summary>
	public void RefreshAliasesIfPending()
	{
		if (HasChanges)
			RebuildQueryObjects();
	}

	/// <summary>
	/// Collects prefix matches from all three lists into one list sorted by the reverseSort
	/// setting.
	/// </summary>
	public List<SuggestionItem> FindSuggestions(string match)
	{
		List<SuggestionItem> list = new List<SuggestionItem>();
		int start;

		// A negative result is the bitwise complement of the insertion point, so ~start gives the
		// first index at or after match in sorted order. The scan then runs to the end of the list
		// and tests every item's Text for the prefix.
		start = FBasicObjects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
		if (start < 0)
			start = ~start;
		for (int i = start; i < FBasicObjects.Count; i++)
		{
			if (FBasicObjects[i].Text.StartsWith(match))
				list.Add(FBasicObjects[i]);
		}

		start = FMetadataObjects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
		if (start < 0)
			start = ~start;
		for (int i = start; i < FMetadataObjects.Count; i++)
		{
			if (FMetadataObjects[i].Text.StartsWith(match))
			    list.Add(FMetadataObjects[i]);
		}

        start = FQueryObjects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
        if (start < 0)
            start = ~start;
        for (int i = start; i < FQueryObjects.Count; i++)
        {
            if (FQueryObjects[i].Text.StartsWith(match))
                list.Add(FQueryObjects[i]);
        }

		// Only the combined result uses reverseSort; the stored lists keep the default order that
		// binary search needs.
		list.Sort(new SuggestionComparer(reverseSort));

		return list;
	}

	/// <summary>
	/// Finds an exact match, not a prefix match, and returns null when nothing matches. Lists are
	/// checked in priority order: query aliases, then metadata, then built-ins. When several items
	/// compare equal, BinarySearch may return any one of them.
	/// </summary>
	public SuggestionItem FindSuggestion(string match)
	{
		SuggestionItem result = null;
		int index;

		// search query namespace first
		index = FQueryObjects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
		if (index >= 0)
		    if (index < FQueryObjects.Count)
			    return FQueryObjects[index];

		// search metadata namespace
		index = FMetadataObjects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
		if (index >= 0)
			if (index < FMetadataObjects.Count)
				return FMetadataObjects[index];

		// search built in objects
		index = FBasicObjects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
		if (index >= 0)
			if (index < FBasicObjects.Count)
				return FBasicObjects[index];

		return result;
	}

	/// <summary>
	/// Builds a fresh list on each call from the objects and aliases in the current query, without
	/// caching. Each object is listed under its SQL name, or under its parent-qualified name when
	/// alternate names are used.
	/// </summary>
	public List<SuggestionItem> GetStatisticsSuggestions(bool useAltNames)
	{
		List<SuggestionItem> result = new List<SuggestionItem>();

		BaseSyntaxProvider syntaxProvider = SyntaxProvider;
		if (syntaxProvider == null)
			return result;

		// If the query has no statistics, an empty list is returned.
		QueryStatistics statistics = FQueryBuilder.QueryStatistics;
		if (statistics != null)
		{
			for (int i = 0; i < statistics.UsedDatabaseObjects.Count; i++)
			{
				MetadataObject metadataObject = statistics.UsedDatabaseObjects[i].MetadataObject;

                if ((useAltNames) && (!String.IsNullOrEmpty(metadataObject.AltName)))
                {
                    string objectName = metadataObject.GetQualifiedNameSQL(metadataObject.Parent, metadataObject.SQLContext.SQLBuilderExpression);
                    result.Add(new MetadataObjectSuggestion(objectName.ToLower(), objectName, objectName, metadataObject));
                }
                else
                {
                    string objectName = metadataObject.GetNameSQL(metadataObject.SQLContext.SQLBuilderExpression);
                    result.Add(new MetadataObjectSuggestion(objectName.ToLower(), objectName, objectName, metadataObject));
                }

				// As in RebuildQueryObjects, duplicate alias tokens are skipped per database
				// object only.
				Dictionary<string, object> used = new Dictionary<string, object>();
				for (int j = 0; j < statistics.UsedDatabaseObjects[i].Aliases.Count; j++)
				{
					AstTokenIdentifier alias = statistics.UsedDatabaseObjects[i].Aliases[j];
					if (!used.ContainsKey(alias.Token))
					{
						string sql = alias.GetSQL(FQueryBuilder.SQLContext.SQLBuilderExpression);
                        result.Add(new FlaggedObjectSuggestion(alias.Token.ToLower(), sql, sql, statistics.UsedDatabaseObjects[i].MetadataObject));
						used.Add(alias.Token, null);
					}
				}
			}

			for (int i = 0; i < statistics.OutputColumns.Count; i++)
			{
				string alias = statistics.OutputColumns[i].ColumnAlias;
				if (!String.IsNullOrEmpty(alias))
                    result.Add(new FlaggedObjectSuggestion(alias.ToLower(), alias, alias, statistics.OutputColumns[i].MetadataObject));
			}
		}

		// The list is sorted by reverseSort, which callers see directly.
		result.Sort(new SuggestionComparer(reverseSort));

		return result;
	}

	/// <summary>
	/// Narrows GetStatisticsSuggestions to items whose Text starts with match.
	/// </summary>
	public List<SuggestionItem> FilterStatisticsSuggestions(string match, bool useAltNames)
	{
		List<SuggestionItem> objects = GetStatisticsSuggestions(useAltNames);
		List<SuggestionItem> result = new List<SuggestionItem>();

		// Searches with the default comparer and scans from the insertion point to the end,
		// keeping every prefix match.
		int start = objects.BinarySearch(new SuggestionItem(match), new SuggestionComparer());
		if (start < 0)
			start = ~start;
		for (int i = start; i < objects.Count; i++)
		{
			if (objects[i].Text.StartsWith(match))
				result.Add(objects[i]);
		}

		// The filtered result is returned in default order, whatever reverseSort is set to.
		result.Sort(new SuggestionComparer());

		return result;
	}
}
