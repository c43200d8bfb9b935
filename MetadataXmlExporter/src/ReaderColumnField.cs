/*
 * Reads names from one column of a data reader opened on a named source, in place of the DataTable
 * that TableColumnField reads. OnBeforeProcess opens the reader and finds the column ordinal,
 * ReadNext advances it, FillClauses appends the current value as a named term, and OnAfterProcess
 * closes the reader, so the calls must come in that order. TryOpenReader only checks that the
 * source can be opened and never keeps the reader.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;

/// <exclude/>
internal class ReaderColumnField : TableColumnField
{
    /// <summary>
    /// Set by OnBeforeProcess and null when no source name is set; ReadNext, FillClauses and
    /// OnAfterProcess all use it.
    /// </summary>
    private IDataReader dataReader;

    private string _dataSourceName;

    /// <exclude/>
    internal IDataReader Reader
    {
        get { return dataReader; }
    }

    /// <exclude/>
    internal string SourceName
    {
        get
        {
            return this._dataSourceName;
        }
        set
        {
            this._dataSourceName = value;
        }
    }

    /// <exclude/>
    public ReaderColumnField(DataSession session) :
            base(session)
    {
    }

    /// <exclude/>
    internal bool TryOpenReader()
    {
        // Any exception from GetReader makes the result false; a reader that did open is closed in
        // finally, so nothing stays open.
        IDataReader drDataSource = null;
        bool blnResult = true;
        try
        {
            drDataSource = this.Context.Database.GetReader(this._dataSourceName, true);
        }
        catch
        {
            blnResult = false;
        }
        finally
        {
            if (drDataSource != null)
            {
                if (!drDataSource.IsClosed)
                {
                    drDataSource.Close();
                }
            }
        }
        return blnResult;
    }

    /// <exclude/>
    internal override void OnBeforeProcess()
    {
        // The database must already be open; otherwise a localized ProcessingException is thrown
        // before any reader is requested.
        if (this.Context.Database.IsOpen)
        {
            if (!string.IsNullOrEmpty(_dataSourceName))
            {
                dataReader = this.Context.Database.GetReader(this._dataSourceName, false);
            }
            else
            {
                dataReader = null;
            }
        }
        else
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60860), SqlHelpers.DatabaseNotOpenError));
        }

        if (!string.IsNullOrEmpty(this.ColumnName))
        {
            // The ordinal is looked up by name in the opened reader; an empty ColumnName gives -1,
            // and FillClauses then adds nothing.
            this.ColumnIndex = this.Reader.GetOrdinal(this.ColumnName);
        }
        else
        {
            this.ColumnIndex = -1;
        }
    }

    /// <exclude/>
    protected override void FillClauses(ClauseList2 activeName)
    {
        if (this.ColumnIndex != -1)
        {
            // Unlike TableColumnField, this does not call base.FillClauses; the cell is converted
            // to text and normalized before it is appended.
            activeName.AppendNamedTerm(this.Normalize(Convert.ToString(this.Reader.GetValue(this.ColumnIndex))), this.Context.Connection.HasActiveMode());
        }
    }

    /// <exclude/>
    protected override bool ReadNext()
    {
        // Reader.Read returns false after the last row, which ends the row loop.
        return this.Reader.Read();
    }

    /// <exclude/>
    protected override void OnAfterProcess()
    {
        this.Reader.Close();
    }
}
