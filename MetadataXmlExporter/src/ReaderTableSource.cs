/*
 * Supplies one text column per row from a database reader instead of an in-memory table. OnStart
 * opens the reader and resolves the column ordinal, HasPendingRows advances the reader, and
 * ClearRow copies the current record's value into the row text.
 */
using System;
using System.Data;

internal class ReaderTableSource : TableSource
{
    private IDataReader reader;
    private string commandText;

    internal IDataReader Reader
    {
        get { return reader; }
    }

    internal string CommandText
    {
        get { return commandText; }
        set { commandText = value; }
    }

    public ReaderTableSource(DataSession session) : base(session)
    {
    }

    protected override void ClearRow(CasedTextNode text)
    {
        // Unlike the base class, this does not call base.ClearRow; it reads the column from the
        // reader's current record.
        if (ColumnIndex != -1)
        {
            text.Text = TrimValue(Convert.ToString(Reader[ColumnIndex]));
            text.KeepCase = Context.Connection.IsCaseSensitive();
        }
    }

    /// <summary>
    /// Reports whether the command can be executed; any exception gives false, and the test reader
    /// is closed if it is still open.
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

    protected override void OnStart()
    {
        if (!Context.Database.IsOpen)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60860), SqlHelpers.DatabaseNotOpenError));
        }

        reader = Context.Database.GetReader(CommandText, false);

        // The ordinal is looked up only when a reader was returned and a column name is set;
        // otherwise -1 disables ClearRow's copy.
        if (Reader != null && !string.IsNullOrEmpty(ColumnName))
        {
            ColumnIndex = Reader.GetOrdinal(ColumnName);
            return;
        }
        ColumnIndex = -1;
    }

    protected override bool HasPendingRows()
    {
        return Reader != null && Reader.Read();
    }
}
