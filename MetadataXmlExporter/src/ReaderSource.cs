/*
 * Streams report rows from a database reader opened with CommandText. OnBeforeRun resolves keys,
 * opens the reader and resolves each configured column name to an ordinal, with -1 meaning unused.
 * HasMoreRows advances the reader, and FillRow, OnSecondaryRow and BuildJoinRows then read the
 * current record through those ordinals. OnMatched and BuildJoinRows share SortOrder and the split
 * link arrays for grouped rows. OnAfterRun closes the reader.
 */
using System;
using System.Data;

internal class ReaderSource : TableRecordSource
{
    private IDataReader reader;
    private string commandText;

    internal string CommandText
    {
        get { return commandText; }
        set { commandText = value; }
    }

    internal IDataReader Reader
    {
        get { return reader; }
    }

    public ReaderSource(DataSession session) : base(session)
    {
    }

    /// <summary>
    /// Opens a throwaway reader just to see whether the command runs; any exception gives false,
    /// and a reader that is still open is closed in the finally block.
    /// </summary>
    internal bool TestConnection()
    {
        bool result = true;
        IDataReader testReader = null;
        try
        {
            testReader = Context.Database.GetReader(CommandText, true);
        }
        catch
        {
            result = false;
        }
        finally
        {
            if (testReader != null && !testReader.IsClosed)
            {
                testReader.Close();
            }
        }
        return result;
    }

    internal override void OnBeforeRun()
    {
        // Keys are resolved before the open-database check, so this step runs even when the method
        // then throws.
        ResolveKeys();

        if (!Context.Database.IsOpen)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60860), SqlHelpers.DatabaseNotOpenError));
        }

        // The reader stays open across the whole run and is consumed row by row by HasMoreRows.
        reader = Context.Database.GetReader(CommandText, false);

        // Each ordinal is -1 when the reader has no fields or the matching column name is null or
        // empty, and later steps skip a column whose ordinal is -1.
        NameColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(NameColumn) ? Reader.GetOrdinal(NameColumn) : -1;
        DisplayColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(DisplayColumn) ? Reader.GetOrdinal(DisplayColumn) : -1;
        TitleColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(TitleColumn) ? Reader.GetOrdinal(TitleColumn) : -1;
        LinkColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(LinkColumn) ? Reader.GetOrdinal(LinkColumn) : -1;
        SubtitleColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(SubtitleColumn) ? Reader.GetOrdinal(SubtitleColumn) : -1;
        ImageColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(ImageColumn) ? Reader.GetOrdinal(ImageColumn) : -1;
        TooltipColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(TooltipColumn) ? Reader.GetOrdinal(TooltipColumn) : -1;
        AltLinkColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(AltLinkColumn) ? Reader.GetOrdinal(AltLinkColumn) : -1;
        PathColumnIndex = Reader.FieldCount > 0 && !string.IsNullOrEmpty(PathColumn) ? Reader.GetOrdinal(PathColumn) : -1;
    }

    /// <summary>
    /// With no reader the item counts as active. Otherwise it is active only if a path column is
    /// resolved and SortOrder is at least that column's value; for example, SortOrder 2 against a
    /// path value of 3 gives false.
    /// </summary>
    protected override bool IsActive()
    {
        if (Reader == null)
        {
            return true;
        }
        if (PathColumnIndex != -1)
        {
            return SortOrder >= Convert.ToInt32(Reader.GetValue(PathColumnIndex));
        }
        return false;
    }

    protected override void FillRow(ClauseList2 row, CasedTextNode displayText, CasedTextNode titleText)
    {
        // Filter values are applied first so that non-null reader values for title and display can
        // overwrite them.
        ApplyFilterValues(row, displayText, titleText);

        // DBNull values are skipped here, leaving the text set by ApplyFilterValues in place.
        if (Reader != null && TitleColumnIndex != -1 && Reader[TitleColumnIndex] != DBNull.Value)
        {
            titleText.Text = TrimIfNeeded(Convert.ToString(Reader.GetValue(TitleColumnIndex)));
            titleText.KeepCase = Context.Connection.IsCaseSensitive();
        }

        if (Reader != null && DisplayColumnIndex != -1 && Reader[DisplayColumnIndex] != DBNull.Value)
        {
            displayText.Text = TrimIfNeeded(Convert.ToString(Reader.GetValue(DisplayColumnIndex)));
            displayText.KeepCase = Context.Connection.IsCaseSensitive();
        }

        // The name value is added to the row as a new text node rather than overwriting an
        // existing one.
        if (Reader != null && NameColumnIndex != -1 && Reader[NameColumnIndex] != DBNull.Value)
        {
            var name = new CasedTextNode(Context, Convert.ToString(Reader.GetValue(NameColumnIndex)), Context.Connection.IsCaseSensitive());
            row.AddText(name);
        }
    }

    protected override void OnSecondaryRow(ClauseList2 row, CasedTextNode imageText, CasedTextNode tooltipText)
    {
        // Final values are applied first, and the reader columns then override the tooltip and
        // image text.
        ApplyFinalValues(row, imageText, tooltipText);

        if (TooltipColumnIndex != -1)
        {
            tooltipText.Text = TrimIfNeeded(Convert.ToString(Reader.GetValue(TooltipColumnIndex)));
            // Tooltip and image text keep their case whatever the connection's case sensitivity; a
            // DBNull value becomes an empty string through Convert.ToString.
            tooltipText.KeepCase = true;
        }

        if (ImageColumnIndex != -1)
        {
            imageText.Text = TrimIfNeeded(Convert.ToString(Reader.GetValue(ImageColumnIndex)));
            imageText.KeepCase = true;
        }

        if (SubtitleColumnIndex != -1)
        {
            var subtitle = new CasedTextNode(Context, Convert.ToString(Reader.GetValue(SubtitleColumnIndex)), Context.Connection.IsCaseSensitive());
            row.AddText(subtitle);
        }
    }

    protected override bool HasMoreRows()
    {
        // Each call moves the reader to its next record; with no reader it returns false and no
        // rows are produced.
        return Reader != null && Reader.Read();
    }

    internal override void OnAfterRun()
    {
        // The field is not cleared after closing, so Reader still refers to the closed reader.
        if (Reader != null)
        {
            Reader.Close();
        }
    }

    protected override void BuildJoinRows(ReportItem item, RuleItem rule, ClauseList2 links, ClauseList2 altLinks)
    {
        // In grouped mode the entries come from the arrays split by OnMatched, indexed by
        // SortOrder; with link "a;b" and SortOrder 0, the term "a" is appended.
        if (!string.IsNullOrEmpty(GroupColumn))
        {
            links.AppendNamedTerm(linkValues[SortOrder], Context.Connection.IsCaseSensitive());
            altLinks.AppendNamedTerm(altLinkValues[SortOrder], Context.Connection.IsCaseSensitive());
            return;
        }

        // Both the link and the alternate link columns must be resolved; if either is missing,
        // nothing is appended.
        if (LinkColumnIndex == -1 || AltLinkColumnIndex == -1)
        {
            return;
        }

        string value = TrimIfNeeded(Convert.ToString(Reader.GetValue(LinkColumnIndex)));
        if (!string.IsNullOrEmpty(value))
        {
            links.AppendNamedTerm(value, Context.Connection.IsCaseSensitive());
        }

        value = TrimIfNeeded(Convert.ToString(Reader.GetValue(AltLinkColumnIndex)));
        if (!string.IsNullOrEmpty(value))
        {
            altLinks.AppendNamedTerm(value, Context.Connection.IsCaseSensitive());
        }

        // SortOrder is taken from the current row's path value so that IsActive can compare
        // against it later.
        if (PathColumnIndex != -1)
        {
            SortOrder = Convert.ToInt32(Reader.GetValue(PathColumnIndex));
        }
    }

    protected override void OnMatched(ReportItem item, RuleItem rule)
    {
        // Grouped link data is prepared only when item and rule are given, a group column is set,
        // and both link ordinals are resolved.
        if (item == null || rule == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(GroupColumn))
        {
            return;
        }
        if (LinkColumnIndex == -1 || AltLinkColumnIndex == -1)
        {
            return;
        }

        // SortOrder restarts at 0 so that BuildJoinRows begins at the first split entry.
        SortOrder = 0;
        string value = TrimIfNeeded(Convert.ToString(Reader.GetValue(LinkColumnIndex)));
        // A value of "x;y;z" splits into three entries. A value without separators gives one
        // entry, and an empty value gives one empty entry.
        linkValues = value.Split(new char[] { ';' });
        value = TrimIfNeeded(Convert.ToString(Reader.GetValue(AltLinkColumnIndex)));
        altLinkValues = value.Split(new char[] { ';' });
    }
}
