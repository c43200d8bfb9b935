using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;


namespace CyviNix.SyveVio.Web.Server
{
	/// <summary>
	/// Class of attribute for localization strings
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class Xpath : Attribute
	{
		/// <summary>
		/// The value
		/// </summary>
		public string value;

		/// <summary>
		/// Initializes a new instance of the <see cref="Xpath"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public Xpath(string value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			return value;
		}
	}

	/// <summary>
	/// To localize all User Interface
	/// </summary>
	[Serializable]
	public class Localizer
	{
		/// <summary>
		/// The data source properties form
		/// </summary>
		public DataSourcePropertiesFormClass DataSourcePropertiesForm = new DataSourcePropertiesFormClass();
		/// <summary>
		/// The link properties form
		/// </summary>
		public LinkPropertiesFormClass LinkPropertiesForm = new LinkPropertiesFormClass();
		/// <summary>
		/// The proc parameters form
		/// </summary>
		public ProcParamsFormClass ProcParamsForm = new ProcParamsFormClass();
		/// <summary>
		/// The query properties form
		/// </summary>
		public QueryPropertiesFormClass QueryPropertiesForm = new QueryPropertiesFormClass();

		/// <summary>
		/// The current language
		/// </summary>
		public string currentLanguage = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="Localizer"/> class.
		/// </summary>
		public Localizer() : this(new[] { "en" }, false, string.Empty)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Localizer"/> class.
		/// </summary>
		/// <param name="userLanguages">The user languages.</param>
		/// <param name="useCustomLanguageFiles">if set to <c>true</c> [use custom language files].</param>
		/// <param name="customLanguagePath">The custom language path.</param>
		public Localizer(IEnumerable<string> userLanguages, bool useCustomLanguageFiles, string customLanguagePath)
		{
			// The requested languages are tried in order, with "en" added last as the fallback.
			// The first one that loads wins, and a null list falls straight to English.
			var langs = new List<string>();

			if (userLanguages != null)
			{
				langs.AddRange(userLanguages);
			}
			langs.Add("en");

			foreach (var lng in langs)
			{
				if (TryLoadLanguage(lng, useCustomLanguageFiles, customLanguagePath))
					break;
			}
		}

		/// <summary>
		/// Tries the load language.
		/// </summary>
		/// <param name="language">The language.</param>
		/// <param name="useCustomLanguageFiles">if set to <c>true</c> [use custom language files].</param>
		/// <param name="customLanguagePath">The custom language path.</param>
		/// <returns><c>true</c> if language loaded well, <c>false</c> otherwise.</returns>
		private bool TryLoadLanguage(string language, bool useCustomLanguageFiles, string customLanguagePath)
		{
			bool langLoaded = false;
			string languagePath = "";
			string languagePathWithoutCountry = "";
			try
			{
				if (string.IsNullOrEmpty(customLanguagePath))
					customLanguagePath = "/Language Files/";
				// Both paths stay empty if MapPath fails; they are then used only for file lookups
				// and error text.
				languagePath = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.MapPath(customLanguagePath), language + ".xml");
				languagePathWithoutCountry = System.IO.Path.Combine(
					System.Web.Hosting.HostingEnvironment.MapPath(customLanguagePath),
					TrimmLanguage(language) + ".xml");
			}
			catch (Exception)
			{
			}
			Stream languageStream = null;
			try
			{
				// Built-in lookup order: this assembly by base language, then the core assembly by
				// full tag (e.g. "de-AT"), then by base tag ("de"). Files on disk are tried after
				// that.
				if (!useCustomLanguageFiles)
				{
					// SyveVio.Web.Server.dll
					languageStream = Assembly.GetAssembly(typeof(Localizer)).GetManifestResourceStream(
						string.Format("CyviNix.SyveVio.Web.Server.Language_Files.{0}.xml", TrimmLanguage(language)));
					if (languageStream == null)
						// #with country
						languageStream = Assembly.GetAssembly(typeof(CyviNix.SyveVio.Localizer)).GetManifestResourceStream(
							string.Format("CyviNix.SyveVio.Languages.{0}.xml", language));
					if (languageStream == null)
						// SyveVio.dll
						// #without country
						languageStream = Assembly.GetAssembly(typeof(CyviNix.SyveVio.Localizer)).GetManifestResourceStream(
							string.Format("CyviNix.SyveVio.Languages.{0}.xml", TrimmLanguage(language)));
				}
				if (languageStream == null)
					languageStream = LoadFromFile(languagePath);
				if (languageStream == null)
					languageStream = LoadFromFile(languagePathWithoutCountry);
				if (languageStream != null)
				{
					try
					{
						// The shared language is set before parsing, even if this stream later
						// fails to load.
						Helpers.Localizer.Language = language;
						langLoaded = LoadLanguageFromStream(languageStream);
						if(langLoaded) Logger.Debug(@"Language [" + language + @"] is loaded.");
					}
					finally
					{
						languageStream.Close();
					}
				}
				if (!langLoaded)
				{
					if (useCustomLanguageFiles)
					{
						// A two-letter code has no country part, so only one path or name is
						// reported.
						if(language.Length == 2)
							Logger.Error(string.Format("Language file not found at {0}.", languagePath));
						else 
							Logger.Error(string.Format("Language file not found at {0} or {1}.", languagePath, languagePathWithoutCountry));
					}
					else
					{
						if(language.Length == 2)
							Logger.Error(string.Format("Language {0} is not found.", language));
						else
							Logger.Error(string.Format("Language {0} or {1} is not found.", TrimmLanguage(language), language));
					}
				}
			}
			catch (Exception)
			{
				// Any failure counts as not loaded, so the caller goes on to the next language.
				langLoaded = false;
			}
			return langLoaded;
		}

		/// <summary>
		/// Loads from file.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>Stream.</returns>
		private Stream LoadFromFile(string path)
		{
			if (!File.Exists(path))
				return null;
			try
			{
				return File.OpenRead(path);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Trimms the language.
		/// </summary>
		/// <param name="lng">The LNG.</param>
		/// <returns>System.String.</returns>
		public string TrimmLanguage(string lng)
		{
			// Keeps the text before the first hyphen: "pt-BR" gives "pt", and "en" stays "en".
			if (lng.IndexOf('-') != -1)
				return lng.Substring(0, lng.IndexOf('-'));
			return lng;
		}

		/// <summary>
		/// Loads the language from file.
		/// </summary>
		/// <param name="languageFile">The language file.</param>
		/// <returns><c>true</c> if the language is loaded, <c>false</c> otherwise.</returns>
		public bool LoadLanguageFromFile(string languageFile)
		{
			Stream langStream;
			try
			{
				// If opening fails the method returns false. Once opened, the stream is always
				// closed.
				langStream = System.IO.File.Open(languageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			}
			catch (Exception)
			{
				return false;
			}
			try
			{
				return LoadLanguageFromStream(langStream);
			}
			finally
			{
				langStream.Close();
			}
		}

		/// <summary>
		/// Loads the language from stream.
		/// </summary>
		/// <param name="languageStream">The language stream.</param>
		/// <returns><c>true</c> if the language is loaded, <c>false</c> otherwise.</returns>
		public bool LoadLanguageFromStream(Stream languageStream)
		{
			if (languageStream != null)
			{
				// Assumes a seekable stream and a single Read that fills the buffer.
				var buffer = new byte[languageStream.Length];
				int offset = 0;
				languageStream.Read(buffer, 0, buffer.Length);
				// Skips a UTF-8 byte order mark (EF BB BF) so it does not end up in front of the
				// XML text.
				if (buffer.Length >= 3)
					if (((buffer[0] == 0xEF) && (buffer[1] == 0xBB) && (buffer[2] == 0xBF)))
						offset = 3;
				string xmlString = Encoding.UTF8.GetString(buffer, offset, buffer.Length - offset);
				return LoadLanguageFromString(xmlString);
			}
			return false;
		}

		/// <summary>
		/// Loads the language from string.
		/// </summary>
		/// <param name="xmlString">The XML string.</param>
		/// <returns><c>true</c> if the language is loaded, <c>false</c> otherwise.</returns>
		public bool LoadLanguageFromString(string xmlString)
		{
			try
			{
				var doc = new XmlDocument();
				// Leaves external entities and DTDs unresolved.
				doc.XmlResolver = null;
				doc.LoadXml(xmlString);

				// A document without a non-empty root "id" is rejected, and currentLanguage stays
				// unchanged.
				if (doc.DocumentElement != null && doc.DocumentElement.Attributes["id"] != null && !string.IsNullOrEmpty(doc.DocumentElement.Attributes["id"].Value))
				{
					string lngchange = doc.DocumentElement.Attributes["id"].Value;
					// The root id, not the requested name, becomes currentLanguage, and that is
					// what the handler compares with "en".
					currentLanguage = lngchange;
					FillStrings(doc);

					// Fill strings in SyveVio.dll
					Helpers.Localizer.LoadLanguageFromString(xmlString);

					return true;
				}
			}
			catch (XmlException)
			{
				// Only XML errors are caught here; other exceptions go to the caller.
				return false;
			}
			return false;
		}

		/// <summary>
		/// Fills the strings.
		/// </summary>
		/// <param name="doc">The document.</param>
		private void FillStrings(XmlDocument doc)
		{
			FillProperties(this, doc);
		}

		/// <summary>
		/// Fills the properties.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <param name="doc">The document.</param>
		private void FillProperties(object obj, XmlDocument doc)
		{
			foreach (var fieldInfo in obj.GetType().GetFields())
			{
				// Recurses into non-null instances of nested classes such as Criteria. Any
				// nested-class field whose value is null is skipped.
				if ((fieldInfo.FieldType.IsClass) && (fieldInfo.FieldType.IsNested))
				{
					var nestedObj = fieldInfo.GetValue(obj);
					if (nestedObj != null)
						FillProperties(nestedObj, doc);
				}
				var attributes = fieldInfo.GetCustomAttributes(typeof(Xpath), false);
				if (attributes != null && attributes.Length > 0)
				{
					var attribute = (Xpath)attributes[0];
					XmlNode node = null;
					try
					{
						// A bad XPath leaves node null, so the field keeps its default.
						node = doc.SelectSingleNode(attribute.value);
					}
					catch (Exception)
					{
					}
					if (node != null)
					{
						var text = node.InnerText;

						// Spaces become &nbsp; so the client HTML does not collapse or wrap them.
						// A missing node keeps the default, but an empty node sets the field to
						// empty.
						if (!string.IsNullOrEmpty(text))
						{
							text = text.Replace(" ", @"&nbsp;");
						}

						fieldInfo.SetValue(obj, text);
					}
				}
			}
		}

		/// <summary>
		/// Class DataSourcePropertiesFormClass.
		/// </summary>
		public class DataSourcePropertiesFormClass
		{
			/// <summary>
			/// The title
			/// </summary>
			[Xpath("/language/form[@id=\"DataSourcePropertiesForm\"]/@title")]
			public string Title;
			/// <summary>
			/// The object
			/// </summary>
			[Xpath("/language/form[@id=\"DataSourcePropertiesForm\"]/control[@id=\"lObject\"]")]
			public string Object;
			/// <summary>
			/// The alias
			/// </summary>
			[Xpath("/language/form[@id=\"DataSourcePropertiesForm\"]/control[@id=\"lAlias\"]")]
			public string Alias;
			/// <summary>
			/// The ok
			/// </summary>
			[Xpath("/language/form[@id=\"DataSourcePropertiesForm\"]/control[@id=\"bOk\"]")]
			public string Ok;
			/// <summary>
			/// The cancel
			/// </summary>
			[Xpath("/language/form[@id=\"DataSourcePropertiesForm\"]/control[@id=\"bCancel\"]")]
			public string Cancel;
		}

		/// <summary>
		/// Class LinkPropertiesFormClass.
		/// </summary>
		public class LinkPropertiesFormClass
		{
			/// <summary>
			/// The title
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/@title")]
			public string Title;
			/// <summary>
			/// The left object
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"label1\"]")]
			public string LeftObject;
			/// <summary>
			/// The right object
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"label2\"]")]
			public string RightObject;
			/// <summary>
			/// The select all from left
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"cbAllFromLeft\"]")]
			public string SelectAllFromLeft;
			/// <summary>
			/// The select all from right
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"cbAllFromRight\"]")]
			public string SelectAllFromRight;
			/// <summary>
			/// The left column
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"label4\"]")]
			public string LeftColumn;
			/// <summary>
			/// The right column
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"label3\"]")]
			public string RightColumn;
			/// <summary>
			/// The join expression
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"label5\"]")]
			public string JoinExpression;
			/// <summary>
			/// The ok
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"bOk\"]")]
			public string Ok;
			/// <summary>
			/// The cancel
			/// </summary>
			[Xpath("/language/form[@id=\"LinkPropertiesForm\"]/control[@id=\"bCancel\"]")]
			public string Cancel;
		}

		/// <summary>
		/// Class ProcParamsFormClass.
		/// </summary>
		public class ProcParamsFormClass
		{
			/// <summary>
			/// The title
			/// </summary>
			[Xpath("/language/form[@id=\"ProcParamsForm\"]/@title")]
			public string Title;
			/// <summary>
			/// The label
			/// </summary>
			[Xpath("/language/form[@id=\"ProcParamsForm\"]/control[@id=\"label1\"]")]
			public string Label;
			/// <summary>
			/// The ok
			/// </summary>
			[Xpath("/language/form[@id=\"ProcParamsForm\"]/control[@id=\"bOk\"]")]
			public string Ok;
			/// <summary>
			/// The cancel
			/// </summary>
			[Xpath("/language/form[@id=\"ProcParamsForm\"]/control[@id=\"bCancel\"]")]
			public string Cancel;
		}

		/// <summary>
		/// Class QueryPropertiesFormClass.
		/// </summary>
		public class QueryPropertiesFormClass
		{
			/// <summary>
			/// The title
			/// </summary>
			[Xpath("/language/form[@id=\"QueryPropertiesAccessForm\"]/@title")]
			public string Title;
			/// <summary>
			/// The default
			/// </summary>
			[Xpath("/language/form[@id=\"QueryPropertiesAccessForm\"]/control[@id=\"rbNone\"]")]
			public string Default;
			/// <summary>
			/// The cache options
			/// </summary>
			[Xpath("/language/form[@id=\"QueryPropertiesMySQLForm\"]/control[@id=\"cbCacheOp\"]")]
			public string CacheOptions;
			/// <summary>
			/// The ok
			/// </summary>
			[Xpath("/language/form[@id=\"QueryPropertiesAccessForm\"]/control[@id=\"bOk\"]")]
			public string Ok;
			/// <summary>
			/// The cancel
			/// </summary>
			[Xpath("/language/form[@id=\"QueryPropertiesAccessForm\"]/control[@id=\"bCancel\"]")]
			public string Cancel;
		}

		/// <summary>
		/// Class StringsClass.
		/// </summary>
		public class StringsClass
		{
			/// <summary>
			/// Class CriteriaClass.
			/// </summary>
			public class CriteriaClass
			{
				/// <summary>
				/// The expression
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaExpression\"]")]
				public string Expression;
				/// <summary>
				/// The aggregate
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaAggregate\"]")]
				public string Aggregate;
				/// <summary>
				/// The sort type
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaSortType\"]")]
				public string SortType;
				/// <summary>
				/// The sort order
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaSortOrder\"]")]
				public string SortOrder;
				/// <summary>
				/// The grouping
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaGrouping\"]")]
				public string Grouping;
				/// <summary>
				/// The group by
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaGroupBy\"]")]
				public string GroupBy;
				/// <summary>
				/// The criteria type
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaCriteriaType\"]")]
				public string CriteriaType;
				/// <summary>
				/// The criteria item
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaCriteria\"]")]
				public string CriteriaItem;
				/// <summary>
				/// The criteria or
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaOr\"]")]
				public string CriteriaOr;
				/// <summary>
				/// The output
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaOutput\"]")]
				public string Output = "Visible";
				/// <summary>
				/// The alias
				/// </summary>
				[Xpath("/language/string[@id=\"strCriteriaAlias\"]")]
				public string Alias = "Column Name";
			}
			/// <summary>
			/// The encelose with brackets
			/// </summary>
			[Xpath("/language/string[@id=\"strEncloseWithBrackets\"]")]
			public string EncloseWithBrackets;
			/// <summary>
			/// The move backward
			/// </summary>
			[Xpath("/language/string[@id=\"strMoveBackward\"]")]
			public string MoveBackward;
			/// <summary>
			/// The move forward
			/// </summary>
			[Xpath("/language/string[@id=\"strMoveForward\"]")]
			public string MoveForward;
			/// <summary>
			/// The move up
			/// </summary>
			[Xpath("/language/string[@id=\"strMoveUp\"]")]
			public string MoveUp;
			/// <summary>
			/// The move down
			/// </summary>
			[Xpath("/language/string[@id=\"strMoveDown\"]")]
			public string MoveDown;
			/// <summary>
			/// The remove item
			/// </summary>
			[Xpath("/language/string[@id=\"strRemoveItem\"]")]
			public string RemoveItem;
			/// <summary>
			/// The remove
			/// </summary>
			[Xpath("/language/string[@id=\"strRemove\"]")]
			public string Remove = "Remove";
			/// <summary>
			/// The remove brackets
			/// </summary>
			[Xpath("/language/string[@id=\"strRemoveBrackets\"]")]
			public string RemoveBrackets = "Remove brackets";
			/// <summary>
			/// The copy to new union sub query
			/// </summary>
			[Xpath("/language/string[@id=\"strCopyToNewUnionSubQuery\"]")]
			public string CopyToNewUnionSubQuery = "Copy union subquery";
			/// <summary>
			/// The new union sub query
			/// </summary>
			[Xpath("/language/string[@id=\"strNewUnionSubQuery\"]")]
			public string NewUnionSubQuery = "New union sub-query";
			/// <summary>
			/// The delete CTE
			/// </summary>
			[Xpath("/language/string[@id=\"strDeleteCTE\"]")]
			public string DeleteCTE = "Delete CTE";
			/// <summary>
			/// The select
			/// </summary>
			[Xpath("/language/string[@id=\"strSelect\"]")]
			public string Select = "Select...";
			/// <summary>
			/// The all
			/// </summary>
			[Xpath("/language/string[@id=\"strAll\"]")]
			public string All = "All";
			/// <summary>
			/// The insert empty item
			/// </summary>
			[Xpath("/language/string[@id=\"strInsertEmtyItem\"]")]
			public string InsertEmptyItem;
			/// <summary>
			/// The fields
			/// </summary>
			[Xpath("/language/string[@id=\"strFields\"]")]
			public string Fields;
			/// <summary>
			/// The relations
			/// </summary>
			[Xpath("/language/string[@id=\"strRelations\"]")]
			public string Relations;
			/// <summary>
			/// The object type table
			/// </summary>
			[Xpath("/language/string[@id=\"strObjectTypeTable\"]")]
			public string ObjectTypeTable;
			/// <summary>
			/// The object type view
			/// </summary>
			[Xpath("/language/string[@id=\"strObjectTypeView\"]")]
			public string ObjectTypeView;
			/// <summary>
			/// The object type procedure
			/// </summary>
			[Xpath("/language/string[@id=\"strObjectTypeProcedure\"]")]
			public string ObjectTypeProcedure;
			/// <summary>
			/// The object type unknown
			/// </summary>
			[Xpath("/language/string[@id=\"strObjectTypeUnknown\"]")]
			public string ObjectTypeUnknown;
			/// <summary>
			/// The select syntax provider
			/// </summary>
			[Xpath("/language/string[@id=\"strSelectSyntaxProvider\"]")]
			public string SelectSyntaxProvider;
			/// <summary>
			/// The metadata object count
			/// </summary>
			[Xpath("/language/string[@id=\"strMetadataObjectCount\"]")]
			public string MetadataObjectCount;
			/// <summary>
			/// The properties
			/// </summary>
			[Xpath("/language/string[@id=\"strEdit\"]")]
			public string Properties;
			/// <summary>
			/// The delete
			/// </summary>
			[Xpath("/language/string[@id=\"strDelete\"]")]
			public string Delete;
			/// <summary>
			/// The select all
			/// </summary>
			[Xpath("/language/string[@id=\"strSelectAll\"]")]
			public string SelectAll;
			/// <summary>
			/// The tables
			/// </summary>
			[Xpath("/language/string[@id=\"strTables\"]")]
			public string Tables;
			/// <summary>
			/// The views
			/// </summary>
			[Xpath("/language/string[@id=\"strViews\"]")]
			public string Views;
			/// <summary>
			/// The procedures
			/// </summary>
			[Xpath("/language/string[@id=\"strProcedures\"]")]
			public string Procedures;
			/// <summary>
			/// The synonyms
			/// </summary>
			[Xpath("/language/string[@id=\"strSynonyms\"]")]
			public string Synonyms;
			/// <summary>
			/// The check all
			/// </summary>
			[Xpath("/language/string[@id=\"strCheckAll\"]")]
			public string CheckAll;
			/// <summary>
			/// The uncheck all
			/// </summary>
			[Xpath("/language/string[@id=\"strUncheckAll\"]")]
			public string UncheckAll;
			/// <summary>
			/// The select all rows from
			/// </summary>
			[Xpath("/language/string[@id=\"strSelectAllRowsFrom\"]")]
			public string SelectAllRowsFrom;
			/// <summary>
			/// The criteria
			/// </summary>
			public CriteriaClass Criteria = new CriteriaClass();
			/// <summary>
			/// The add user field
			/// </summary>
			[Xpath("/language/string[@id=\"strAddUserField\"]")]
			public string AddUserField = "Add user field";
			/// <summary>
			/// The edit user field
			/// </summary>
			[Xpath("/language/string[@id=\"strEditUserField\"]")]
			public string EditUserField = "Edit user field";
			/// <summary>
			/// The remove user field
			/// </summary>
			[Xpath("/language/string[@id=\"strRemoveUserField\"]")]
			public string RemoveUserField = "Remove user field";
			/// <summary>
			/// The SQL changed
			/// </summary>
			[Xpath("/language/string[@id=\"strSqlChanged\"]")]
			public string SqlChanged = "SQL changed, need refresh";
			/// <summary>
			/// The updating
			/// </summary>
			[Xpath("/language/string[@id=\"strUpdating\"]")]
			public string Updating = "Updating...";
			/// <summary>
			/// The loading
			/// </summary>
			[Xpath("/language/string[@id=\"strLoading\"]")]
			public string Loading = "Loading...";
			/// <summary>
			/// The refresh
			/// </summary>
			[Xpath("/language/string[@id=\"strRefresh\"]")]
			public string Refresh = "Refresh";
			/// <summary>
			/// The refresh SQL
			/// </summary>
			[Xpath("/language/string[@id=\"strRefreshSQL\"]")]
			public string RefreshSQL = "SQL query text is changed. Click to update the visual representation.";
			/// <summary>
			/// The reconnect
			/// </summary>
			[Xpath("/language/string[@id=\"strReconnect\"]")]
			public string Reconnect = "Reconnect";
			/// <summary>
			/// The session restored
			/// </summary>
			[Xpath("/language/string[@id=\"strSessionRestored\"]")]
			public string SessionRestored = "Your work session on the server has been expired. The previous SQL query text has been restored. Please wait...";
			/// <summary>
			/// The session restore error
			/// </summary>
			[Xpath("/language/string[@id=\"strSessionRestoreError\"]")]
			public string SessionRestoreError = "Your session had expired. Unexpected error has occurred while trying to restore it. Please, reload the web page to restart.";
			/// <summary>
			/// The data source
			/// </summary>
			[Xpath("/language/string[@id=\"strDataSource\"]")]
			public string DataSource = "Data source";
			/// <summary>
			/// The field
			/// </summary>
			[Xpath("/language/string[@id=\"strField\"]")]
			public string Field = "Field";
			/// <summary>
			/// The close
			/// </summary>
			[Xpath("/language/string[@id=\"strClose\"]")]
			public string Close = "Close";
			/// <summary>
			/// The add sub query
			/// </summary>
			[Xpath("/language/string[@id=\"strAddSubQuery\"]")]
			public string AddSubQuery = "Add derived table";
			/// <summary>
			/// The add common table expression
			/// </summary>
			[Xpath("/language/string[@id=\"strAddCTE\"]")]
			public string AddCTE = "Add Common Table Expression";
			/// <summary>
			/// The add new common table expression
			/// </summary>
			[Xpath("/language/string[@id=\"strAddNewCTE\"]")]
			public string AddNewCTE = "Add New Common Table Expression";
			/// <summary>
			/// The union sub menu
			/// </summary>
			[Xpath("/language/string[@id=\"strUnionSubMenu\"]")]
			public string UnionSubMenu = "Union";
			/// <summary>
			/// The insert sub query
			/// </summary>
			[Xpath("/language/string[@id=\"strInsertSubQuery\"]")]
			public string InsertSubQuery = "Insert sub-query";
			/// <summary>
			/// The column name already used
			/// </summary>
			[Xpath("/language/string[@id=\"strColumnNameAlreadyUsed\"]")]
			public string ColumnNameAlreadyUsed = "The column with same name already exists in the current sub-query.";
			/// <summary>
			/// The CTE
			/// </summary>
			[Xpath("/language/string[@id=\"strCTE\"]")]
			public string CTE = "CTE";
			/// <summary>
			/// The subqueries
			/// </summary>
			[Xpath("/language/string[@id=\"strSubqueries\"]")]
			public string Subqueries = "Subqueries";
			/// <summary>
			/// The unions
			/// </summary>
			[Xpath("/language/string[@id=\"strUnions\"]")]
			public string Unions = "Unions";
			/// <summary>
			/// The add CTE short
			/// </summary>
			[Xpath("/language/string[@id=\"strAddCTEShort\"]")]
			public string AddCTEShort = "Add CTE";
			/// <summary>
			/// The condition type where
			/// </summary>
			[Xpath("/language/string[@id=\"strConditionTypeWhere\"]")]
			public string ConditionTypeWhere = "For values";
			/// <summary>
			/// The condition type having
			/// </summary>
			[Xpath("/language/string[@id=\"strConditionTypeHaving\"]")]
			public string ConditionTypeHaving = "For groups";
			/// <summary>
			/// The goto subquery
			/// </summary>
			[Xpath("/language/string[@id=\"strGotoSubquery\"]")]
			public string GotoSubquery = "Edit sub-query";
			/// <summary>
			/// The edit expression
			/// </summary>
			[Xpath("/language/string[@id=\"strEditExpression\"]")]
			public string EditExpression = "Edit expression";
			/// <summary>
			/// The edit condition
			/// </summary>
			[Xpath("/language/string[@id=\"strEditCondition\"]")]
			public string EditCondition = "Edit condition";
			/// <summary>
			/// The root
			/// </summary>
			[Xpath("/language/string[@id=\"strRoot\"]")]
			public string Root = "Root";
			/// <summary>
			/// The server
			/// </summary>
			[Xpath("/language/string[@id=\"strServer\"]")]
			public string Server = "Server";
			/// <summary>
			/// The database
			/// </summary>
			[Xpath("/language/string[@id=\"strDatabase\"]")]
			public string Database = "Database";
			/// <summary>
			/// The schema
			/// </summary>
			[Xpath("/language/string[@id=\"strSchema\"]")]
			public string Schema = "Schema";
			/// <summary>
			/// The package
			/// </summary>
			[Xpath("/language/string[@id=\"strPackage\"]")]
			public string Package = "Package";
			/// <summary>
			/// The namespaces
			/// </summary>
			[Xpath("/language/string[@id=\"strNamespaces\"]")]
			public string Namespaces = "Namespaces";
			/// <summary>
			/// The table
			/// </summary>
			[Xpath("/language/string[@id=\"strTable\"]")]
			public string Table = "Table";
			/// <summary>
			/// The view
			/// </summary>
			[Xpath("/language/string[@id=\"strView\"]")]
			public string View = "View";
			/// <summary>
			/// The procedure
			/// </summary>
			[Xpath("/language/string[@id=\"strProcedure\"]")]
			public string Procedure = "Procedure";
			/// <summary>
			/// The synonym
			/// </summary>
			[Xpath("/language/string[@id=\"strSynonym\"]")]
			public string Synonym = "Synonym";
			/// <summary>
			/// The objects
			/// </summary>
			[Xpath("/language/string[@id=\"strObjects\"]")]
			public string Objects = "Objects";
			/// <summary>
			/// The aggregate
			/// </summary>
			[Xpath("/language/string[@id=\"strAggregate\"]")]
			public string Aggregate = "Aggregate";
			/// <summary>
			/// The parameter
			/// </summary>
			[Xpath("/language/string[@id=\"strParameter\"]")]
			public string Parameter = "Parameter";
			/// <summary>
			/// The foreign key
			/// </summary>
			[Xpath("/language/string[@id=\"strForeignKey\"]")]
			public string ForeignKey = "ForeignKey";
			/// <summary>
			/// The user query
			/// </summary>
			[Xpath("/language/string[@id=\"strUserQuery\"]")]
			public string UserQuery = "User Query";
			/// <summary>
			/// The main query
			/// </summary>
			[Xpath("/language/string[@id=\"strMainQuery\"]")]
			public string MainQuery = "Main";
		}
		/// <summary>
		/// The strings
		/// </summary>
		public StringsClass Strings = new StringsClass();
	}

	/// <summary>
	/// Class Log.
	/// </summary>
	public class Log
	{
		/// <summary>
		/// Debugs the specified s.
		/// </summary>
		/// <param name="s">The s.</param>
		public static void Debug(object s)
		{
		}
	}
}
