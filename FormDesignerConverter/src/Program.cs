/*
 * Rewrites WinForms designer files in C# or VB that set up a QueryBuilder component: renamed
 * properties and events are moved to their new paths, and lines for removed ones are deleted. Main
 * opens a log and passes its one argument to Process, which takes it as a single file or scans a
 * directory tree, then calls ProcessFile for each file found. ProcessFile finds the component's
 * variable name and loads the text into static fields. It then runs the fixed list of DoDelete and
 * DoReplace calls in ProcessReplace, each rewriting that shared text in turn. A changed file is
 * copied to .bak and overwritten, and each deletion is logged with advice text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace FormDesignerConverter
{
	class Program
	{
		/// <summary>
		/// C# form of the declaration: one character outside the class before QueryBuilder,
		/// whitespace, a name, then ";". In "private CyviNix.SyveVio.QueryBuilder qb1;" the dot
		/// before QueryBuilder fills the first class and group 1 is "qb1".
		/// </summary>
		const string instancePatternCS = @"[^A-z]QueryBuilder\s+([A-z0-9_]+?)\s*;";
		/// <summary>
		/// VB form of the declaration: a name followed by "As", a qualified type ending in
		/// QueryBuilder, and a line break. For "Friend WithEvents qb1 As
		/// CyviNix.SyveVio.QueryBuilder", group 1 is "qb1".
		/// </summary>
		const string instancePatternVB = @"\s+([A-z0-9_]+?)\s+As\s+[A-z.]+QueryBuilder\s*\n";

		/// <summary>
		/// Wildcard mask that FindFiles turns into a regex; the two "?" take a two-letter extension
		/// such as cs or vb.
		/// </summary>
		const string mask = @"*.designer.??";
		/// <summary>
		/// Log file name, looked up first in the current directory and then in the user's Personal
		/// folder.
		/// </summary>
		const string logFileName = "AQB Form Designer conversion log.txt";

		/// <summary>
		/// Variable name of the QueryBuilder in the file being processed; ProcessFile sets it
		/// before ProcessReplace, and both Prepare*Pattern helpers build their regexes from it.
		/// </summary>
		static string instanceName;
		/// <summary>
		/// Text of the file being processed. ProcessReplace's calls read and overwrite it one after
		/// another, so each pattern sees the result of all earlier ones.
		/// </summary>
		static string content;
		/// <summary>
		/// Set by DoDelete or DoReplace when the text changes; ProcessFile clears it before
		/// ProcessReplace and only writes the file back when it is set.
		/// </summary>
		static bool modified;

		/// <summary>
		/// Log stream and its writer; OpenLog must run before any call to Log, and CloseLog flushes
		/// and releases both.
		/// </summary>
		static FileStream logFile;
		static StreamWriter log;

		/// <summary>
		/// With no argument, prints usage and exits without creating a log; otherwise only args[0]
		/// is used.
		/// </summary>
		static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("Replaces properties and events changed in SyveVio 2 .NET Edition in .designer.cs and .designer.vb files.");
				Console.WriteLine(@"Usage: FormDesignerConverter.exe <file name or directory to scan recursively for the relevant files> ");
				return;
			}

			OpenLog();
			try
			{
				// Process's bool result is not used here; failures reach the user through the log
				// messages it writes.
				Process(args[0]);
			}
			catch (Exception e)
			{
				// Any exception not caught further down, such as an unreadable file in
				// ProcessFile, stops processing of the remaining files and is logged with its
				// message only.
				Log(e.Message);
			}
			CloseLog();

			// The stream's Name is read after CloseLog to tell the user which of the two possible
			// log locations was used.
			Console.WriteLine(string.Format("The [{0}] is saved. ", logFile.Name));
			Console.WriteLine("Please review it to find recommendations for replacement of deleted properties and events.");
		}

		/// <summary>
		/// Returns false when the directory can't be scanned or holds no designer files, true
		/// otherwise, even when no file needed changes.
		/// </summary>
		static bool Process(string targetDirectory)
		{
			// Create files list
			List<string> files = new List<string>();
			// Any path containing "Designer.cs" or "Designer.vb" in any case is taken as one file,
			// so "Form1.Designer.cs" skips the directory scan; any other path is scanned as a
			// directory.
			if (Regex.Match(targetDirectory, "Designer\\.(cs|vb)", RegexOptions.IgnoreCase).Success)
			{
				files.Add(targetDirectory);
			}
			else
			{
				try
				{
					// A missing or inaccessible directory throws here; the error is logged and
					// Process gives up with false.
					files = FindFiles(targetDirectory, mask);
				}
				catch (Exception e)
				{
					Log(e.Message);
					return false;
				}
			}

			if (files.Count == 0)
			{
				Log("There are no .designer.cs or .designer.vb files in the directory.");
				return false;
			}

			// Process files
			int filesModified = 0;
			foreach (string fileName in files)
			{
				// Only files that ProcessFile actually rewrote are counted and logged; files
				// without a QueryBuilder or without matching lines are passed over quietly.
				if (ProcessFile(fileName))
				{
					filesModified++;
					Log(string.Format("The [{0}] file successfully converted.", fileName));
				}
			}

			if (filesModified == 0)
			{
				Log("There are no .designer.cs or .designer.vb files to be changed in the directory.");
			}

			return true;
		}

		/// <summary>
		/// Writes each message both to the console and to the log file, so every message the user
		/// sees is also saved.
		/// </summary>
		private static void Log(string msg)
		{
			Console.WriteLine(msg);
			log.WriteLine(msg);
		}

		private static void CloseLog()
		{
			// The writer is closed first so its buffered text is flushed into the file stream
			// before that stream is closed.
			log.Close();
			logFile.Close();
		}

		private static void OpenLog()
		{
			try
			{
				// FileMode.Append keeps earlier runs' logs in the current directory and adds this
				// run after them.
				logFile = File.Open(Path.Combine(Directory.GetCurrentDirectory(), logFileName), FileMode.Append, FileAccess.Write);
			}
			catch (Exception)
			{
				// If the current directory can't be written, the log goes to the user's Personal
				// folder instead; OpenOrCreate there starts writing at offset zero.
				logFile = File.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), logFileName), FileMode.OpenOrCreate, FileAccess.Write);
			}
			log = new StreamWriter(logFile);
		}

		/// <summary>
		/// Returns true only when the file held a QueryBuilder declaration and at least one delete
		/// or replace changed its text.
		/// </summary>
		static bool ProcessFile(string fileName)
		{
			// The text is read as UTF-8 and written back by File.WriteAllText, which also uses
			// UTF-8.
			content = File.ReadAllText(fileName, new UTF8Encoding());
			// An empty name means no declaration was found; the file is then left untouched and
			// the shared fields keep the previous file's values unused.
			instanceName = GetInstanceName(content);
			if (!string.IsNullOrEmpty(instanceName))
			{
				modified = false;
				ProcessReplace();
				if (modified)
				{
					// The untouched file is copied to name + ".bak" first, overwriting any older
					// backup, before the new text replaces it.
					File.Copy(fileName, fileName + ".bak", true);
					File.WriteAllText(fileName, content);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Order matters throughout: every call works on the text left by the calls before it, so
		/// deletions run before any renaming, and a rename such as CriteriaListOptions to
		/// QueryColumnListOptions runs before the calls that match the new name.
		/// </summary>
		static void ProcessReplace()
		{
			// Items to delete

			DoDelete("$1.AddObjectFormOptions.VisualGrouping", @"N/A due to changes in the Add Form Options control.");
			// The "*" in a delete pattern is a wildcard, so this one removes lines for every
			// AddObjectFormOptions property ending in ImageIndex.
			DoDelete("$1.AddObjectFormOptions.*ImageIndex", @"Use the MetadataStructureOptions.*ImageIndex properties instead.");
			DoDelete("$1.AddObjectFormOptions.Show*", @"Use the MetadataLoadingOptions.MetadataFilter to filter by object types.");
			DoDelete("$1.FieldListOptions.DescriptionColumnOptions.UseLongDescription", @"There's only the Description property left in the MetadataItem class.");
			DoDelete("$1.MetadataTreeOptions.EnableEditing", @"It is not possible now to edit captions directly from the Database Schema Tree control. Use the Metadata Editor to edit captions or object names.");
			DoDelete("$1.MetadataTreeOptions.ShowUser*", @"Use the MetadataLoadingOptions.MetadataFilter to filter by object types.");
			DoDelete("$1.MetadataTreeOptions.ShowSystem*", @"Use the MetadataLoadingOptions.LoadSystemObjects property to filter out system objects.");
			DoDelete("$1.MetadataTreeOptions.SynonymsNodeImageIndex", @"There's one image for all types of objects: MetadataStructureOptions.FolderImageIndex.");
			DoDelete("$1.MetadataTreeOptions.ViewsNodeImageIndex", @"There's one image for all types of objects: MetadataStructureOptions.FolderImageIndex.");
			DoDelete("$1.MetadataTreeOptions.ProceduresNodeImageIndex", @"There's one image for all types of objects: MetadataStructureOptions.FolderImageIndex.");
			DoDelete("$1.MetadataTreeOptions.HideSingleDatabaseNode", @"Use the MetadataStructureOptions.GroupByDatabases property to disable grouping by databases.");
			DoDelete("$1.CriteriaListControlInitialization", @"Use the ControlCreated event instead.");
			DoDelete("$1.FilterProcedure", @"The new events to implement this functionality will be added to the MetadataContainer soon.");
			DoDelete("$1.FilterSynonym", @"The new events to implement this functionality will be added to the MetadataContainer soon.");
			DoDelete("$1.FilterTable", @"The new events to implement this functionality will be added to the MetadataContainer soon.");
			DoDelete("$1.FilterView", @"The new events to implement this functionality will be added to the MetadataContainer soon.");
			DoDelete("$1.GetDiagramObjectToolTipText", @"The replacement events will be added soon.");
			DoDelete("$1.GetMetadataTreeToolTipText", @"The replacement events will be added soon.");
			DoDelete("$1.SleepModeText", @"Not used anymore.");

			// Items to replace

			DoReplace("$1.AllowSleepMode", @"$1.BehaviorOptions.AllowSleepMode");
			DoReplace("$1.AsKeywordInExpressionAlias", @"$1.SQLGenerationOptions.AsKeywordInExpressionAlias");
			DoReplace("$1.AsKeywordInObjectAlias", @"$1.SQLGenerationOptions.AsKeywordInObjectAlias");
			DoReplace("$1.CheckedFieldsCountInCaption", @"$1.DataSourceOptions.SelectedFieldsCountInCaption");
			// After this line, the old CriteriaListOptions members are reached through
			// QueryColumnListOptions, which is why the next calls search for that name.
			DoReplace("$1.CriteriaListOptions", @"$1.QueryColumnListOptions");
			DoReplace("$1.QueryColumnListOptions.CriteriaListFont", @"$1.QueryColumnListOptions.Font");
			DoReplace("$1.QueryColumnListOptions.CriteriaListHeight", @"$1.PanesConfigurationOptions.QueryColumnsPaneHeight");
			DoReplace("$1.QueryColumnListOptions.CriteriaListVisible", @"$1.PanesConfigurationOptions.QueryColumnsPaneVisible");
			DoReplace("$1.QueryColumnListOptions.DisableDirectEditingIn", @"$1.QueryColumnListOptions.DisableDirectEditingIn");
			DoReplace("$1.QueryColumnListOptions.ShowNullOrderingInSortTypeColumn", @"$1.QueryColumnListOptions.NullOrderingInOrderBy");
			DoReplace("$1.DefaultDiagramObjectWidth", @"$1.DataSourceOptions.DefaultWidth");
			DoReplace("$1.DiagramObjectColor", @"$1.DataSourceOptions.BackgroundColor");
			DoReplace("$1.DiagramObjectFont", @"$1.DataSourceOptions.Font");
			DoReplace("$1.FieldListOptions.CollapseExpandButtonLocation", @"$1.DataSourceOptions.CollapseExpandButtonLocation");
			DoReplace("$1.FieldListOptions.DefaultFieldListWidth", @"$1.DataSourceOptions.DefaultWidth");
			DoReplace("$1.FieldListOptions.DescriptionColumnOptions", @"$1.DataSourceOptions.DescriptionColumnOptions");
			DoReplace("$1.FieldListOptions.HideAsteriskItem", @"$1.DataSourceOptions.HideAsteriskItem");
			DoReplace("$1.FieldListOptions.KeyFieldsFirst", @"$1.DataSourceOptions.KeyFieldsFirst");
			// MarkColumnOptions and NameColumnOptions are moved first, and their PK members are
			// renamed right after under the new DataSourceOptions path.
			DoReplace("$1.FieldListOptions.MarkColumnOptions", @"$1.DataSourceOptions.MarkColumnOptions");
			DoReplace("$1.DataSourceOptions.MarkColumnOptions.PKIcon", @"$1.DataSourceOptions.MarkColumnOptions.PrimaryKeyIcon");
			DoReplace("$1.FieldListOptions.NameColumnOptions", @"$1.DataSourceOptions.NameColumnOptions");
			DoReplace("$1.DataSourceOptions.NameColumnOptions.PKColor", @"$1.DataSourceOptions.NameColumnOptions.PrimaryKeyColor");
			DoReplace("$1.DataSourceOptions.NameColumnOptions.PKFontStyle", @"$1.DataSourceOptions.NameColumnOptions.PrimaryKeyFontStyle");
			DoReplace("$1.FieldListOptions.ShowCollapseExpandButton", @"$1.DataSourceOptions.ShowCollapseExpandButton");
			DoReplace("$1.FieldListOptions.SortType", @"$1.DataSourceOptions.SortType");
			DoReplace("$1.FieldListOptions.TypeColumnOptions", @"$1.DataSourceOptions.TypeColumnOptions");
			DoReplace("$1.FilterTabsByActiveQueryPart", @"$1.BehaviorOptions.FilterTabsByActiveQueryPart");
			DoReplace("$1.FlatBorders", @"$1.VisualOptions.FlatBorders");
			DoReplace("$1.FocusedDiagramObjectColor", @"$1.DataSourceOptions.FocusedBackgroundColor");
			DoReplace("$1.InnerKeywordInLinks", @"$1.SQLGenerationOptions.InnerKeywordInLinks");
			DoReplace("$1.LinkOptions.AddLinkedObjects", @"$1.BehaviorOptions.AddLinkedObjects");
			DoReplace("$1.LinkOptions.CreateLinksByIdenticalFieldNames", @"$1.BehaviorOptions.CreateLinksByIdenticalFieldNames");
			DoReplace("$1.LinkOptions.CreateLinksFromRelations", @"$1.BehaviorOptions.CreateLinksFromForeignKeys");
			DoReplace("$1.LinkOptions.DeleteUnusedObjects", @"$1.BehaviorOptions.DeleteUnusedObjects");
			// A space in a search pattern becomes \s+, so "= true" also matches extra spacing
			// around the equals sign.
			DoReplace("$1.LinkOptions.LinkCompatibleTypesOnly = true", @"$1.BehaviorOptions.LinkManipulations = LinkManipulations.LinkCompatibleTypesOnly");
			DoReplace("$1.LinkOptions.LinkManipulations", @"$1.BehaviorOptions.LinkManipulations");
			DoReplace("$1.LoadJoinsFromWhereClause", @"$1.BehaviorOptions.LoadJoinsFromWhereClause");
			DoReplace("$1.MaxDiagramObjectHeight", @"$1.DataSourceOptions.MaxHeight");
			DoReplace("$1.MetadataFilter", @"$1.MetadataLoadingOptions.MetadataFilter");
			DoReplace("$1.MetadataTreeOptions.DatabaseImageIndex", @"$1.MetadataStructureOptions.DatabaseImageIndex");
			DoReplace("$1.MetadataTreeOptions.DefaultExpandLevel", @"$1.DatabaseSchemaTreeOptions.DefaultExpandLevel");
			// The C# forms end in ";" and list the longer enum names first; searches are not
			// anchored at the end, so ".Database" placed first would also match the start of
			// ".DatabaseSchema" and leave the rest behind.
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseTypeSchema;", "$1.MetadataStructureOptions.GroupBySchemas = true; $1.MetadataStructureOptions.GroupByTypes = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.TypeDatabaseSchema;", "$1.MetadataStructureOptions.GroupByDatabases = true; $1.MetadataStructureOptions.GroupBySchemas = true; $1.MetadataStructureOptions.GroupByTypes = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseSchemaType;", "$1.MetadataStructureOptions.GroupByDatabases = true; $1.MetadataStructureOptions.GroupBySchemas = true; $1.MetadataStructureOptions.GroupByTypes = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseSchema;", "$1.MetadataStructureOptions.GroupByDatabases = true; $1.MetadataStructureOptions.GroupBySchemas = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.TypeDatabase;", "$1.MetadataStructureOptions.GroupByDatabases = true; $1.MetadataStructureOptions.GroupByTypes = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseType;", "$1.MetadataStructureOptions.GroupByDatabases = true; $1.MetadataStructureOptions.GroupByTypes = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.Database;", "$1.MetadataStructureOptions.GroupByDatabases = true;");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.Type;", "$1.MetadataStructureOptions.GroupByTypes = true;");
			// VB forms without ";"; by now the C# lines have already been rewritten, so only VB
			// lines are left to match, and each GroupBy assignment is placed on its own line.
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseTypeSchema", "$1.MetadataStructureOptions.GroupBySchemas = true\n $1.MetadataStructureOptions.GroupByTypes = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseSchemaType", "$1.MetadataStructureOptions.GroupByDatabases = true\n $1.MetadataStructureOptions.GroupBySchemas = true\n $1.MetadataStructureOptions.GroupByTypes = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.TypeDatabaseSchema", "$1.MetadataStructureOptions.GroupByDatabases = true\n $1.MetadataStructureOptions.GroupBySchemas = true\n $1.MetadataStructureOptions.GroupByTypes = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseSchema", "$1.MetadataStructureOptions.GroupByDatabases = true\n $1.MetadataStructureOptions.GroupBySchemas = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.DatabaseType", "$1.MetadataStructureOptions.GroupByDatabases = true\n $1.MetadataStructureOptions.GroupByTypes = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.TypeDatabase", "$1.MetadataStructureOptions.GroupByDatabases = true\n $1.MetadataStructureOptions.GroupByTypes = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.Database", "$1.MetadataStructureOptions.GroupByDatabases = true");
			DoReplace("$1.MetadataTreeOptions.GroupingType = [A-z0-9_.]*ObjectsGroupingType.Type", "$1.MetadataStructureOptions.GroupByTypes = true");
			DoReplace("$1.MetadataTreeOptions.ImageList", @"$1.MetadataStructureOptions.ImageList");
			DoReplace("$1.MetadataTreeOptions.SchemaImageIndex", @"$1.MetadataStructureOptions.SchemaImageIndex");
			DoReplace("$1.MetadataTreeOptions.SortingType", @"$1.DatabaseSchemaTreeOptions.SortingType");
			// No "$1" here, so this enum rename applies wherever the name appears, not only after
			// the QueryBuilder variable.
			DoReplace("ObjectsSortingType.SchemaTypeName", @"ObjectsSortingType.TypeName");
			DoReplace("$1.MetadataTreeOptions.TreeVisible", @"$1.PanesConfigurationOptions.RightTreePaneVisible");
			DoReplace("$1.MetadataTreeOptions.TreeWidth", @"$1.PanesConfigurationOptions.RightTreePaneWidth");
			DoReplace("$1.MetadataTreeOptions.SynonymsNodeText", @"$1.MetadataStructureOptions.SynonymsFolderText");
			DoReplace("$1.MetadataTreeOptions.TablesNodeText", @"$1.MetadataStructureOptions.TablesFolderText");
			DoReplace("$1.MetadataTreeOptions.ViewsNodeText", @"$1.MetadataStructureOptions.ViewsFolderText");
			DoReplace("$1.MetadataTreeOptions.ProceduresNodeText", @"$1.MetadataStructureOptions.ProceduresFolderText");
			DoReplace("$1.MetadataTreeOptions.TablesNodeImageIndex", @"$1.MetadataStructureOptions.FolderImageIndex");
			DoReplace("$1.MetadataTreeOptions.SystemProceduresImageIndex", @"$1.MetadataStructureOptions.SystemProcedureImageIndex");
			DoReplace("$1.MetadataTreeOptions.SystemSynonymsImageIndex", @"$1.MetadataStructureOptions.SystemSynonymImageIndex");
			DoReplace("$1.MetadataTreeOptions.SystemTablesImageIndex", @"$1.MetadataStructureOptions.SystemTableImageIndex");
			DoReplace("$1.MetadataTreeOptions.SystemViewsImageIndex", @"$1.MetadataStructureOptions.SystemViewImageIndex");
			DoReplace("$1.MetadataTreeOptions.UserProceduresImageIndex", @"$1.MetadataStructureOptions.UserProcedureImageIndex");
			DoReplace("$1.MetadataTreeOptions.UserSynonymsImageIndex", @"$1.MetadataStructureOptions.UserSynonymImageIndex");
			DoReplace("$1.MetadataTreeOptions.UserTablesImageIndex", @"$1.MetadataStructureOptions.UserTableImageIndex");
			DoReplace("$1.MetadataTreeOptions.UserViewsImageIndex", @"$1.MetadataStructureOptions.UserViewImageIndex");
			DoReplace("$1.ObjectPrefixSkipping", @"$1.SQLGenerationOptions.ObjectPrefixSkipping");
			DoReplace("ObjectPrefixSkippingEnum.", @"ObjectPrefixSkipping.");
			DoReplace("$1.OuterKeywordInLinks", @"$1.SQLGenerationOptions.OuterKeywordInLinks");
			DoReplace("$1.ParsingErrorOnUnknownObjects", @"$1.BehaviorOptions.ParsingErrorOnUnknownObjects");
			DoReplace("$1.QueryStructureTreeOptions.ExpandFieldsNodes", @"$1.QueryStructureTreeOptions.ExpandExpressionNodes");
			DoReplace("$1.QueryStructureTreeOptions.ExpandFromNodes", @"$1.QueryStructureTreeOptions.ExpandDataSourceNodes");
			DoReplace("$1.QueryStructureTreeOptions.ExpandQueryNodes", @"$1.QueryStructureTreeOptions.ExpandQueryNodes");
			DoReplace("$1.QueryStructureTreeOptions.ExpandUnionsNodes", @"$1.QueryStructureTreeOptions.ExpandUnionNodes");
			DoReplace("$1.QueryStructureTreeOptions.FieldImageIndex", @"$1.QueryStructureTreeOptions.ExpressionImageIndex");
			DoReplace("$1.QueryStructureTreeOptions.FieldsImageIndex", @"$1.QueryStructureTreeOptions.ExpressionsNodeImageIndex");
			DoReplace("$1.QueryStructureTreeOptions.FromImageIndex", @"$1.QueryStructureTreeOptions.DataSourcesNodeImageIndex");
			DoReplace("$1.QueryStructureTreeOptions.FromObjImageIndex", @"$1.QueryStructureTreeOptions.DataSourceImageIndex");
			DoReplace("$1.QueryStructureTreeOptions.FieldsNodeText", @"$1.QueryStructureTreeOptions.ExpressionsNodeText");
			DoReplace("$1.QueryStructureTreeOptions.FromNodeText", @"$1.QueryStructureTreeOptions.DataSourcesNodeText");
			DoReplace("$1.QueryStructureTreeOptions.ShowFields", @"$1.QueryStructureTreeOptions.ShowExpressions");
			DoReplace("$1.QueryStructureTreeOptions.ShowFrom", @"$1.QueryStructureTreeOptions.ShowDataSources");
			DoReplace("$1.QueryStructureTreeOptions.TreeVisible", @"$1.PanesConfigurationOptions.LeftTreePaneVisible");
			DoReplace("$1.QueryStructureTreeOptions.TreeWidth", @"$1.PanesConfigurationOptions.LeftTreePaneWidth");
			DoReplace("$1.QuoteAllIdentifiers", @"$1.SQLGenerationOptions.QuoteAllIdentifiers");
			DoReplace("$1.ShowTabIcons", @"$1.VisualOptions.ShowTabIcons");
			DoReplace("$1.SnapDiagramObjects", @"$1.DesignPaneOptions.SnapToGrid");
			// The size's width is captured as group 2 and the height dropped: "this.qb1.SnapSize =
			// new System.Drawing.Size(8, 8);" becomes "this.qb1.DesignPaneOptions.GridSize = 8;".
			// The doubled backslashes give \( and \) in the regex.
			DoReplace("$1.SnapSize = new System.Drawing.Size\\((\\d+), \\d+\\);", @"$1.DesignPaneOptions.GridSize = ${2};");
			// VB form with capital New and no ";"; the same capture keeps only the width.
			DoReplace("$1.SnapSize = New System.Drawing.Size\\((\\d+), \\d+\\)", @"$1.DesignPaneOptions.GridSize = ${2}");
			// The bool becomes an enum value: true maps to sorting by Name and false to None.
			DoReplace("$1.SortDiagramObjectFields = true", @"$1.DataSourceOptions.SortType = FieldListSortType.Name");
			DoReplace("$1.SortDiagramObjectFields = false", @"$1.DataSourceOptions.SortType = FieldListSortType.None");
			DoReplace("$1.TabsAlignment", @"$1.VisualOptions.TabsAlignment");
			DoReplace("$1.TabsAppearance", @"$1.VisualOptions.TabsAppearance");
			DoReplace("$1.TabsImageList", @"$1.VisualOptions.TabsImageList");
			DoReplace("$1.TreeFont", @"$1.DatabaseSchemaTreeOptions.Font");
			DoReplace("$1.UnionNavBarVisible", @"$1.PanesConfigurationOptions.UnionNavBarVisible");
			DoReplace("$1.UseAltNames", @"$1.BehaviorOptions.UseAltNames");
			DoReplace("$1.DiagramPaneColor", @"$1.DesignPaneOptions.BackColor");
			DoReplace("$1.MetadataTreeOptions.ShowSystemTables", @"$1.MetadataLoadingOptions.LoadSystemObjects");
			DoReplace("$1.UseCustomExpressionBuilder", @"$1.QueryColumnListOptions.UseCustomExpressionBuilder");
			DoReplace("CustomExpressionBuilderColumns.Nowhere", @"AffectedColumns.None");
			DoReplace("CustomExpressionBuilderColumns.ExpressionColumn", @"AffectedColumns.ExpressionColumn");
			DoReplace("CustomExpressionBuilderColumns.ConditionColumns", @"AffectedColumns.ConditionColumns");
			// The C# form with ";" must come before the plain VB form, or the VB CType expression
			// would be written into C# code. The VB form takes the qualifier with it, since CType
			// cannot follow one.
			DoReplace("CustomExpressionBuilderColumns.Both;", @"AffectedColumns.ExpressionColumn | CyviNix.SyveVio.AffectedColumns.ConditionColumns;");
			DoReplace("[A-z0-9_.]*CustomExpressionBuilderColumns.Both", @"CType((CyviNix.SyveVio.AffectedColumns.ExpressionColumn Or CyviNix.SyveVio.AffectedColumns.ConditionColumns), CyviNix.SyveVio.AffectedColumns)");
			DoReplace("LinkManipulations.AllowRelationsOnly", @"LinkManipulations.AllowForeignKeysOnly");
			DoReplace("$1.DiagramObjectAdded", @"$1.DataSourceAdded");
			DoReplace("$1.DiagramObjectAdding", @"$1.DataSourceAdding");
			DoReplace("$1.DiagramObjectDeleting", @"$1.DataSourceDeleting");
		}

		/// <summary>
		/// Only the first declaration is used, and the C# pattern is tried before the VB one; with
		/// no match in either form the result is empty.
		/// </summary>
		static string GetInstanceName(string content)
		{
			MatchCollection matches = Regex.Matches(content, instancePatternCS);
			if (matches.Count > 0)
				return matches[0].Groups[1].Value;

			matches = Regex.Matches(content, instancePatternVB);
			if (matches.Count > 0)
				return matches[0].Groups[1].Value;

			return string.Empty;
		}

		/// <summary>
		/// Scans targetDirectory and all its subdirectories and returns full paths of files whose
		/// names match mask.
		/// </summary>
		static List<string> FindFiles(string targetDirectory, string mask)
		{
			List<string> result = new List<string>();

			// Process the list of files found in the directory
			DirectoryInfo dirInfo = new DirectoryInfo(targetDirectory);
			// The mask is matched without regard to case, as on Windows, so Form1.Designer.cs is found on Mono too.
			string maskPattern = "^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
			// Every file is listed and filtered here, so an unreadable subdirectory throws and
			// ends the whole scan.
			FileInfo[] files = dirInfo.GetFiles("*", SearchOption.AllDirectories);
			foreach (FileInfo file in files)
				if (Regex.IsMatch(file.Name, maskPattern, RegexOptions.IgnoreCase))
					result.Add(file.FullName);

			return result;
		}

		/// <summary>
		/// Removes every line that matches srcPattern, logging the first removed line together with
		/// message.
		/// </summary>
		static void DoDelete(string srcPattern, string message)
		{
			string result = "";
			string pattern = PrepareDeletePattern(srcPattern);
			// Only the first match is kept for the log text, even though Regex.Replace below
			// removes all matches.
			Match removedMatch = Regex.Match(content, pattern, RegexOptions.Multiline);
			if (removedMatch.Success)
			{
				result = string.Format("The following line was deleted:\n{0}\n{1}", removedMatch.Value, message);
			}

			// Multiline makes the leading "^" match at each line start, so each affected line is
			// cut from its start up to its first ";" or line feed.
			string newContent = Regex.Replace(content, pattern, "", RegexOptions.Multiline);
			if (newContent != content)
			{
				content = newContent;
				modified = true;
				// Logged only when something was really removed; an unmatched pattern writes
				// nothing.
				Log(result);
			}
		}

		/// <summary>
		/// Replaces every match of srcSearch with srcReplace across the whole text; unlike DoDelete
		/// it logs nothing.
		/// </summary>
		static void DoReplace(string srcSearch, string srcReplace)
		{
			string searchPattern = PrepareSearchPattern(srcSearch);
			string replacePattern = PrepareReplacePattern(srcReplace);
			string newContent = Regex.Replace(content, searchPattern, replacePattern, RegexOptions.Multiline);
			if (newContent != content)
			{
				content = newContent;
				modified = true;
			}
		}

		/// <summary>
		/// Builds a line-deleting regex: "$1" becomes the bare variable name, dots are escaped, "*"
		/// becomes a lazy wildcard, and spaces become \s+. For "qb1",
		/// "$1.MetadataTreeOptions.ShowUser*" becomes
		/// "^.*?qb1\.MetadataTreeOptions\.ShowUser.*?[;\n]".
		/// </summary>
		private static string PrepareDeletePattern(string pattern)
		{
			string srcPattern = pattern.Replace("$1", instanceName);
			srcPattern = srcPattern.Replace(".", @"\.");
			// Runs after the dot escaping, so the dot in the inserted ".*?" stays a wildcard
			// instead of being escaped.
			srcPattern = srcPattern.Replace("*", ".*?");
			srcPattern = srcPattern.Replace(" ", @"\s+");
			// The lazy ".*?" before the name takes any qualifier and indentation in front of it,
			// such as "this.". The end class stops at ";" for C# or at the line feed for VB.
			srcPattern = "^.*?" + srcPattern + ".*?[;\n]";
			return srcPattern;
		}

		/// <summary>
		/// Unlike deletions, "*" is kept as a regex quantifier here, so callers can write classes
		/// such as "[A-z0-9_.]*" into their search text.
		/// </summary>
		private static string PrepareSearchPattern(string pattern)
		{
			string srcPattern = pattern;
			srcPattern = srcPattern.Replace(".", @"\.");
			srcPattern = srcPattern.Replace(" ", @"\s+");
			// Runs after the dot and space rewriting so the group's own "." and "\s+" are not
			// escaped again. The group takes the leading whitespace and qualifier: in "
			// this.qb1.FlatBorders" group 1 is "    this.qb1", written back unchanged.
			srcPattern = srcPattern.Replace("$1", @"(\s+[A-z0-9_.]*" + instanceName + ")");
			return srcPattern;
		}

		private static string PrepareReplacePattern(string pattern)
		{
			// "$1" is turned into the braced "${1}", which .NET substitutes the same way and which
			// cannot merge with characters that follow it.
			string dstPattern = pattern.Replace("$1", "${1}");
			return dstPattern;
		}
	}
}
