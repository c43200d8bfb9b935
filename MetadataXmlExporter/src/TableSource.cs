/*
 * Supplies one text column per row from an in-memory DataTable. OnStart resets the row cursor and
 * resolves the column, HasPendingRows advances the cursor, and ClearRow copies the current row's
 * value. Table must be set before OnStart runs.
 */
using System;
using System.Data;

internal class TableSource : BatchWriter
{
    private DataTable table;
    private int columnIndex;
    private string columnName;
    /// <summary>
    /// -1 places the cursor before the first row.
    /// </summary>
    private int rowIndex = -1;

    internal DataTable Table
    {
        get { return table; }
        set { table = value; }
    }

    protected int ColumnIndex
    {
        get { return columnIndex; }
        set { columnIndex = value; }
    }

    internal string ColumnName
    {
        get { return columnName; }
        set { columnName = value; }
    }

    public TableSource(DataSession session) : base(session)
    {
    }

    protected override void OnStart()
    {
        rowIndex = -1;

        if (!string.IsNullOrEmpty(ColumnName))
        {
            // DataColumnCollection.IndexOf returns -1 for an unknown name, which disables the copy
            // in ClearRow.
            ColumnIndex = Table.Columns.IndexOf(ColumnName);
            return;
        }
        ColumnIndex = -1;
    }

    protected override bool HasPendingRows()
    {
        // With 3 rows the cursor moves -1→0→1→2 and returns true each time, then returns false at
        // 2 because 2 < 2 fails.
        if (rowIndex < Table.Rows.Count - 1)
        {
            rowIndex++;
            return true;
        }
        return false;
    }

    protected override void ClearRow(CasedTextNode text)
    {
        // The base clearing runs first, and the column value then overwrites the text when a
        // column is resolved.
        base.ClearRow(text);

        if (ColumnIndex != -1)
        {
            text.Text = TrimValue(Convert.ToString(Table.Rows[rowIndex][ColumnIndex]));
            text.KeepCase = Context.Connection.IsCaseSensitive();
        }
    }
}
