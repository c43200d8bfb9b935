/*
 * Feeds the rows of a DataTable into the pipeline one at a time, with rowIndex as a cursor that
 * HasMoreRows advances. OnBeforeRun must run first: it turns each configured column name into a
 * column index, or -1 when unset. Until it runs, every index field is 0. FillRow and
 * OnSecondaryRow copy cells of the current row into the given text nodes and clause list, and
 * BuildJoinRows appends link values to the left and right lists. IsActive, BuildJoinRows,
 * OnMatched and OnBeginPair share sortOrder, which holds either a row's path value or a position
 * in the semicolon-split link lists.
 */
using System;
using System.Data;

/// <summary>
/// Reads the rows of a data table as a source of records.
/// </summary>
internal class TableRecordSource : PipelineStage {
	/// <summary>
	/// rowIndex starts before the first row. sortOrder starts at int.MaxValue, so the path test in
	/// IsActive passes for any row value.
	/// </summary>
	private int rowIndex = -1;
	private int sortOrder = int.MaxValue;
	private int linkColumnIndex;
	private int altLinkColumnIndex;
	private int parentColumnIndex;
	private int parentKey;
	/// <summary>
	/// OnMatched fills these from the current row's link cells split on semicolons, and
	/// BuildJoinRows reads them at position sortOrder.
	/// </summary>
	protected string[] linkValues;
	protected string[] altLinkValues;
	private int nameColumnIndex;
	private int displayColumnIndex;
	private int titleColumnIndex;
	private int subtitleColumnIndex;
	private int imageColumnIndex;
	private int tooltipColumnIndex;
	private int pathColumnIndex;
	private string groupColumn;
	private string nameColumn;
	private string displayColumn;
	private string titleColumn;
	private string linkColumn;
	private string subtitleColumn;
	private string imageColumn;
	private string tooltipColumn;
	private string altLinkColumn;
	private string pathColumn;
	private string parentColumn;
	private DataTable table;

	internal int SortOrder {
		get { return sortOrder; }
		set { sortOrder = value; }
	}

	internal int NameColumnIndex {
		get { return nameColumnIndex; }
		set { nameColumnIndex = value; }
	}

	internal int DisplayColumnIndex {
		get { return displayColumnIndex; }
		set { displayColumnIndex = value; }
	}

	internal int TitleColumnIndex {
		get { return titleColumnIndex; }
		set { titleColumnIndex = value; }
	}

	internal int SubtitleColumnIndex {
		get { return subtitleColumnIndex; }
		set { subtitleColumnIndex = value; }
	}

	internal int ImageColumnIndex {
		get { return imageColumnIndex; }
		set { imageColumnIndex = value; }
	}

	internal int TooltipColumnIndex {
		get { return tooltipColumnIndex; }
		set { tooltipColumnIndex = value; }
	}

	internal int LinkColumnIndex {
		get { return linkColumnIndex; }
		set { linkColumnIndex = value; }
	}

	internal int AltLinkColumnIndex {
		get { return altLinkColumnIndex; }
		set { altLinkColumnIndex = value; }
	}

	internal int PathColumnIndex {
		get { return pathColumnIndex; }
		set { pathColumnIndex = value; }
	}

	internal int ParentColumnIndex {
		get { return parentColumnIndex; }
		set { parentColumnIndex = value; }
	}

	internal string GroupColumn {
		get { return groupColumn; }
		set { groupColumn = value; }
	}

	internal string NameColumn {
		get { return nameColumn; }
		set { nameColumn = value; }
	}

	internal string DisplayColumn {
		get { return displayColumn; }
		set { displayColumn = value; }
	}

	internal string TitleColumn {
		get { return titleColumn; }
		set { titleColumn = value; }
	}

	internal string LinkColumn {
		get { return linkColumn; }
		set { linkColumn = value; }
	}

	internal string SubtitleColumn {
		get { return subtitleColumn; }
		set { subtitleColumn = value; }
	}

	internal string ImageColumn {
		get { return imageColumn; }
		set { imageColumn = value; }
	}

	internal string TooltipColumn {
		get { return tooltipColumn; }
		set { tooltipColumn = value; }
	}

	internal string AltLinkColumn {
		get { return altLinkColumn; }
		set { altLinkColumn = value; }
	}

	internal string PathColumn {
		get { return pathColumn; }
		set { pathColumn = value; }
	}

	internal string ParentColumn {
		get { return parentColumn; }
		set { parentColumn = value; }
	}

	internal DataTable Table {
		get { return table; }
		set { table = value; }
	}

	/// <summary>
	/// Initializes a new TableRecordSource instance.
	/// </summary>
	public TableRecordSource(DataSession context)
		: base(context) {
	}

	/// <summary>
	/// Resolves the indexes of the configured columns.
	/// </summary>
	internal override void OnBeforeRun() {
		ResolveKeys();

		if (!string.IsNullOrEmpty(NameColumn)) {
			// DataColumnCollection.IndexOf returns -1 for a name not in the table, so a misspelt
			// column behaves like an unset one.
			NameColumnIndex = Table.Columns.IndexOf(NameColumn);
		} else {
			NameColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(DisplayColumn)) {
			DisplayColumnIndex = Table.Columns.IndexOf(DisplayColumn);
		} else {
			DisplayColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(TitleColumn)) {
			TitleColumnIndex = Table.Columns.IndexOf(TitleColumn);
		} else {
			TitleColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(LinkColumn)) {
			LinkColumnIndex = Table.Columns.IndexOf(LinkColumn);
		} else {
			LinkColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(SubtitleColumn)) {
			SubtitleColumnIndex = Table.Columns.IndexOf(SubtitleColumn);
		} else {
			SubtitleColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(ImageColumn)) {
			ImageColumnIndex = Table.Columns.IndexOf(ImageColumn);
		} else {
			ImageColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(TooltipColumn)) {
			TooltipColumnIndex = Table.Columns.IndexOf(TooltipColumn);
		} else {
			TooltipColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(AltLinkColumn)) {
			AltLinkColumnIndex = Table.Columns.IndexOf(AltLinkColumn);
		} else {
			AltLinkColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(PathColumn)) {
			PathColumnIndex = Table.Columns.IndexOf(PathColumn);
		} else {
			PathColumnIndex = -1;
		}
		if (!string.IsNullOrEmpty(ParentColumn)) {
			ParentColumnIndex = Table.Columns.IndexOf(ParentColumn);
		} else {
			ParentColumnIndex = -1;
		}
	}

	protected override bool IsActive() {
		// With no table the stage stays active. Otherwise the path test comes first: the stage is
		// active when SortOrder is at least the row's path value, for example SortOrder 5 against
		// path 3. Failing that, a parent column makes it active when parentKey differs from the
		// row's parent value; with neither column it is inactive.
		if (Table == null) {
			return true;
		}
		if (PathColumnIndex != -1 && SortOrder >= Convert.ToInt32(Table.Rows[rowIndex][PathColumnIndex])) {
			return true;
		}
		if (parentColumnIndex != -1) {
			return parentKey != Convert.ToInt32(Table.Rows[rowIndex][parentColumnIndex]);
		}
		return false;
	}

	protected override void FillRow(ClauseList2 values, CasedTextNode display, CasedTextNode title) {
		ApplyFilterValues(values, display, title);

		// Each mapped cell is read after ApplyFilterValues. KeepCase follows the connection's case
		// sensitivity, and Convert.ToString turns a DBNull cell into an empty string.
		if (TitleColumnIndex != -1) {
			title.Text = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][TitleColumnIndex]));
			title.KeepCase = Context.Connection.IsCaseSensitive();
		}
		if (DisplayColumnIndex != -1) {
			display.Text = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][DisplayColumnIndex]));
			display.KeepCase = Context.Connection.IsCaseSensitive();
		}
		if (NameColumnIndex != -1) {
			CasedTextNode node = new CasedTextNode(Context, TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][NameColumnIndex])), Context.Connection.IsCaseSensitive());
			values.AddText(node);
		}
	}

	protected override void OnSecondaryRow(ClauseList2 values, CasedTextNode display, CasedTextNode title) {
		ApplyFinalValues(values, display, title);

		// Same pattern as FillRow for the secondary columns: tooltip goes to title, image to
		// display, and subtitle is appended as a term.
		if (TooltipColumnIndex != -1) {
			title.Text = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][TooltipColumnIndex]));
			title.KeepCase = Context.Connection.IsCaseSensitive();
		}
		if (ImageColumnIndex != -1) {
			display.Text = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][ImageColumnIndex]));
			display.KeepCase = Context.Connection.IsCaseSensitive();
		}
		if (SubtitleColumnIndex != -1) {
			CasedTextNode node = new CasedTextNode(Context, TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][SubtitleColumnIndex])), Context.Connection.IsCaseSensitive());
			values.AddText(node);
		}
	}

	protected override bool HasMoreRows() {
		// Moves the cursor before reporting success. With three rows, the calls return true at
		// rows 0, 1 and 2 and then false; an empty table returns false at once.
		if (rowIndex < Table.Rows.Count - 1) {
			rowIndex++;
			return true;
		}
		return false;
	}

	protected override void BuildJoinRows(ReportItem item, RuleItem rule, ClauseList2 left, ClauseList2 right) {
		base.BuildJoinRows(item, rule, left, right);

		string value;
		// Group mode takes the entries at position sortOrder and returns without reading the
		// current row. Empty entries, such as the middle one of a;;b, are skipped.
		if (!string.IsNullOrEmpty(GroupColumn)) {
			value = linkValues[sortOrder];
			if (!string.IsNullOrEmpty(value)) {
				left.AppendNamedTerm(value, Context.Connection.IsCaseSensitive());
			}
			value = altLinkValues[sortOrder];
			if (!string.IsNullOrEmpty(value)) {
				right.AppendNamedTerm(value, Context.Connection.IsCaseSensitive());
			}
			return;
		}

		// Row mode needs both link columns. With a path column, the row's path value becomes
		// SortOrder for IsActive to compare against.
		if (LinkColumnIndex == -1 || AltLinkColumnIndex == -1) {
			return;
		}
		value = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][LinkColumnIndex]));
		if (!string.IsNullOrEmpty(value)) {
			left.AppendNamedTerm(value, Context.Connection.IsCaseSensitive());
		}
		value = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][AltLinkColumnIndex]));
		if (!string.IsNullOrEmpty(value)) {
			right.AppendNamedTerm(value, Context.Connection.IsCaseSensitive());
		}
		if (PathColumnIndex == -1) {
			return;
		}
		SortOrder = Convert.ToInt32(Table.Rows[rowIndex][PathColumnIndex]);
	}

	protected override void OnMatched(ReportItem item, RuleItem rule) {
		base.OnMatched(item, rule);

		// Splitting happens only in group mode with both link columns resolved. sortOrder restarts
		// at 0, so BuildJoinRows reads the first entries; for example, a link cell a;b gives
		// linkValues [a, b]. Both arrays are indexed at the same position, so each needs an entry
		// there.
		if (item == null || rule == null) {
			return;
		}
		if (string.IsNullOrEmpty(GroupColumn) || linkColumnIndex == -1 || altLinkColumnIndex == -1) {
			return;
		}
		sortOrder = 0;
		string value = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][LinkColumnIndex]));
		linkValues = value.Split(new char[] { ';' });
		value = TrimIfNeeded(Convert.ToString(Table.Rows[rowIndex][AltLinkColumnIndex]));
		altLinkValues = value.Split(new char[] { ';' });
	}

	protected override void OnBeginPair(ReportItem item, RuleItem rule) {
		base.OnBeginPair(item, rule);

		// int.MinValue makes the path test in IsActive fail for any row value above int.MinValue
		// until BuildJoinRows stores a path value.
		sortOrder = int.MinValue;
		if (parentColumnIndex != -1) {
			parentKey = parentColumnIndex;
		}
	}
}
