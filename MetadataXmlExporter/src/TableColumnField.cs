/*
 * Reads names row by row from one column of a DataTable. OnBeforeProcess maps ColumnName to a
 * column index, ReadNext moves _rowIndex forward one row at a time, and FillClauses adds the
 * current row's cell as a named term after whatever the base adds. SourceTable must be set before
 * OnBeforeProcess runs.
 */
using System;
using System.Data;

/// <exclude/>
internal class TableColumnField : ItemProcessor
{
    private string _columnName;

    private int _columnIndex;

    private DataTable _sourceTable;

    /// <summary>
    /// -1 means before the first row; the first ReadNext moves to row 0.
    /// </summary>
    private int _rowIndex = -1;

    /// <exclude/>
    internal string ColumnName
    {
        get
        {
            return this._columnName;
        }
        set
        {
            this._columnName = value;
        }
    }

    /// <exclude/>
    internal int ColumnIndex
    {
        get
        {
            return this._columnIndex;
        }
        set
        {
            this._columnIndex = value;
        }
    }

    /// <exclude/>
    internal DataTable SourceTable
    {
        get
        {
            return this._sourceTable;
        }
        set
        {
            this._sourceTable = value;
        }
    }

    /// <exclude/>
    public TableColumnField(DataSession session) :
            base(session)
    {
    }

    /// <exclude/>
    internal override void OnBeforeProcess()
    {
        if (!string.IsNullOrEmpty(this.ColumnName))
        {
            // IndexOf returns -1 for a name the table lacks, and FillClauses then adds nothing
            // from this column.
            this.ColumnIndex = this.SourceTable.Columns.IndexOf(this.ColumnName);
            return;
        }
        this.ColumnIndex = -1;
    }

    /// <exclude/>
    protected override void FillClauses(ClauseList2 activeName)
    {
        base.FillClauses(activeName);
        if (this.ColumnIndex != -1)
        {
            // The cell is cast directly to string, so the column must hold string values.
            activeName.AppendNamedTerm(this.Normalize((string)this.SourceTable.Rows[this._rowIndex][this.ColumnIndex]), base.Context.Connection.HasActiveMode());
        }
    }

    /// <exclude/>
    protected override bool ReadNext()
    {
        // With 3 rows the index goes -1 to 0, 1, 2 with true each time, and the call at 2 returns
        // false; an empty table gives false at once, since -1 >= -1.
        if (this._rowIndex >= this.SourceTable.Rows.Count - 1)
        {
            return false;
        }
        this._rowIndex++;
        return true;
    }
}
