/*
 * Turns the rows of a database reader into the column values that the MarkedItemBuilder pipeline
 * asks for, reusing the column-name properties and index fields of TableRowSource. OnBegin must
 * run first: it rewrites CommandText, opens the reader and resolves each configured column name to
 * an ordinal. HasNextRecord then advances the reader, and the per-row overrides read the current
 * record through those ordinals, each falling back to the base implementation when its column
 * index is -1. OnEnd closes the reader and drops it. TryOpenReader opens and closes a reader only
 * to test whether the command text runs.
 */
using System.Data;

using System;


internal class ReaderRowSource : TableRowSource
{
	/// <summary>
	/// Set by OnBegin and cleared by OnEnd; while it is null, HasNextRecord returns false and OnEnd
	/// does nothing.
	/// </summary>
	private IDataReader reader;

	/// <summary>
	/// May contain the tokens SqlHelpers.akt, aku, akv and akw; every rewrite works on a new
	/// string, so the stored text keeps its tokens across runs.
	/// </summary>
	private string commandText;

	internal IDataReader Reader => reader;

	internal string CommandText
	{
		get
		{
			return commandText;
		}
		set
		{
			commandText = value;
		}
	}

	public ReaderRowSource(DataSession session)
		: base(session)
	{
	}

	/// <summary>
	/// Replaces all four tokens with SqlHelpers.aks, opens a reader and reports whether GetReader
	/// threw; the reader is closed before returning, so no rows are read.
	/// </summary>
	internal bool TryOpenReader()
	{
		string text = string.Copy(CommandText);
		text = text.Replace(SqlHelpers.akt, SqlHelpers.aks);
		text = text.Replace(SqlHelpers.aku, SqlHelpers.aks);
		text = text.Replace(SqlHelpers.akv, SqlHelpers.aks);
		text = text.Replace(SqlHelpers.akw, SqlHelpers.aks);
		IDataReader dataReader = null;
		bool flag = true;
		try
		{
			// Any exception here is swallowed and only turns the result to false.
			dataReader = base.Context.Database.GetReader(text, true);
		}
		catch
		{
			flag = false;
		}
		finally
		{
			// Runs on both outcomes; the null check covers a throw before dataReader was assigned.
			if (dataReader != null && !dataReader.IsClosed)
			{
				dataReader.Close();
			}
		}

		return flag;
	}

	/// <summary>
	/// Does not call base.OnBegin, so Table and RowIndex play no part here; the command text must
	/// be fully rewritten before GetReader is called.
	/// </summary>
	internal override void OnBegin()
	{
		// A closed database stops the run with a localized ProcessingException before any text is
		// rewritten.
		if (!base.Context.Database.IsOpen)
		{
			throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60860), SqlHelpers.DatabaseNotOpenError));
		}

		string text = CommandText;
		string filter;
		// Each token is paired with one permission: akt with Select, aku with Insert, akv with
		// Update and akw with Delete; the four blocks differ only in that pairing.
		if (text.IndexOf(SqlHelpers.akt) != -1)
		{
			if (base.Output != null)
			{
				// With no Output the filter is empty, and an empty filter falls through to
				// replacing the token with SqlHelpers.aks.
				filter = base.Output.BuildFilterExpression(base.Context, IdColumnName, KeyColumnName, Permissions.Select, SqlHelpers.LikeAnyChar.ToString(), SqlHelpers.LikeSingleChar.ToString());
			}
			else
			{
				filter = "";
			}

			if (!string.IsNullOrEmpty(filter))
			{
				text = text.Replace(SqlHelpers.akt, filter);
			}
			else
			{
				text = text.Replace(SqlHelpers.akt, SqlHelpers.aks);
			}
		}

		if (text.IndexOf(SqlHelpers.aku) != -1)
		{
			if (base.Output != null)
			{
				filter = base.Output.BuildFilterExpression(base.Context, IdColumnName, KeyColumnName, Permissions.Insert, SqlHelpers.LikeAnyChar.ToString(), SqlHelpers.LikeSingleChar.ToString());
			}
			else
			{
				filter = "";
			}

			if (!string.IsNullOrEmpty(filter))
			{
				text = text.Replace(SqlHelpers.aku, filter);
			}
			else
			{
				text = text.Replace(SqlHelpers.aku, SqlHelpers.aks);
			}
		}

		if (text.IndexOf(SqlHelpers.akv) != -1)
		{
			if (base.Output != null)
			{
				filter = base.Output.BuildFilterExpression(base.Context, IdColumnName, KeyColumnName, Permissions.Update, SqlHelpers.LikeAnyChar.ToString(), SqlHelpers.LikeSingleChar.ToString());
			}
			else
			{
				filter = "";
			}

			if (!string.IsNullOrEmpty(filter))
			{
				text = text.Replace(SqlHelpers.akv, filter);
			}
			else
			{
				text = text.Replace(SqlHelpers.akv, SqlHelpers.aks);
			}
		}

		if (text.IndexOf(SqlHelpers.akw) != -1)
		{
			if (base.Output != null)
			{
				filter = base.Output.BuildFilterExpression(base.Context, IdColumnName, KeyColumnName, Permissions.Delete, SqlHelpers.LikeAnyChar.ToString(), SqlHelpers.LikeSingleChar.ToString());
			}
			else
			{
				filter = "";
			}

			if (!string.IsNullOrEmpty(filter))
			{
				text = text.Replace(SqlHelpers.akw, filter);
			}
			else
			{
				text = text.Replace(SqlHelpers.akw, SqlHelpers.aks);
			}
		}

		// GetOrdinal reports an unknown column name by throwing rather than returning -1, so a
		// misnamed column fails here, while an empty name only disables that column.
		reader = base.Context.Database.GetReader(text, false);
		if (Reader != null && !string.IsNullOrEmpty(IdColumnName))
		{
			IdColumnIndex = Reader.GetOrdinal(IdColumnName);
		}
		else
		{
			IdColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(KeyColumnName))
		{
			KeyColumnIndex = Reader.GetOrdinal(KeyColumnName);
		}
		else
		{
			KeyColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(LabelColumnName))
		{
			LabelColumnIndex = Reader.GetOrdinal(LabelColumnName);
		}
		else
		{
			LabelColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(ValueColumnName))
		{
			ValueColumnIndex = Reader.GetOrdinal(ValueColumnName);
		}
		else
		{
			ValueColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(DescriptionColumnName))
		{
			DescriptionColumnIndex = Reader.GetOrdinal(DescriptionColumnName);
		}
		else
		{
			DescriptionColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(GroupColumnName))
		{
			GroupColumnIndex = Reader.GetOrdinal(GroupColumnName);
		}
		else
		{
			GroupColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(SortColumnName))
		{
			SortColumnIndex = Reader.GetOrdinal(SortColumnName);
		}
		else
		{
			SortColumnIndex = -1;
		}

		if (reader != null && !string.IsNullOrEmpty(ParentColumnName))
		{
			ParentColumnIndex = reader.GetOrdinal(ParentColumnName);
		}
		else
		{
			ParentColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(OwnerColumnName))
		{
			OwnerColumnIndex = Reader.GetOrdinal(OwnerColumnName);
		}
		else
		{
			OwnerColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(TextColumnName))
		{
			TextColumnIndex = Reader.GetOrdinal(TextColumnName);
		}
		else
		{
			TextColumnIndex = -1;
		}

		if (Reader != null && !string.IsNullOrEmpty(FlagColumnName))
		{
			FlagColumnIndex = Reader.GetOrdinal(FlagColumnName);
		}
		else
		{
			FlagColumnIndex = -1;
		}
	}

	protected override object GetTypeMarker()
	{
		if (LabelColumnIndex != -1)
		{
			// Convert.ToString turns a DBNull value into an empty string, so a null cell yields ""
			// rather than falling back to the base marker.
			return Convert.ToString(Reader[LabelColumnIndex]);
		}

		return base.GetTypeMarker();
	}

	protected override object GetPendingMarker()
	{
		if (DescriptionColumnIndex != -1)
		{
			return Convert.ToString(Reader[DescriptionColumnIndex]);
		}

		return base.GetPendingMarker();
	}

	protected override object GetFlagMarker()
	{
		if (ValueColumnIndex != -1)
		{
			return Convert.ToString(Reader[ValueColumnIndex]);
		}

		return base.GetFlagMarker();
	}

	/// <summary>
	/// Each true result moves the reader to a new record, and every per-row override below reads
	/// from that record.
	/// </summary>
	protected override bool HasNextRecord()
	{
		return Reader != null && Reader.Read();
	}

	/// <summary>
	/// Nulling the field makes a repeated OnEnd, or a later HasNextRecord, a no-op.
	/// </summary>
	protected override void OnEnd()
	{
		if (Reader == null)
		{
			return;
		}

		Reader.Close();
		reader = null;
	}

	/// <summary>
	/// The id is filled only when a key column exists and the id cell is not DBNull; otherwise
	/// idNode keeps whatever text it had.
	/// </summary>
	protected override void ClearNames(CasedTextNode idNode, CasedTextNode keyNode)
	{
		if (KeyColumnIndex != -1)
		{
			keyNode.Text = TrimIfRequired(Convert.ToString(Reader[KeyColumnIndex]));
			keyNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			if (IdColumnIndex != -1 && Reader[IdColumnIndex] != DBNull.Value)
			{
				idNode.Text = TrimIfRequired(Convert.ToString(Reader[IdColumnIndex]));
				idNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			}
		}
	}

	/// <summary>
	/// Nothing is written unless a flag column is set; the text and owner nodes are then filled
	/// only from non-null cells, and the owner goes into clauses as a new node.
	/// </summary>
	protected override void NormalizeRow(ClauseList2 clauses, CasedTextNode textNode, CasedTextNode flagNode)
	{
		if (FlagColumnIndex != -1)
		{
			flagNode.Text = TrimIfRequired(Convert.ToString(Reader[FlagColumnIndex]));
			flagNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			if (TextColumnIndex != -1 && Reader[TextColumnIndex] != DBNull.Value)
			{
				textNode.Text = TrimIfRequired(Convert.ToString(Reader[TextColumnIndex]));
				textNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			}

			// Returning early here has the same effect as skipping the owner block.
			if (OwnerColumnIndex == -1)
			{
				return;
			}

			if (Reader[OwnerColumnIndex] != DBNull.Value)
			{
				CasedTextNode ownerNode = new CasedTextNode(base.Context);
				ownerNode.Text = TrimIfRequired(Convert.ToString(Reader[OwnerColumnIndex]));
				ownerNode.KeepCase = base.Context.Connection.IsCaseSensitive();
				clauses.AddText(ownerNode);
			}
		}
	}

	/// <summary>
	/// Group and sort columns supply the prefix and suffix strings, again with DBNull read as an
	/// empty string.
	/// </summary>
	protected override string GetPrefix()
	{
		if (GroupColumnIndex != -1)
		{
			return Convert.ToString(Reader[GroupColumnIndex]);
		}

		return base.GetPrefix();
	}

	protected override string GetSuffix()
	{
		if (SortColumnIndex != -1)
		{
			return Convert.ToString(Reader[SortColumnIndex]);
		}

		return base.GetSuffix();
	}
}
