/*
 * Carries the query's criteria grid to and from the client. GridRowDto copies one CriteriaItem
 * into plain fields and turns its zero-based sort order into a one-based one. UpdateObject writes
 * an edited row back onto the item, moves the item in its list and then raises the session's
 * change notification.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class GridDto
    {
        public List<GridRowDto> Rows;

        public GridDto()
        {
            // Rows stays null until a caller fills it.
            Rows = null;
        }
    }

    class GridRowDto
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

        public GridRowDto()
        {
            Criteria = new List<string>();
            IsDeleted = false;
            Index = 0;
        }

        public GridRowDto(CriteriaItem item):this()
        {
            int id;
            // A TempId stored earlier for this item's GUID by UpdateObject is echoed back.
            if (SessionStore.Current.TempStore.TryGetValue(SessionStore.Current.HashStore.GetGuid(item), out id))
            {
                Logger.Debug("TempId found " + id);
                TempId = id;
            }

            Aggregate = item.AggregateString;
            Alias = item.AliasString;
            ConditionType = item.ConditionType.ToString();
            for (var i = 0; i < item.ConditionStrings.Count; i++)
            {
                Criteria.Add(item.ConditionStrings[i]);
            }

            Expression = item.ExpressionString;
            Grouping = item.Grouping;
            Select = item.Select;
            // Stored one-based for the client: an item SortOrder of -1 becomes 0, and 0 becomes 1.
            SortOrder = item.SortOrder + 1;
            SortType = item.SortType;
            Guid = SessionStore.Current.HashStore.GetGuid(item);
            // The item's current position in its criteria list; UpdateObject moves the item when
            // the client sends a different one.
            Index = item.CriteriaList.IndexOf(item);
        }

        public void UpdateObject(CriteriaItem item)
        {
            // When the row asks for both grouping and an aggregate, the two are treated as
            // exclusive and the one the item does not already have wins. A grouped item switches
            // to the aggregate; any other item switches to grouping with the aggregate cleared.
            if (Grouping && !string.IsNullOrEmpty(Aggregate))
            {
                if (item.Grouping)
                {
                    item.Grouping = false;
                    item.AggregateString = Aggregate;
                }
                else
                {
                    item.Grouping = Grouping;
                    item.AggregateString = string.Empty;
                }
            }
            else
            {
                item.Grouping = Grouping;
                item.AggregateString = Aggregate;
            }
            
            item.AliasStringUI = Alias;
            item.ExpressionString = Expression;
            item.Select = Select;
            item.SortType = SortType ?? ItemSortType.None;
            // Reverses the one-based conversion: 1 gives 0, 0 gives -1, and a missing value gives
            // -1.
            item.SortOrder = !SortOrder.HasValue ? -1 : SortOrder.Value - 1;
            
            // Stored under the item's GUID, so the next GridRowDto built from this item reports
            // the same TempId.
            if(TempId.HasValue)
                SessionStore.Current.TempStore[SessionStore.Current.HashStore.GetGuid(item)] = TempId.Value;
            
            try
            {
                // A null ConditionType, or text that is not a ConditionType member name, falls
                // back to CjAnd.
                item.ConditionType = ConditionType == null ? SyveVio.ConditionType.CjAnd : (ConditionType)System.Enum.Parse(typeof(SyveVio.ConditionType), ConditionType);
            }
            catch (Exception)
            {
                item.ConditionType = SyveVio.ConditionType.CjAnd;
            }
            // Conditions are written back by position; ConditionStrings entries past
            // Criteria.Count are not touched.
            for (var i = 0; i < Criteria.Count; i++)
            {
                item.ConditionStrings[i] = Criteria[i];
            }

            // The move is skipped when the position is unchanged.
            if (item.CriteriaList.IndexOf(item) != Index)
            {
                item.CriteriaList.Move(item.CriteriaList.IndexOf(item), Index);
            }

            // Notified last, after every property and the new position have been applied.
            SessionStore.Current.OnCriteriaItemChanged(item);
        }
    }
}
