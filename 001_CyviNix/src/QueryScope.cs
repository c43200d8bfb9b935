/*
 * Tracks the WITH clause items and FROM sources visible in one scope of a parsed query. A root
 * scope creates its own lists, while a child reuses its parent's, so all scopes in a chain see one
 * pair of lists. RestoreSnapshot passes the counts saved by TakeSnapshot to Helpers.IListSetSize,
 * and does nothing if no snapshot was taken.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryScope
{
	private bool snapshotTaken;
	public QueryScope Parent;
	public AstNodeBase Node;
	public int SavedWithItemCount;
	public int SavedFromSourceCount;
	public ArrayList WithItems;
	public ArrayList FromSources;
	public ArrayList AliasedSelectItems;
	public QueryScope(QueryScope parent, AstNodeBase node)
	{
		Parent = parent;
		Node = node;
		snapshotTaken = false;
		if (parent == null)
			InitializeLists();
		else
		{
			// Same list objects, not copies, so a child's additions reach the parent.
			WithItems = parent.WithItems;
			FromSources = parent.FromSources;
		}
		AliasedSelectItems = null;
	}
	public void InitializeLists()
	{
		WithItems = new ArrayList();
		FromSources = new ArrayList();
	}
	public void TakeSnapshot()
	{
		snapshotTaken = true;
		SavedWithItemCount = WithItems.Count;
		SavedFromSourceCount = FromSources.Count;
	}
	public void RestoreSnapshot()
	{
		if (snapshotTaken)
		{
			Helpers.IListSetSize(WithItems, SavedWithItemCount, false);
			Helpers.IListSetSize(FromSources, SavedFromSourceCount, false);
		}
	}
	public void AddWithItem(SQLWithClauseItem item)
	{
		WithItems.Add(item);
	}
	public void AddWithItems(ArrayList items)
	{
		WithItems.AddRange(items);
	}
	public void AddFromSource(SQLFromSource source)
	{
		FromSources.Add(source);
	}
	public void AddFromSources(ArrayList sources)
	{
		FromSources.AddRange(sources);
	}
	/// <summary>
	/// Adds leaf sources only: for A plus a group of B and C it adds A, B and C, never a group.
	/// </summary>
	public void FlattenFromGroup(SQLFromGroup group)
	{
		if (group != null)
		{
			int i = 0;
			while (i < group.Count)
			{
				SQLFromSource source = group.Items[i];
				if (source is SQLFromGroup)
					FlattenFromGroup((SQLFromGroup)source);
				else
					AddFromSource(source);
				i++;
			}
		}
	}
	/// <summary>
	/// Replaces any earlier list, keeping only expression items whose alias token is an identifier.
	/// </summary>
	public void CollectAliasedSelectItems(SQLSelectItems items)
	{
		AliasedSelectItems = new ArrayList();
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i] is SQLSelectItemExpression && ((SQLSelectItemExpression)items[i]).Alias != null 
				&& ((SQLSelectItemExpression)items[i]).Alias.Alias != null
				&& ((SQLSelectItemExpression)items[i]).Alias.Alias is AstTokenIdentifier)
				AliasedSelectItems.Add(items[i]);
		}
	}
}
}
