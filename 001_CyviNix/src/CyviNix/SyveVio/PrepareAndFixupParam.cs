using System.Collections;
using CyviNix.SyveVio.DatabaseMetadata;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a node helper for recursive processing.
	/// </summary>
	/// <remarks>AST Node Helper</remarks>
	internal class PrepareAndFixupParam 
	{
		public PrepareAndFixupParam ParentParam;
		public AstNodeBase Node;

		/// <summary>
		/// stores current item count in the CTE list
		/// </summary>
		public int CTEItemsCount;
		/// <summary>
		/// stores current item count in the FROM list
		/// </summary>
		public int FROMItemsCount;

		/// <summary>
		/// list of the CTE items of the current statement
		/// </summary>
		public ArrayList CTEItems;
		/// <summary>
		/// list of the FROM items of the current statement
		/// </summary>
		public ArrayList FROMItems;
		/// <summary>
		/// list of the aliased select items of the current select statement
		/// </summary>
		public ArrayList AliasedSelectItems;

		/// <summary>
		/// saves information about list counters
		/// </summary>
		private bool _countersStored;

		/// <summary>
		/// Create a new PrepareAndFixupParam instance.
		/// </summary>
		/// <param name="parentParam"></param>
		public PrepareAndFixupParam(PrepareAndFixupParam parentParam, AstNodeBase node)
		{
			ParentParam = parentParam;
			Node = node;
			_countersStored = false;

			if (parentParam != null)
			{
				// A child shares its parent's list objects, so items a child adds are seen by the
				// parent and siblings; SaveCounters/RestoreCounters truncate them back when the
				// child's scope ends.
				CTEItems = parentParam.CTEItems;
				FROMItems = parentParam.FROMItems;
			}
			else
				CreateLists();

			// Stays null until LoadExpressionAliases runs; aliases are never inherited from the
			// parent.
			AliasedSelectItems = null;
		}

		/// <summary>
		/// Creates local lists for CTE and FROM items used in the current statement.
		/// </summary>
		public void CreateLists()
		{
			// Replaces the shared references with fresh lists, so later additions no longer reach
			// the parent; the parent's lists are left unchanged.
			CTEItems = new ArrayList();
			FROMItems = new ArrayList();
		}

		/// <summary>
		/// Saves intermediate list counters in case if changes should be rolled back
		/// </summary>
		public void SaveCounters()
		{
			_countersStored = true;
			// Must be called after the lists exist; with a null parent they are created in the
			// constructor, otherwise they are the parent's lists.
			CTEItemsCount = CTEItems.Count;
			FROMItemsCount = FROMItems.Count;
		}

		/// <summary>
		/// Rolls back list counters.
		/// </summary>
		public void RestoreCounters()
		{
			if (_countersStored)
			{
				// Truncates each list back to the count saved by SaveCounters, dropping items
				// added since; nothing happens if SaveCounters was never called.
				Helpers.IListSetSize(CTEItems, CTEItemsCount, false);
				Helpers.IListSetSize(FROMItems, FROMItemsCount, false);
			}
		}

		/// <summary>
		/// Adds an item to the CTE items collection.
		/// </summary>
		/// <param name="item"></param>
		public void AddCTEItem(SQLWithClauseItem item)
		{
			CTEItems.Add(item);
		}

		/// <summary>
		/// Adds all CTE items from the list to the CTE items collection.
		/// </summary>
		/// <param name="list"></param>
		public void AddCTEItemsFrom(ArrayList list)
		{
			CTEItems.AddRange(list);
		}

		/// <summary>
		/// Adds an item to the FROM items collection.
		/// </summary>
		/// <param name="item"></param>
		public void AddFROMItem(SQLFromSource item)
		{
			FROMItems.Add(item);
		}

		/// <summary>
		/// Adds all FROM items from the list to the FROM items collection.
		/// </summary>
		/// <param name="list"></param>
		public void AddFROMItemsFrom(ArrayList list)
		{
			FROMItems.AddRange(list);
		}

		/// <summary>
		/// Adds all FROM items from the list to the FROM items collection.
		/// </summary>
		/// <param name="list"></param>
		public void AddFROMItemsFrom(SQLFromGroup list)
		{
			// A null group adds nothing.
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					SQLFromSource item = list.Items[i];
					// Nested groups are flattened recursively, so only leaf sources are added, in
					// order; e.g. group (A, group (B, C)) adds A, B, C.
					if (item is SQLFromGroup)
					{
						AddFROMItemsFrom((SQLFromGroup)item);
					}
					else
					{
						AddFROMItem(item);
					}
				}
			}
		}

		/// <summary>
		/// Loads aliased select items.
		/// </summary>
		/// <param name="selectList"></param>
		public void LoadExpressionAliases(SQLSelectItems selectList)
		{
			// The list is rebuilt on every call, so aliases from an earlier select list are
			// dropped.
			AliasedSelectItems = new ArrayList();
			for (int i = 0; i < selectList.Count; i++)
			{
				SQLSelectItem item = selectList[i];
				// aliased select expression items only can be inserted into GROUP BY and ORDER BY statements
				if (item is SQLSelectItemExpression && ((SQLSelectItemExpression)item).Alias != null
					&& ((SQLSelectItemExpression)item).Alias.Alias != null && ((SQLSelectItemExpression)item).Alias.Alias is AstTokenIdentifier)
				{
					AliasedSelectItems.Add(item);
				}
			}
		}
	}
}
