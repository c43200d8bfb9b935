/*
 * Builds and searches the code-completion lists for a SQL expression editor: keywords and
 * functions from resource text, database objects from the query builder's metadata container, and
 * aliases and output columns from its query statistics. Refresh rebuilds the first two lists at
 * once but only flags the third, which ApplyPendingStatistics rebuilds later. Each stored list is
 * kept sorted with SuggestionComparer's name order, so SearchCatalog and FindFirstMatch can
 * binary-search each one for a prefix or exact match. BuildStatisticsSuggestions and
 * SearchStatistics work the same way on a fresh list built from the statistics alone, leaving the
 * stored lists untouched. Every builder gives an empty result while the QueryBuilder is null,
 * disposing or has no syntax provider.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.Properties;

#region Suggestion catalog

class SuggestionCatalog
{
	#region Events

	/// <summary>
	/// Raised in CopySuggestionList with the live KeywordNames dictionary after the resource
	/// keywords are loaded, so handlers can add or remove names before keyword suggestions are
	/// built; only the keys matter, values stay null.
	/// </summary>
	public event AddCustomKeywordsEventHandler AddCustomKeywords;

	/// <summary>
	/// Raised with the live AdvancedKeywords dictionary after the resource functions are read and
	/// before function suggestions are built, so entries a handler adds appear in the keyword list.
	/// </summary>
	public event AddCustomFunctionsEventHandler AddCustomFunctions;

	#endregion

	#region Public properties

	public List<Suggestion> KeywordList
	{
		get { return _keywordList; }
	}

	public List<Suggestion> ObjectList
	{
		get { return _objectList; }
	}

	public List<Suggestion> ColumnList
	{
		get { return _columnList; }
	}

	public int TotalCount
	{
		get
		{
			return _keywordList.Count +
				_objectList.Count +
				_columnList.Count;
		}
	}

	/// <summary>
	/// Every builder re-checks this for null, disposal and a syntax provider on each call, so it
	/// can be replaced or cleared between refreshes.
	/// </summary>
	public QueryBuilder Builder
	{
		get { return _queryBuilder; }
		set { _queryBuilder = value; }
	}

	#endregion

	#region Public methods

	/// <summary>
	/// Refresh suggestions.
	/// </summary>
	/// <param name="copySuggestList">Reload keywords and functions.</param>
	/// <param name="copyMetadata">Reload metadata objects.</param>
	/// <param name="copyLists">Mark query statistics for loading.</param>
	/// <param name="useAltNames">Use alternate names of metadata objects.</param>
	public void Refresh(bool copySuggestList, bool copyMetadata,
		bool copyLists, bool useAltNames)
	{
		// Keywords and functions are rebuilt before metadata objects; the two lists do not depend
		// on each other, so either flag can be set alone.
		if (copySuggestList)
		{
			CopySuggestionList();
		}

		if (copyMetadata)
		{
			CopySuggestionListMetaContainer(useAltNames);
		}

		// Works as a sticky OR: once true, a later call with copyLists false leaves it true, so
		// ApplyPendingStatistics still reloads the column list.
		_suggestionListUpdated = _suggestionListUpdated ? true : copyLists;
	}

	void CopySuggestionList()
	{
		// Keywords and functions
		AdvancedKeywords.Clear();
		KeywordNames.Clear();
		_keywordList.Clear();

		// The collections are cleared before this check, so an unusable builder leaves the keyword
		// list empty rather than stale.
		if (_queryBuilder == null || _queryBuilder.IsDisposing || _queryBuilder.SyntaxProvider == null)
		{
			return;
		}

		#region Advanced keywords provider

		string providerName = _queryBuilder.SyntaxProvider.GetType().Name;
		// Resource text is looked up by the syntax provider's type name plus a suffix from
		// ResourceStrings; if none exists the base type's name is tried, and whichever name is
		// left in providerName is reused for the keyword lookup below.
		string data = Resources.Manager.GetString(providerName + ResourceStrings.ReadString("", 60533), Resources.Culture);
		if (data == null)
		{
			providerName = _queryBuilder.SyntaxProvider.GetType().BaseType.Name;
			data = Resources.Manager.GetString(providerName + ResourceStrings.ReadString("", 60533), Resources.Culture);
		}
		if (data != null)
		{
			StringReader stringReader = new StringReader(data);
			string line;
			// The text is read as records of four lines: key, name, template and description. Each
			// key must be unique, because Dictionary.Add throws on a repeat.
			while ((line = stringReader.ReadLine()) != null)
			{
				string name = stringReader.ReadLine();
				string template = stringReader.ReadLine();
				string description = stringReader.ReadLine();
				AdvancedKeywords.Add(line, new TextEditorControl.AdvancedKeywordInfo(name, template, description));
			}
		}

		if (AddCustomFunctions != null)
		{
			AddCustomFunctions(AdvancedKeywords);
		}

		#endregion

		#region Functions

		// EnabledTypes is a flag set; with the function bit off no function suggestions are made,
		// although AdvancedKeywords is still filled.
		if ((EnabledTypes & SuggestionObjectType.Function) > 0)
		{
			foreach (KeyValuePair<string, TextEditorControl.AdvancedKeywordInfo> pair in AdvancedKeywords)
			{
				string keyWord = pair.Key;
				string name = pair.Value.Name;
				Bitmap image;
				// Keys beginning with @@ get their own bitmap; every other function uses the
				// shared function bitmap.
				if (keyWord.StartsWith("@@"))
				{
					image = Resources.ResourceBitmap27;
				}
				else
				{
					image = Resources.ResourceBitmap13;
				}
				// Functions are shown in black, with the lower-cased name as the first argument,
				// the same lower-casing applied to every entry this class adds.
				_keywordList.Add(new Suggestion(SuggestionObjectType.Function,
					name.ToLower(), image, name, pair.Value.Template, pair.Value.Description, Color.Black));
			}
		}

		#endregion

		#region Keywords

		// One keyword per line, stored as a key with a null value; a repeated line would make Add
		// throw.
		data = Resources.Manager.GetString(providerName + "_Keywords", Resources.Culture);
		if (data != null)
		{
			StringReader stringReader = new StringReader(data);
			string line;
			while ((line = stringReader.ReadLine()) != null)
			{
				KeywordNames.Add(line, null);	
			}
		}

		if (AddCustomKeywords != null)
		{
			AddCustomKeywords(KeywordNames);
		}

		#endregion

		// Keywords share one bitmap and a blue colour, insert their own name and carry no
		// description.
		if ((EnabledTypes & SuggestionObjectType.Keyword) > 0)
		{
			foreach (KeyValuePair<string, object> pair in KeywordNames)
			{
				string name = pair.Key;
				_keywordList.Add(new Suggestion(SuggestionObjectType.Keyword,
					name.ToLower(), Resources.ResourceBitmap14, name, name, null, Color.Blue));
			}
		}

		// The ordinal name sort is what lets SearchCatalog and FindFirstMatch binary-search this
		// list; anything that adds entries must sort again.
		_keywordList.Sort(new SuggestionComparer());
	}

	void CopySuggestionListMetaContainer(bool useAltNames)
	{
		// metadata container
		_objectList.Clear();

		if (_queryBuilder == null || _queryBuilder.IsDisposing || _queryBuilder.SyntaxProvider == null)
		{
			return;
		}

		// With the metadata bit off, the object list stays empty.
		if ((EnabledTypes & SuggestionObjectType.MetadataObject) == 0)
		{
			return;
		}

		if (_queryBuilder.MetadataContainer == null || _queryBuilder.MetadataContainer.Items.Count <= 0)
		{
			return;
		}

		// All four flags copy the container's load-system-objects option, so system tables, views,
		// procedures and synonyms are dropped together when it is off; system objects of other
		// types always pass.
		bool showSystemTables = _queryBuilder.MetadataContainer.LoadingOptions.LoadSystemObjects;
		bool showSystemViews = showSystemTables;
		bool showSystemProcedures = showSystemTables;
		bool showSystemSynonyms = showSystemTables;

		// Keyed by raw database and schema name, so each namespace is suggested once per refresh
		// however many objects it holds.
		Dictionary<string, object> addedDatabases = new Dictionary<string, object>();
		Dictionary<string, object> addedSchemas = new Dictionary<string, object>();

		// These hold the current object's namespace SQL names and default flags; they are
		// overwritten for each object and read later in the same pass to qualify its name. If
		// databases or schemas are unsupported they stay empty and false, which turns off every
		// prefix built from them.
		string defaultDatabaseStr = String.Empty;
		bool defaultDatabase = false;

		string defaultSchemaStr = String.Empty;
		bool defaultSchema = false;

		bool supportsDatabases = _queryBuilder.SyntaxProvider.IsSupportDatabases();
		bool supportsSchemas = _queryBuilder.SyntaxProvider.IsSupportSchemas();

		foreach (MetadataObject metadataItemObj in _queryBuilder.MetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects))
		{
			if (metadataItemObj.System)
			{
				if (metadataItemObj.Type == MetadataType.Table && !showSystemTables)
					continue;

				if (metadataItemObj.Type == MetadataType.View && !showSystemViews)
					continue;

				if (metadataItemObj.Type == MetadataType.Procedure && !showSystemProcedures)
					continue;

				if (metadataItemObj.Type == MetadataType.Synonym && !showSystemSynonyms)
					continue;
			}

			if (supportsDatabases)
			{
				MetadataNamespace databaseItem = metadataItemObj.Database;
				string database = databaseItem != null ? databaseItem.Name : null;
				// An object without a database sets the SQL name to empty, which drops every
				// database prefix for that object.
				defaultDatabaseStr = databaseItem != null ? databaseItem.GetNameSQL(_queryBuilder.SQLContext.SQLBuilderExpression) : String.Empty;
				defaultDatabase = databaseItem != null && databaseItem.Default;

				if (!String.IsNullOrEmpty(database))
				{
					if (!addedDatabases.ContainsKey(database))
					{
						_objectList.Add(new SimpleSuggestion(database.ToLower(), defaultDatabaseStr, defaultDatabaseStr));

						// The SQL form is added as well when it differs from the raw name, so
						// typing either one finds the database.
						if (database != defaultDatabaseStr)
						{
							_objectList.Add(new SimpleSuggestion(defaultDatabaseStr.ToLower(),
								defaultDatabaseStr, defaultDatabaseStr));
						}

						addedDatabases.Add(database, null);
					}
				}
			}
			
			if (supportsSchemas)
			{
				MetadataNamespace schemaItem = metadataItemObj.Schema;
				string schema = schemaItem != null ? schemaItem.Name : null;
				defaultSchemaStr = schemaItem != null ? schemaItem.GetNameSQL(_queryBuilder.SQLContext.SQLBuilderExpression) : String.Empty;
				defaultSchema = schemaItem != null && schemaItem.Default;

				if (!String.IsNullOrEmpty(schema))
				{
					if (!addedSchemas.ContainsKey(schema))
					{
						// Schemas become literal suggestions; besides the raw and SQL forms, a
						// database.schema pair is added when databases are supported.
						_objectList.Add(new LiteralSuggestion(schema.ToLower(),
							defaultSchemaStr, defaultSchemaStr));

						if (schema != defaultSchemaStr)
						{
							_objectList.Add(new LiteralSuggestion(
							defaultSchemaStr.ToLower(), defaultSchemaStr, defaultSchemaStr));
						}

						if (supportsDatabases)
						{
							string s = defaultDatabaseStr + "." + defaultSchemaStr;
							_objectList.Add(new LiteralSuggestion(s.ToLower(),
								s, s));
						}

						addedSchemas.Add(schema, null);
					}
				}
			}

			{
				// With alternate names on, an alt name that is not a valid identifier is wrapped
				// in the provider's quote characters for insertion, and that quoted form is also
				// added as its own entry.
				if (useAltNames && !String.IsNullOrEmpty(metadataItemObj.AltName))
				{
					string identSuggestionName = metadataItemObj.AltName;
					string originalIdentSuggestionName;
					if (_queryBuilder.SQLContext.IsValidIdent(identSuggestionName))
						originalIdentSuggestionName = identSuggestionName;
					else
						originalIdentSuggestionName = _queryBuilder.SyntaxProvider.QuoteBegin + identSuggestionName + _queryBuilder.SyntaxProvider.QuoteEnd;

					_objectList.Add(new MetadataSuggestion(identSuggestionName.ToLower(),
						identSuggestionName, originalIdentSuggestionName, metadataItemObj));

					if (originalIdentSuggestionName != identSuggestionName)
					{
						_objectList.Add(new MetadataSuggestion(
							originalIdentSuggestionName.ToLower(), originalIdentSuggestionName,
							originalIdentSuggestionName, metadataItemObj));
					}
				}
				else
				{
					// The SQL form is the base for every qualified variant built below.
					string nameObjectTable = metadataItemObj.Name;
					string nameStrTableObj = metadataItemObj.GetNameSQL(_queryBuilder.SQLContext.SQLBuilderExpression);
					
					string originalName;
					// originalName adds only the namespaces that are not the default. Example with
					// SQL names Sales, dbo and Orders: database not default and schema default
					// gives Sales.Orders; neither default gives Sales.dbo.Orders; database default
					// and schema not gives dbo.Orders; both default gives Orders.
					if (supportsDatabases && supportsSchemas)
					{
						if (defaultDatabase && !defaultSchema && !String.IsNullOrEmpty(defaultSchemaStr))
							originalName = defaultSchemaStr + "." + nameStrTableObj;
						else
							if (!defaultDatabase && !String.IsNullOrEmpty(defaultDatabaseStr) && defaultSchema)
							originalName = defaultDatabaseStr + "." + nameStrTableObj;
						else
								if (!defaultDatabase && !String.IsNullOrEmpty(defaultDatabaseStr) && !defaultSchema && !String.IsNullOrEmpty(defaultSchemaStr))
							originalName = defaultDatabaseStr + "." + defaultSchemaStr + "." + nameStrTableObj;
						else
							originalName = nameStrTableObj;
					}
					else
						if (supportsDatabases && !supportsSchemas)
					{
						// With databases only, the database prefix is added unless the database is
						// the default or its SQL name is empty.
						if (defaultDatabase)
							originalName = nameStrTableObj;
						else
							if (!String.IsNullOrEmpty(defaultDatabaseStr))
							originalName = defaultDatabaseStr + "." + nameStrTableObj;
						else
							originalName = nameStrTableObj;
					}
					else
							if (!supportsDatabases && supportsSchemas)
					{
						if (defaultSchema)
							originalName = nameStrTableObj;
						else
							if (!String.IsNullOrEmpty(defaultSchemaStr))
							originalName = defaultSchemaStr + "." + nameStrTableObj;
						else
							originalName = nameStrTableObj;
					}
					else
					{
						originalName = nameStrTableObj;
					}

					// The raw-name entry inserts originalName, so choosing an unqualified name
					// inserts the qualified form where one is needed.
					_objectList.Add(new MetadataSuggestion(nameObjectTable.ToLower(),
						nameObjectTable, originalName, metadataItemObj));

					if (nameStrTableObj != nameObjectTable)
					{
						_objectList.Add(new MetadataSuggestion(
							nameStrTableObj.ToLower(), nameStrTableObj, originalName, metadataItemObj));
					}
					
					// The entries below let the user type a qualified path directly, and each
					// inserts exactly the text matched; database.schema.name is added whenever
					// both SQL names are non-empty, whatever the default flags.
					if (!String.IsNullOrEmpty(defaultDatabaseStr) && !String.IsNullOrEmpty(defaultSchemaStr))
					{
						string s = defaultDatabaseStr + "." + defaultSchemaStr + "." + nameStrTableObj;
						_objectList.Add(new MetadataSuggestion(s.ToLower(),
							s, s, metadataItemObj));
					}

					if (!String.IsNullOrEmpty(defaultDatabaseStr))
					{
						// database.name is offered only when the schema is the default, matching
						// the shortened form built above.
						if (supportsSchemas && defaultSchema)
						{
							string s = defaultDatabaseStr + "." + nameStrTableObj;
							_objectList.Add(new MetadataSuggestion(
								s.ToLower(), s, s, metadataItemObj));
						}
					}

					// Without schema support, database.name is the only qualified entry.
					if (!String.IsNullOrEmpty(defaultDatabaseStr) && !supportsSchemas)
					{
						string s = defaultDatabaseStr + "." + nameStrTableObj;
						_objectList.Add(new MetadataSuggestion(
							s.ToLower(), s, s, metadataItemObj));
					}

					// schema.name is added for every object whose schema SQL name is non-empty,
					// default or not.
					if (!String.IsNullOrEmpty(defaultSchemaStr))
					{
						string s = defaultSchemaStr + "." + nameStrTableObj;
						_objectList.Add(new MetadataSuggestion(
							s.ToLower(), s, s, metadataItemObj));
					}
				}
			}
		}

		_objectList.Sort(new SuggestionComparer());
	}

	/// <summary>
	/// Fills the column list from the builder's query statistics; it is reached only through
	/// ApplyPendingStatistics.
	/// </summary>
	void CopyOutputColumnsListWithAliases()
	{
		// output columns list with aliases
		_columnList.Clear();

		if (_queryBuilder == null || _queryBuilder.IsDisposing || _queryBuilder.SyntaxProvider == null)
		{
			return;
		}
		if ((EnabledTypes & SuggestionObjectType.Alias) == 0)
		{
			return;
		}

		QueryStatistics queryStatisticsByQueryBuilder = _queryBuilder.QueryStatistics;
		if (queryStatisticsByQueryBuilder != null)
		{
			for (int i = 0; i < queryStatisticsByQueryBuilder.UsedDatabaseObjects.Count; i++)
			{
				// The alias set is reset for each used object, so a repeated alias is dropped
				// within one object, but an alias shared by two objects appears twice.
				Dictionary<string, object> openDictionary = new Dictionary<string, object>();
				for (int j = 0; j < queryStatisticsByQueryBuilder.UsedDatabaseObjects[i].Aliases.Count; j++)
				{
					AstTokenIdentifier token = queryStatisticsByQueryBuilder.UsedDatabaseObjects[i].Aliases[j];
					if (!openDictionary.ContainsKey(token.Token))
					{
						string newSuggestString = token.GetSQL(_queryBuilder.SQLContext.SQLBuilderExpression);
						
						// Keyed by the lower-cased raw token, but the token's SQL form is
						// inserted, linked to the object's metadata.
						_columnList.Add(new ObjectSuggestion(token.Token.ToLower(), newSuggestString, newSuggestString,
							queryStatisticsByQueryBuilder.UsedDatabaseObjects[i].MetadataObject));
						
						openDictionary.Add(token.Token, null);
					}
				}
			}
			
			for (int i = 0; i < queryStatisticsByQueryBuilder.OutputColumns.Count; i++)
			{
				string outputColumn = queryStatisticsByQueryBuilder.OutputColumns[i].ColumnAlias;
				// Output columns without an alias give no suggestion.
				if (String.IsNullOrEmpty(outputColumn))
					continue;
				
				_columnList.Add(new ObjectSuggestion(outputColumn.ToLower(), outputColumn, outputColumn,
					queryStatisticsByQueryBuilder.OutputColumns[i].MetadataObject));
			}
		}

		_columnList.Sort(new SuggestionComparer());
	}

	/// <summary>
	/// Loads aliases and result columns once the query statistics were requested.
	/// </summary>
	public void ApplyPendingStatistics()
	{
		// Reloads only after some Refresh requested statistics; the flag is not cleared here, so
		// each later call reloads again.
		if (_suggestionListUpdated)
			CopyOutputColumnsListWithAliases();
	}

	/// <summary>
	/// Return all suggestions lists contain needed string.
	/// </summary>
	/// <param name="needed"></param>
	/// <returns></returns>
	public List<Suggestion> SearchCatalog(string needed)
	{
		List<Suggestion> returnSuggestList = new List<Suggestion>();
		
		// BinarySearch returns an exact index or the complement of the insertion point, which is
		// turned back into an index. Example: for names abc, abd and b with needed ab, it returns
		// ~0, giving 0, and the scan collects abc and abd.
		int result = _keywordList.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if (result < 0)
		{
			result = ~result;
		}
		// The scan tests every item from the start point to the end with StartsWith, which is
		// case-sensitive and culture-based, while the list order itself is ordinal.
		for (int i = result; i < _keywordList.Count; i++)
		{
			if (_keywordList[i].Name.StartsWith(needed))
			{
				returnSuggestList.Add(_keywordList[i]);
			}
		}


		// The same start-and-scan is repeated for database objects and then for columns.
		result = _objectList.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if (result < 0)
		{
			result = ~result;
		}
		for (int i = result; i < _objectList.Count; i++)
		{
			if (_objectList[i].Name.StartsWith(needed))
			{
				returnSuggestList.Add(_objectList[i]);
			}
		}
		
		
		result = _columnList.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if (result < 0)
		{
			result = ~result;
		}
		for (int i = result; i < _columnList.Count; i++)
		{
			if (_columnList[i].Name.StartsWith(needed))
			{
				returnSuggestList.Add(_columnList[i]);
			}
		}
		
		// The merged matches are sorted again; with MetadataFirst set, metadata objects come
		// before keywords, functions and columns, otherwise by name alone.
		returnSuggestList.Sort(new SuggestionComparer(MetadataFirst));
		return returnSuggestList;
	}

	/// <summary>
	/// Get context or suggestion (object added last)
	/// </summary>
	/// <param name="needed"></param>
	/// <returns></returns>
	public Suggestion FindFirstMatch(string needed)
	{
		// Exact matches are tried in order of priority: columns and aliases, then database
		// objects, then keywords; the first list with a hit wins, and null means none has one.
		Suggestion returnItem = null;


		int result = _columnList.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if ((result >= 0) && (result < _columnList.Count))
		{
			returnItem = _columnList[result];
			return returnItem;
		}
		
		result = _objectList.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if (result >= 0 &&  result < _objectList.Count)
		{
			returnItem = _objectList[result];
			return returnItem;
		}
		
		result = _keywordList.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if ((result < _keywordList.Count) && (result >= 0))
		{
			returnItem = _keywordList[result];
		}

		return returnItem;
	}

	/// <summary>
	/// Builds a new list from the query statistics alone: one entry per used object, its distinct
	/// aliases and each aliased output column.
	/// </summary>
	public List<Suggestion> BuildStatisticsSuggestions(bool useAltNames)
	{
		List<Suggestion> returnSuggestList = new List<Suggestion>();
		QueryBuilder queryBuilderByQueryBuilder = this._queryBuilder;
		if ((((queryBuilderByQueryBuilder != null) && !queryBuilderByQueryBuilder.IsDisposing) && (queryBuilderByQueryBuilder.SyntaxProvider != null)))
		{
			#region tables and views

			QueryStatistics queryStatisticsByQueryBuilder = queryBuilderByQueryBuilder.QueryStatistics;
			if (queryStatisticsByQueryBuilder != null)
			{
				for (int i = 0; i < queryStatisticsByQueryBuilder.UsedDatabaseObjects.Count; i++)
				{
					StatisticsDatabaseObject usedTable = queryStatisticsByQueryBuilder.UsedDatabaseObjects[i];
					MetadataObject metadataTableOrView = usedTable.MetadataObject;
					// Unlike the catalog, each object gets a single entry: the alt name, quoted
					// when it is not a valid identifier, or else its SQL name.
					if (useAltNames && !String.IsNullOrEmpty(metadataTableOrView.AltName))
					{
						string identSuggestionName = metadataTableOrView.AltName;
						if (!queryBuilderByQueryBuilder.SQLContext.IsValidIdent(identSuggestionName))
							identSuggestionName = queryBuilderByQueryBuilder.SyntaxProvider.QuoteBegin + identSuggestionName + queryBuilderByQueryBuilder.SyntaxProvider.QuoteEnd;

						returnSuggestList.Add(new MetadataSuggestion(identSuggestionName.ToLower(),
							identSuggestionName, identSuggestionName, metadataTableOrView));
					}
					else
					{
						string nameStrTableObject = metadataTableOrView.GetNameSQL(queryBuilderByQueryBuilder.SQLContext.SQLBuilderExpression);

						returnSuggestList.Add(new MetadataSuggestion(nameStrTableObject.ToLower(),
							nameStrTableObject, nameStrTableObject, metadataTableOrView));
					}

					Dictionary<string, object> openDictionary = new Dictionary<string, object>();
					for (int j = 0; j < queryStatisticsByQueryBuilder.UsedDatabaseObjects[i].Aliases.Count; j++)
					{
						AstTokenIdentifier token = queryStatisticsByQueryBuilder.UsedDatabaseObjects[i].Aliases[j];
						if (!openDictionary.ContainsKey(token.Token))
						{
							string withoutAliasSuggestString = token.GetSQL(queryBuilderByQueryBuilder.SQLContext.SQLBuilderExpression);
							returnSuggestList.Add(new ObjectSuggestion(
								token.Token.ToLower(), withoutAliasSuggestString, withoutAliasSuggestString, queryStatisticsByQueryBuilder.UsedDatabaseObjects[i].MetadataObject));

							openDictionary.Add(token.Token, null);
						}
					}
				}

				#endregion

				#region columns

				for (int i = 0; i < queryStatisticsByQueryBuilder.OutputColumns.Count; i++)
				{
					string outputColumn = queryStatisticsByQueryBuilder.OutputColumns[i].ColumnAlias;
					if (String.IsNullOrEmpty(outputColumn))
						continue;

					returnSuggestList.Add(new ObjectSuggestion(
						outputColumn.ToLower(), outputColumn, outputColumn,
						queryStatisticsByQueryBuilder.OutputColumns[i].MetadataObject));
				}

				#endregion
			}

			returnSuggestList.Sort(new SuggestionComparer(MetadataFirst));
		}

		return returnSuggestList;
	}
	
	/// <summary>
	/// The statistics list is rebuilt on every call; entries from the binary-search start point
	/// whose Name starts with needed are collected and returned sorted by name only.
	/// </summary>
	public List<Suggestion> SearchStatistics(string needed, bool useAltNames)
	{
		List<Suggestion> returnSuggestList = new List<Suggestion>();
		List<Suggestion> suggestListTemp = BuildStatisticsSuggestions(useAltNames);
		int result = suggestListTemp.BinarySearch(new Suggestion(needed), new SuggestionComparer());
		if (result < 0)
		{
			result = ~result;
		}
		for (int i = result; i < suggestListTemp.Count; i++)
		{
			if (suggestListTemp[i].Name.StartsWith(needed))
			{
				returnSuggestList.Add(suggestListTemp[i]);
			}
		}
		returnSuggestList.Sort(new SuggestionComparer());
		return returnSuggestList;
	}
	#endregion

	#region Variables

	QueryBuilder _queryBuilder;
	/// <summary>
	/// Set through Refresh when statistics are requested and read by ApplyPendingStatistics.
	/// </summary>
	bool _suggestionListUpdated;
	/// <summary>
	/// Read only by the final sorts in SearchCatalog and BuildStatisticsSuggestions.
	/// </summary>
	public bool MetadataFirst;

	// suggestions lists
	readonly List<Suggestion> _keywordList = new List<Suggestion>(); // keywords and functions
	readonly List<Suggestion> _objectList = new List<Suggestion>(); // database objects
	readonly List<Suggestion> _columnList = new List<Suggestion>(); // aliases and result columns

	// helpers
	public readonly Dictionary<string, object> KeywordNames = new Dictionary<string, object>();
	public readonly Dictionary<string, TextEditorControl.AdvancedKeywordInfo> AdvancedKeywords = new Dictionary<string, TextEditorControl.AdvancedKeywordInfo>();

	/// <summary>
	/// Flag set of the kinds to build, all by default; it is read at build time, so a change
	/// applies on the next Refresh or ApplyPendingStatistics.
	/// </summary>
	public SuggestionObjectType EnabledTypes = SuggestionObjectType.All;

	#endregion
}
#endregion
