/*
 * Serves the rows of an in-memory DataTable to the MarkedItemBuilder pipeline and declares the
 * column-name properties and index fields that ReaderRowSource reuses. OnBegin resets the row
 * cursor and turns each configured column name into an index, or -1. HasNextRecord then steps
 * RowIndex through the rows, and each per-row override reads its column from the current row or
 * defers to the base class when that column is absent. NormalizeRow can also resolve a parent name
 * through the context and split the result across the flag node, the text node and the clause
 * list.
 */
using System;

using System.Data;

internal class TableRowSource : MarkedItemBuilder
{
	/// <summary>
	/// Starts at -1 so that the first HasNextRecord call moves to row 0; the per-row overrides are
	/// only valid after it returned true.
	/// </summary>
	protected int RowIndex = -1;

	internal DataTable Table { get; set; }

	protected int IdColumnIndex { get; set; }

	protected int KeyColumnIndex { get; set; }

	protected int LabelColumnIndex { get; set; }

	protected int ValueColumnIndex { get; set; }

	protected int DescriptionColumnIndex { get; set; }

	protected int GroupColumnIndex { get; set; }

	protected int SortColumnIndex { get; set; }

	protected int ParentColumnIndex { get; set; }

	protected int OwnerColumnIndex { get; set; }

	protected int TextColumnIndex { get; set; }

	protected int FlagColumnIndex { get; set; }

	internal string IdColumnName { get; set; }

	internal string KeyColumnName { get; set; }

	internal string LabelColumnName { get; set; }

	internal string ValueColumnName { get; set; }

	internal string DescriptionColumnName { get; set; }

	internal string GroupColumnName { get; set; }

	internal string SortColumnName { get; set; }

	internal string ParentColumnName { get; set; }

	internal string OwnerColumnName { get; set; }

	internal string TextColumnName { get; set; }

	internal string FlagColumnName { get; set; }

	public TableRowSource(DataSession session)
		: base(session)
	{
	}

	/// <summary>
	/// Table must be assigned before this runs, because Table.Columns is dereferenced for every
	/// non-empty column name.
	/// </summary>
	internal override void OnBegin()
	{
		RowIndex = -1;
		if (!string.IsNullOrEmpty(IdColumnName))
		{
			// DataColumnCollection.IndexOf returns -1 for an unknown name, so a misnamed column
			// silently behaves as if it were not configured.
			IdColumnIndex = Table.Columns.IndexOf(IdColumnName);
		}
		else
		{
			IdColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(KeyColumnName))
		{
			KeyColumnIndex = Table.Columns.IndexOf(KeyColumnName);
		}
		else
		{
			KeyColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(LabelColumnName))
		{
			LabelColumnIndex = Table.Columns.IndexOf(LabelColumnName);
		}
		else
		{
			LabelColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(ValueColumnName))
		{
			ValueColumnIndex = Table.Columns.IndexOf(ValueColumnName);
		}
		else
		{
			ValueColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(DescriptionColumnName))
		{
			DescriptionColumnIndex = Table.Columns.IndexOf(DescriptionColumnName);
		}
		else
		{
			DescriptionColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(GroupColumnName))
		{
			GroupColumnIndex = Table.Columns.IndexOf(GroupColumnName);
		}
		else
		{
			GroupColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(SortColumnName))
		{
			SortColumnIndex = Table.Columns.IndexOf(SortColumnName);
		}
		else
		{
			SortColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(ParentColumnName))
		{
			ParentColumnIndex = Table.Columns.IndexOf(ParentColumnName);
		}
		else
		{
			ParentColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(OwnerColumnName))
		{
			OwnerColumnIndex = Table.Columns.IndexOf(OwnerColumnName);
		}
		else
		{
			OwnerColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(TextColumnName))
		{
			TextColumnIndex = Table.Columns.IndexOf(TextColumnName);
		}
		else
		{
			TextColumnIndex = -1;
		}

		if (!string.IsNullOrEmpty(FlagColumnName))
		{
			FlagColumnIndex = Table.Columns.IndexOf(FlagColumnName);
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
			// A DBNull cell converts to an empty string rather than falling back to the base
			// marker.
			return Convert.ToString(Table.Rows[RowIndex][LabelColumnIndex]);
		}

		return base.GetTypeMarker();
	}

	protected override object GetPendingMarker()
	{
		if (DescriptionColumnIndex != -1)
		{
			return Convert.ToString(Table.Rows[RowIndex][DescriptionColumnIndex]);
		}

		return base.GetPendingMarker();
	}

	protected override object GetFlagMarker()
	{
		if (ValueColumnIndex != -1)
		{
			return Convert.ToString(Table.Rows[RowIndex][ValueColumnIndex]);
		}

		return base.GetFlagMarker();
	}

	/// <summary>
	/// The key is always written when its column exists, even from a null cell as an empty string;
	/// the id is written only from a non-null cell.
	/// </summary>
	protected override void ClearNames(CasedTextNode idNode, CasedTextNode keyNode)
	{
		if (KeyColumnIndex != -1)
		{
			keyNode.Text = TrimIfRequired(Convert.ToString(Table.Rows[RowIndex][KeyColumnIndex]));
			keyNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			if (IdColumnIndex != -1 && Table.Rows[RowIndex][IdColumnIndex] != DBNull.Value)
			{
				idNode.Text = TrimIfRequired(Convert.ToString(Table.Rows[RowIndex][IdColumnIndex]));
				idNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			}
		}
	}

	/// <summary>
	/// The flag column takes precedence: when it is set, the parent column is never consulted.
	/// </summary>
	protected override void NormalizeRow(ClauseList2 clauses, CasedTextNode textNode, CasedTextNode flagNode)
	{
		if (FlagColumnIndex != -1)
		{
			flagNode.Text = TrimIfRequired(Convert.ToString(Table.Rows[RowIndex][FlagColumnIndex]));
			flagNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			if (TextColumnIndex != -1 && Table.Rows[RowIndex][TextColumnIndex] != DBNull.Value)
			{
				textNode.Text = TrimIfRequired(Convert.ToString(Table.Rows[RowIndex][TextColumnIndex]));
				textNode.KeepCase = base.Context.Connection.IsCaseSensitive();
			}

			if (OwnerColumnIndex != -1 && Table.Rows[RowIndex][OwnerColumnIndex] != DBNull.Value)
			{
				CasedTextNode ownerNode = new CasedTextNode(base.Context);
				ownerNode.Text = TrimIfRequired(Convert.ToString(Table.Rows[RowIndex][OwnerColumnIndex]));
				ownerNode.KeepCase = base.Context.Connection.IsCaseSensitive();
				clauses.AddText(ownerNode);
			}
		}
		else if (ParentColumnIndex != -1)
		{
			// The parent cell holds a name that is looked up through the context; an empty or null
			// cell is passed on as an empty string.
			string text = TrimIfRequired(Convert.ToString(Table.Rows[RowIndex][ParentColumnIndex]));
			ClauseList2 found = base.Context.LookupTableOrQualified(text);
			try
			{
				if (found.Count > 0)
				{
					// The first match becomes the flag node and is removed, so later steps see the
					// remaining items.
					flagNode.CopyFrom(found[0]);
					found.RemoveAndDispose(0);
				}

				// Example: three matches with table aliases in use give the flag node match one,
				// the text node match two and clauses only match three; without aliases clauses
				// receive matches two and three.
				if (base.Context.Connection.UsesTableAlias() && found.Count > 0)
				{
					textNode.CopyFrom(found[0]);
					found.RemoveAndDispose(0);
				}

				clauses.CopyFrom(found);
			}
			finally
			{
				// Runs even if copying throws, so the lookup list is released on every exit.
				found.ReleaseItems();
			}
		}
	}

	protected override bool HasNextRecord()
	{
		// With three rows, RowIndex goes from -1 to 0, 1 and 2, then the test 2 < 2 fails; an
		// empty table returns false on the first call.
		if (RowIndex < Table.Rows.Count - 1)
		{
			RowIndex++;
			return true;
		}

		return false;
	}

	/// <summary>
	/// Group and sort columns supply the prefix and suffix for the current row, or the base values
	/// when those columns are not configured.
	/// </summary>
	protected override string GetPrefix()
	{
		if (GroupColumnIndex != -1)
		{
			return Convert.ToString(Table.Rows[RowIndex][GroupColumnIndex]);
		}

		return base.GetPrefix();
	}

	protected override string GetSuffix()
	{
		if (SortColumnIndex != -1)
		{
			return Convert.ToString(Table.Rows[RowIndex][SortColumnIndex]);
		}

		return base.GetSuffix();
	}
}
