/*
 * Builds and queries three separate sorted lists of autocomplete suggestions taken from a
 * QueryBuilder: reserved words and data types read from resource text chosen by the syntax
 * provider's type name, metadata object names with database- and schema-qualified variants, and
 * the aliases recorded in the query statistics. Fill rebuilds only the lists whose flags are set,
 * and each fill clears its list before checking the builder, so an unusable builder leaves that
 * list empty. Every list is sorted with SuggestionListComparer at the end of its fill, which
 * GetSuggestions and GetSuggestion rely on because they binary-search with the same comparer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;

namespace CyviNix.ExpressionEditor
{
	internal class SuggestionObjectList
	{
		/// <summary>
		/// Holds both reserved-word and data-type entries in one list, kept sorted by Prefix.
		/// </summary>
		private readonly System.Collections.Generic.List<SuggestionObject> reservedWords = new System.Collections.Generic.List<SuggestionObject>();
		private readonly System.Collections.Generic.List<SuggestionObject> metadata = new System.Collections.Generic.List<SuggestionObject>();
		private readonly System.Collections.Generic.List<SuggestionObject> aliases = new System.Collections.Generic.List<SuggestionObject>();

		/// <summary>
		/// Used as a set of data-type names; the values are always null, and Dictionary.Add throws
		/// if the resource lists the same type twice.
		/// </summary>
		public readonly System.Collections.Generic.Dictionary<string, object> dataTypes = new System.Collections.Generic.Dictionary<string, object>();
		/// <summary>
		/// Keyed by the reserved word with any "@@@" marker removed; the value carries the three
		/// lines that follow the word in the resource text.
		/// </summary>
		public readonly System.Collections.Generic.Dictionary<string, TextEditorControl.AdvancedKeywordInfo> reservedWordsInfo = new System.Collections.Generic.Dictionary<string, TextEditorControl.AdvancedKeywordInfo>();

		/// <summary>
		/// Returns the live alias list only, not the reserved-word or metadata lists, so changes
		/// made through it affect later lookups.
		/// </summary>
		public System.Collections.Generic.List<SuggestionObject> SuggestionList
		{
			get
			{
				return aliases;
			}
		}

		/// <summary>
		/// Total across all three lists, including entries in lists that were not refilled by the
		/// last Fill call.
		/// </summary>
		public int Count
		{
			get
			{
				return reservedWords.Count + metadata.Count + aliases.Count;
			}
		}

		/// <summary>
		/// Each flag refills one list on its own; lists whose flag is false keep their previous
		/// contents.
		/// </summary>
		public void Fill(SyveVio.QueryBuilder builder, bool ReservedWords, bool Metadata, bool Aliases)
		{
			if (ReservedWords)
			{
				FillReservedWords(builder);
			}
			if (Metadata)
			{
				FillMetadata(builder);
			}
			if (Aliases)
			{
				FillAliases(builder);
			}
		}

		private void FillReservedWords(SyveVio.QueryBuilder builder)
		{
			// Clearing happens before the builder check so a null, disposing or provider-less
			// builder leaves no stale words, types or keyword info behind.
			this.reservedWordsInfo.Clear();
			this.dataTypes.Clear();
			this.reservedWords.Clear();

			if (builder == null || builder.IsDisposing || builder.SyntaxProvider == null)
			{
				return;
			}

			System.Type sqlSyntaxFormatType = builder.SyntaxProvider.GetType();
			// The provider's runtime type name selects the resources, e.g. a provider class named
			// FooSyntax reads the strings "FooSyntaxReservedWords" and "FooSyntaxDataTypes".
			string resourceName = sqlSyntaxFormatType.Name;

			string text = ExpressionEditor.Properties.Resources.ResourceManager.GetString(resourceName + "ReservedWords", ExpressionEditor.Properties.Resources.Culture);
			// ResourceManager.GetString returns null when no such resource exists, so a provider
			// without word lists simply gets none.
			if (text != null)
			{
				System.IO.StringReader reader = new System.IO.StringReader(text);
				string buff;
				// Each record is four lines: the word, additional info, caption and description;
				// if the text ends mid-record the missing lines come back as null.
				while ((buff = reader.ReadLine()) != null)
				{
					string additionalInfo = reader.ReadLine();
					string captionInfo = reader.ReadLine();
					string descriptionInfo = reader.ReadLine();

					System.Drawing.Bitmap icon;
					// A leading "@@@" marks a function: the marker is stripped, so "@@@name" is
					// stored as "name" with the Function icon instead of the Reserved icon.
					if (buff.StartsWith("@@@"))
					{
						buff = buff.Substring(3);
						icon = ExpressionEditor.Properties.Resources.Function;
					}
					else
					{
						icon = ExpressionEditor.Properties.Resources.Reserved;
					}

					this.reservedWordsInfo.Add(buff, new CyviNix.ExpressionEditor.TextEditorControl.AdvancedKeywordInfo(additionalInfo, captionInfo, descriptionInfo));
					// The first argument is lowercased while the original casing is kept as well,
					// so matching can use lowercase text and insertion keeps the resource
					// spelling.
					this.reservedWords.Add(new SuggestionObject(buff.ToLower(), icon, buff, captionInfo, descriptionInfo, System.Drawing.Color.Black));
				}
			}
			text = ExpressionEditor.Properties.Resources.ResourceManager.GetString(resourceName + "DataTypes", ExpressionEditor.Properties.Resources.Culture);
			if (text != null)
			{
				System.IO.StringReader reader = new System.IO.StringReader(text);
				string buff;
				// Data types are one name per line, shown in blue with the IdentifierTypes icon,
				// with the name as caption and no description.
				while ((buff = reader.ReadLine()) != null)
				{
					this.dataTypes.Add(buff, null);

					this.reservedWords.Add(new SuggestionObject(buff.ToLower(),
						ExpressionEditor.Properties.Resources.IdentifierTypes,
						buff, buff, null, System.Drawing.Color.Blue));
				}
			}

			// Sorting after both sections are appended is required for the BinarySearch calls in
			// GetSuggestions and GetSuggestion.
			this.reservedWords.Sort(new SuggestionListComparer());
		}

		private void FillMetadata(SyveVio.QueryBuilder builder)
		{
			metadata.Clear();

			if (builder == null || builder.IsDisposing || builder.SyntaxProvider == null)
			{
				return;
			}

			// The four flags are read once before the loop; they only decide whether objects
			// marked System are shown.
			bool showSystemTables = builder.MetadataTreeOptions.ShowSystemTables;
			bool showSystemViews = builder.MetadataTreeOptions.ShowSystemViews;
			bool showSystemProcedures = builder.MetadataTreeOptions.ShowSystemProcedures;
			bool showSystemSynonyms = builder.MetadataTreeOptions.ShowSystemSynonyms;

			// With no container or an empty one, metadata stays empty and is still sorted below.
			if (builder.MetadataContainer != null && builder.MetadataContainer.Count > 0)
			{
				// Both dictionaries act as sets so each distinct database or schema name adds its
				// suggestions only once per fill.
				System.Collections.Generic.Dictionary<string, object> databases = new System.Collections.Generic.Dictionary<string, object>();
				System.Collections.Generic.Dictionary<string, object> schemas = new System.Collections.Generic.Dictionary<string, object>();

				// These are declared outside the loop and only assigned inside the support checks,
				// so when databases or schemas are not supported they stay empty and the
				// qualified-name variants below are skipped.
				string database = string.Empty, databaseNotQuoted;
				string defaultDatabase = builder.MetadataContainer.DefaultDatabaseNameStr;
				bool isDefDatabase = false;

				string scheme = string.Empty, schemeNotQuoted;
				string defaultSchema = builder.MetadataContainer.DefaultSchemaNamesStr;
				bool isDefSchema = false;

				foreach (CyviNix.SyveVio.MetadataObject mo in builder.MetadataContainer.Items)
				{
					// Non-system objects always pass; a system object passes only if the flag for
					// its kind is on, and a system object of none of the four kinds passes as
					// well.
					if (!mo.System ||
						(!(mo is CyviNix.SyveVio.MetadataTable) || showSystemTables) &&
						(!(mo is CyviNix.SyveVio.MetadataView) || showSystemViews) &&
						(!(mo is CyviNix.SyveVio.MetadataProcedure) || showSystemProcedures) &&
						(!(mo is CyviNix.SyveVio.MetadataSynonym) || showSystemSynonyms))
					{
						#region Database
						if (builder.SyntaxProvider.IsSupportDatabases())
						{
							database = mo.DatabaseStr;
							databaseNotQuoted = mo.DatabaseStrNotQuoted;

							// Exact string comparison with the container's default database name,
							// using the same form as mo.DatabaseStr.
							isDefDatabase = (defaultDatabase == database);

							if (!databases.ContainsKey(database))
							{
								// The unquoted form is offered first, and the quoted form is added
								// only when it differs, both inserting the quoted text.
								this.metadata.Add(new DatabaseSuggestionObject(databaseNotQuoted.ToLower(), database, database));
								if (databaseNotQuoted != database)
								{
									this.metadata.Add(new DatabaseSuggestionObject(database.ToLower(), database, database));
								}

								databases.Add(database, null);
							}
						}
						#endregion

						#region Scheme
						if (builder.SyntaxProvider.IsSupportSchemas())
						{
							scheme = mo.SchemaStr;
							schemeNotQuoted = mo.SchemaStrNotQuoted;

							// Unlike the database test, this is a substring test against
							// DefaultSchemaNamesStr rather than an equality check.
							isDefSchema = (defaultSchema.Contains(scheme));

							if (!schemas.ContainsKey(scheme))
							{
								this.metadata.Add(new SchemaSuggestionObject(schemeNotQuoted.ToLower(), scheme, scheme));
								if (schemeNotQuoted != scheme)
								{
									this.metadata.Add(new SchemaSuggestionObject(scheme.ToLower(), scheme, scheme));
								}

								if (builder.SyntaxProvider.IsSupportDatabases())
								{
									// With database support the schema is also offered in
									// database-qualified form, database + separator + schema,
									// using the database of the current object.
									string schemeDB = database + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectDatabaseSeparatorStr + scheme;
									this.metadata.Add(new SchemaSuggestionObject(schemeDB.ToLower(), schemeDB, schemeDB));
								}

								schemas.Add(scheme, null);
							}

						}
						#endregion

						#region Alt Name
						string metaName, metaNameNoQuote;

						// metaName holds the display name and metaNameNoQuote the text to insert;
						// with alt names in use, an alt name that is not a valid identifier is
						// wrapped in the provider's quote characters.
						if (builder.UseAltNames && !string.IsNullOrEmpty(mo.AltName))
						{
							metaName = mo.AltName;
							if (builder.SQLContext.IsValidIdent(metaName))
							{
								metaNameNoQuote = metaName;
							}
							else
							{
								metaNameNoQuote = string.Concat(builder.SyntaxProvider.QuoteBegin, metaName, builder.SyntaxProvider.QuoteEnd);
							}
						}
						else
						{
							metaName = mo.NameStrNotQuoted;
							metaNameNoQuote = mo.NameStr;
						}
						#endregion

						string database_schemeDB;
						// Chooses the shortest qualification the defaults allow: with database
						// "d", schema "s", name "t", a default database and non-default schema
						// give s+DatabaseSeparator+t, a non-default database with default schema
						// gives d+SchemaSeparator+t, a non-default database without schema support
						// gives d+DatabaseSeparator+t, and anything else inserts just t.
						if (isDefDatabase && !isDefSchema && !string.IsNullOrEmpty(scheme))
						{
							database_schemeDB = scheme + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectDatabaseSeparatorStr + metaNameNoQuote;
						}
						else if (!isDefDatabase && isDefSchema && !string.IsNullOrEmpty(database))
						{
							database_schemeDB = database + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectSchemaSeparatorStr + metaNameNoQuote;
						}
						else if (!isDefDatabase && !string.IsNullOrEmpty(database) && !builder.SyntaxProvider.IsSupportSchemas())
						{
							database_schemeDB = database + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectDatabaseSeparatorStr + metaNameNoQuote;
						}
						else
						{
							database_schemeDB = metaNameNoQuote;
						}

						// The plain name is always offered and inserts the qualified text chosen
						// above; the quoted spelling is added only when it differs.
						this.metadata.Add(new MetadataSuggestionObject(metaName.ToLower(), metaName, database_schemeDB, mo));
						if (metaNameNoQuote != metaName)
						{
							this.metadata.Add(new MetadataSuggestionObject(metaNameNoQuote.ToLower(), metaNameNoQuote, database_schemeDB, mo));
						}

						// When both parts are known, the fully qualified database, schema and name
						// path is offered as its own entry.
						if (!string.IsNullOrEmpty(database) && !string.IsNullOrEmpty(scheme))
						{
							string metaNameDBAndScheme = database + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectDatabaseSeparatorStr + scheme + QueryBuilder.DatabaseSchemesUtils.MetadataObjectDatabaseSeparatorStr + metaNameNoQuote;
							this.metadata.Add(new MetadataSuggestionObject(metaNameDBAndScheme.ToLower(), metaNameDBAndScheme, metaNameDBAndScheme, mo));
						}

						if (isDefDatabase && !string.IsNullOrEmpty(scheme))
						{
							// DefaultDB.SchemaName.MetaName, SchemaName.MetaName
							string name = scheme + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectDatabaseSeparatorStr +
								metaNameNoQuote;
							this.metadata.Add(new MetadataSuggestionObject(name.ToLower(), name, name, mo));
						}

						if (isDefSchema && !string.IsNullOrEmpty(database))
						{
							// DefaultSche.DatabaseName.MetaName, DatabaseName.MetaName
							string name = database + CyviNix.ExpressionEditor.QueryBuilder.DatabaseSchemesUtils.MetadataObjectSchemaSeparatorStr + metaNameNoQuote;
							this.metadata.Add(new MetadataSuggestionObject(name.ToLower(), name, name, mo));
						}
					}
				}
			}

			// Sorting once after all objects are added keeps the list ready for binary search.
			this.metadata.Sort(new SuggestionListComparer());
		}

		private void FillAliases(SyveVio.QueryBuilder builder)
		{
			aliases.Clear();

			if (builder == null || builder.IsDisposing || builder.SyntaxProvider == null)
			{
				return;
			}

			if (builder.QueryStatistics != null)
			{
				// Aliases are deduplicated per used object only, so the same alias token on two
				// different objects yields two entries.
				for (int i = 0; i < builder.QueryStatistics.UsedDatabaseObjects.Count; i++)
				{
					System.Collections.Generic.Dictionary<string, object> addedAliases = new System.Collections.Generic.Dictionary<string, object>();
					for (int j = 0; j < builder.QueryStatistics.UsedDatabaseObjects[i].Aliases.Count; j++)
					{
						CyviNix.SyveVio.AstTokenIdentifier al = builder.QueryStatistics.UsedDatabaseObjects[i].Aliases[j];
						if (!addedAliases.ContainsKey(al.Token))
						{
                            // The inserted text comes from the alias's SimpleSQL rendering, while
                            // matching uses the lowercased token.
                            string aliasSimpleSQL = al.SimpleSQL(builder.SQLContext.SQLBuilderExpression);
							this.aliases.Add(new MetadataAliasSuggestionObject(al.Token.ToLower(), aliasSimpleSQL, aliasSimpleSQL,
								builder.QueryStatistics.UsedDatabaseObjects[i].MetadataObject));

							addedAliases.Add(al.Token, null);
						}
					}
				}
			}

			// Sorted like the other lists so the lookups can binary-search it.
			this.aliases.Sort(new SuggestionListComparer());
		}

		/// <summary>
		/// For each list, BinarySearch finds where the prefix would sit, ~index turns a miss into
		/// that insertion point, and the scan runs to the end of the list keeping entries whose
		/// Prefix starts with the prefix; e.g. in ["avg","select","sum"] the prefix "se" lands at
		/// 1, "select" is kept and "sum" is not. An empty prefix starts at 0 and keeps every entry.
		/// </summary>
		public System.Collections.Generic.List<SuggestionObject> GetSuggestions(string prefix)
		{
			System.Collections.Generic.List<SuggestionObject> list = new System.Collections.Generic.List<SuggestionObject>();

			int index = reservedWords.BinarySearch(new SuggestionObject(prefix), new SuggestionListComparer());

			if (index < 0)
			{
				index = ~index;
			}

			while (index < reservedWords.Count)
			{
				if (reservedWords[index].Prefix.StartsWith(prefix))
				{
					list.Add(reservedWords[index]);
				}

				index++;
			}

			index = metadata.BinarySearch(new SuggestionObject(prefix), new SuggestionListComparer());
			if (index < 0)
			{
				index = ~index;
			}

			while (index < metadata.Count)
			{
				if (metadata[index].Prefix.StartsWith(prefix))
				{
					list.Add(metadata[index]);
				}

				index++;
			}

			index = aliases.BinarySearch(new SuggestionObject(prefix), new SuggestionListComparer());
			if (index < 0)
			{
				index = ~index;
			}

			while (index < aliases.Count)
			{
				if (aliases[index].Prefix.StartsWith(prefix))
				{
					list.Add(aliases[index]);
				}

				index++;
			}

			// The three per-list results are each sorted but appended one after another, so a
			// final sort merges them into one prefix order.
			list.Sort(new SuggestionListComparer());
			return list;
		}

		/// <summary>
		/// Looks for an exact Prefix match, trying aliases first, then metadata, then reserved
		/// words, and returns null when none of the lists holds the word.
		/// </summary>
		public SuggestionObject GetSuggestion(string insertWord)
		{
			SuggestionObject res = null;

			int index = aliases.BinarySearch(new SuggestionObject(insertWord), new SuggestionListComparer());
			if (index >= 0 && index < aliases.Count)
			{
				res = aliases[index];
			}
			else
			{
				index = metadata.BinarySearch(new SuggestionObject(insertWord), new SuggestionListComparer());
				if (index >= 0 && index < metadata.Count)
				{
					res = metadata[index];
				}
				else
				{
					index = reservedWords.BinarySearch(new SuggestionObject(insertWord), new SuggestionListComparer());
					if (index >= 0 && index < reservedWords.Count)
					{
						res = reservedWords[index];
					}
				}
			}
			return res;
		}
	}
}
