/*
 * Carries one row of the column grid in both directions. The constructor copies a query column's
 * aggregate, alias, criteria, expression, grouping, sort and position, plus the subqueries found
 * in its expression and first condition. UpdateObject writes one edited cell back to the column
 * inside an UpdateRegion, with ChangedCellIndex choosing the property. The session TempStore links
 * the item's guid to a client temporary id both ways.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
	internal class GridRowDto
	{
		public string Aggregate;
		public string Alias;
		public string ConditionType;
		public List<string> Criteria;
		public string Expression;
		public bool Grouping;
		public Guid? Guid;
		public bool IsDeleted;
		public bool IsNew;
		public bool Select;
		public int? SortOrder;
		internal int internalSortOrder;
		public ItemSortType? SortType;
		public int Index;
		public int? TempId;
		public int ChangedCellIndex;
		public string ChangedCellValue;
		public bool? BeforeCustomEdit = null;
		public bool? AfterCustomEdit = null;
		public List<QueryStructureDto> ExpressionSubQueries;
		public List<QueryStructureDto> ConditionSubQueries;

		public GridRowDto()
		{
			Criteria = new List<string>();
			IsDeleted = false;
			Index = 0;
		}

		public GridRowDto(QueryColumnListItem item) : this()
		{
			SessionStoreItem current = SessionStore.Current;
			int tempId;
			if (current.TempStore.TryGetValue(current.HashStore.GetGuid(item), out tempId))
			{
				TempId = tempId;
			}
			Aggregate = item.AggregateString;
			Alias = item.AliasString;
			ConditionType = item.ConditionType.ToString();
			for (int i = 0; i < item.ConditionStrings.Count; i++)
			{
				Criteria.Add(item.ConditionStrings[i]);
			}
			Expression = item.ExpressionString;
			UpdateExpressionSubQueries(item);
			Grouping = item.Grouping;
			Select = item.Select;
			// Shifted by one: an unsorted item (-1) becomes 0 and the first sort position (0)
			// becomes 1; ChangeSorting reverses this.
			SortOrder = item.SortOrder + 1;
			SortType = item.SortType;
			Guid = current.HashStore.GetGuid(item);
			Index = item.QueryColumnList.IndexOf(item);
		}

		private void UpdateExpressionSubQueries(QueryColumnListItem ci)
		{
			ExpressionSubQueries = ExtractSubQueries(ci, ci.Expression);
			// Only the condition at index 0 is scanned for subqueries.
			ConditionSubQueries = ExtractSubQueries(ci, ci.GetASTCondition(0));
		}

		private static List<QueryStructureDto> ExtractSubQueries(QueryColumnListItem ci, AstNode re)
		{
			List<SubSelectStatementProxy> list = new List<SubSelectStatementProxy>();
			ci.CollectSubqueryProxiesByRootNode(list, re);
			List<QueryStructureDto> retVal = new List<QueryStructureDto>();
			foreach (SubSelectStatementProxy src in list)
			{
				// Null proxies and proxies without a subquery are skipped.
				if (src != null && src.SubQuery != null)
				{
					retVal.Add(new QueryStructureDto(src.SubQuery));
				}
			}
			return retVal;
		}

		/// <summary>
		/// Cell indices: 0 handles a move or sort change, 1 select, 2 expression, 3 alias, 6
		/// aggregate, 7 grouping, 8 condition type and 9 criteria. Any other index changes nothing.
		/// </summary>
		public void UpdateObject(QueryColumnListItem item, SessionStoreItem current)
		{
			if (TempId.HasValue)
			{
				current.TempStore[current.HashStore.GetGuid(item)] = TempId.Value;
			}

			using (new UpdateRegion(item))
			{
				switch (ChangedCellIndex)
				{
					case 0:
						// A position change takes precedence: sorting is applied only when Index
						// already matches the current position.
						if (MoveItem(item))
						{
							return;
						}
						ChangeSorting(item);
						return;
					case 1:
						item.SelectUI = Select;
						return;
					case 2:
						item.ExpressionStringUI = Expression;
						return;
					case 3:
						item.AliasStringUI = Alias;
						return;
					case 6:
						item.AggregateStringUI = Aggregate;
						return;
					case 7:
						item.GroupingUI = Grouping;
						return;
					case 8:
						ChangeConditionType(item);
						return;
					case 9:
						ChangeCondition(item);

						// The session hook runs after all criteria strings have been written.
						current.OnCriteriaItemChanged(item);
						return;
				}
			}
		}

		/// <summary>
		/// Only the exact text "Having" selects HAVING; null or any other text gives WHERE.
		/// </summary>
		private void ChangeConditionType(QueryColumnListItem item)
		{
			if (ConditionType == null)
			{
				item.ConditionTypeUI = global::CyviNix.SyveVio.ConditionType.Where;
			}
			else if (ConditionType.Equals(global::CyviNix.SyveVio.ConditionType.Having.ToString()))
			{
				item.ConditionTypeUI = global::CyviNix.SyveVio.ConditionType.Having;
			}
			else
			{
				item.ConditionTypeUI = global::CyviNix.SyveVio.ConditionType.Where;
			}
		}

		/// <summary>
		/// Returns true after moving the item from its current position to Index, and false when
		/// they already match.
		/// </summary>
		private bool MoveItem(QueryColumnListItem item)
		{
			int curIndex = item.QueryColumnList.IndexOf(item);
			if (curIndex == Index)
			{
				return false;
			}
			item.QueryColumnList.Move(curIndex, Index);
			return true;
		}

		private void ChangeSorting(QueryColumnListItem item)
		{   
			item.SortType = SortType ?? ItemSortType.None; 
			// For example, Asc with SortOrder 2 gives the item order 1, while a null SortType or a
			// null SortOrder gives -1.
			item.SortOrder = (SortOrder.HasValue && !Equals(SortType, ItemSortType.None) ? SortOrder.Value - 1 : -1);
		}

		/// <summary>
		/// A criterion that parses to a bare parameter gets "= " in front, so ":p" becomes "= :p".
		/// A parse failure is logged and the text is kept as entered; each entry goes to the same
		/// index of ConditionStrings.
		/// </summary>
		private void ChangeCondition(QueryColumnListItem item)
		{
			for (int i = 0; i < Criteria.Count; i++)
			{
				string c = Criteria[i];
				try
				{
					if (!string.IsNullOrEmpty(c))
					{
						SQLExpressionItem ae = item.SQLContext.ParseExpression(c);
						if (ae is SQLExpressionParameter)
						{
							c = "= " + c;
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Error("UpdateObject", ex);
				}

				item.ConditionStrings[i] = c;
			}
		}
	}
}
