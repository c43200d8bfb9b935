/*
 * Applies grid rows sent by a client to the columns of the active union subquery. ImportGrid
 * rejects a missing or empty grid and orders the rows. For each row it then finds the matching
 * column by guid or temporary id and deletes, updates or adds it. Along the way it raises the
 * session's events and collects changed rows in the caller's list. Added columns get aliases from
 * name conflicts, alternate names and unnamed-column rules, in that order.
 */
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server
{
    using CyviNix.SyveVio.Web.Server.Models;
    internal class GridImporter
    {
        /// <summary>
        /// Returns false without changing anything for a null grid, null rows or zero rows;
        /// otherwise it returns true after every row is applied.
        /// </summary>
        public static bool ImportGrid(SessionStoreItem current, GridDto grid, List<GridRowDto> changedGridItems)
        {
            if (GridIsEmpty(grid))
				return false;

            // Sorting happens before import, so rows are applied in SortOrder sequence rather than
            // arrival order.
            SortRows(grid.Rows);
            ImportRows(current, grid, changedGridItems);

			return true;
        }

        private static void ImportRows(SessionStoreItem current, GridDto grid, List<GridRowDto> changedGridItems)
        {
			foreach (var gridRowDto in grid.Rows)
            {
                var item = FindItemInGrid(current, gridRowDto);

                // Deleting a row that matched no column does nothing.
                if (gridRowDto.IsDeleted)
                    DeleteItemFromGrid(current, item);
                else
                {
                    // A row with an empty expression neither adds nor updates a column and is not
                    // reported as changed, though the custom-edit callbacks below still run.
                    if (!string.IsNullOrEmpty(gridRowDto.Expression))
                    {
						if (item == null)
							AddRowToGrid(current, gridRowDto);
						else
						{
							gridRowDto.UpdateObject(item, current);

							// On update, a name conflict only raises a message and assigns no
							// alias, unlike the add path.
							if (IsColumnNameAlreadyUsed(item))
							{
								var messageArgs = new UserMessageEventArgs(UserMessageId.ColumnNameAlreadyUsed, current.Localizer.Strings.ColumnNameAlreadyUsed);
								current.OnUserMessage(current.QueryBuilder, messageArgs);
							}

							if (CanCreateAliasForUnnamedColumn(current, item))
								item.CreateUniqueAlias();
						}

						changedGridItems.Add(gridRowDto);
                    }

                    // These callbacks fire when their flags are true and may receive a null item
                    // when no column matched.
                    if (gridRowDto.BeforeCustomEdit == true)
                        current.OnBeforeCustomEditCell(item, gridRowDto.ChangedCellIndex, gridRowDto.ChangedCellValue);

                    if (gridRowDto.AfterCustomEdit == true)
                        current.OnAfterCustomEditCell(item, gridRowDto.ChangedCellIndex, gridRowDto.ChangedCellValue);
				}
			}
        }

        private static bool GridIsEmpty(GridDto grid)
        {
            return grid == null || grid.Rows == null || !(grid.Rows.Count > 0);
        }

        private static bool IsColumnNameAlreadyUsed(QueryColumnListItem criteriaItem)
        {
            // A conflict counts only for a selected column that has no explicit alias.
            return criteriaItem.Select && criteriaItem.IsColumnNamesConflict() && criteriaItem.Alias == null;
        }

        private static bool CanCreateAliasForUnnamedColumn(SessionStoreItem current, QueryColumnListItem item)
        {
            return
                current.CreateColumnAliasesForUnnamedColumns &&
                item.IsSupportsAlias() &&
                item.IsUnnamedColumn() &&
                item.Select && item.Expression != null;
        }

		private static void SortRows(List<GridRowDto> rows)
		{
			// Each row's arrival position is stored first, so that rows without SortOrder keep
			// their incoming order, since List.Sort is not stable.
			for (int i = 0; i < rows.Count; i++)
				rows[i].internalSortOrder = i;
			rows.Sort(RowSorter);
		}

		/// <summary>
		/// Null rows sort last. Rows with SortOrder come first in ascending order, and rows without
		/// it follow in arrival order. Example: A(none), B(2), C(1), D(none) sort to C, B, A, D.
		/// </summary>
		private static int RowSorter(GridRowDto a, GridRowDto b)
		{
			if (a == null && b == null)
				return 0;
			if (a == null)
				return 1;
			if (b == null)
				return -1;

			if (a.SortOrder == null && b.SortOrder == null)
				return a.internalSortOrder - b.internalSortOrder;
			if (a.SortOrder == null)
				return 1;
			if (b.SortOrder == null)
				return -1;

			var sortOrder1 = a.SortOrder.Value;
			var sortOrder2 = b.SortOrder.Value;
			return sortOrder1 - sortOrder2;
		}

        private static void DeleteItemFromGrid(SessionStoreItem current, QueryColumnListItem row)
        {
            if (row == null)
                return;

            // Datasource and field are read before Dispose so the removal event still receives
            // them.
            var datasource = row.ExpressionDatasource;
            var field = row.ExpressionField;

            row.Dispose();

            current.OnDatasourceFieldRemoved(datasource, field);
        }

        private static QueryColumnListItem FindItemInGrid(SessionStoreItem current, GridRowDto gridRowDto)
        {
            if (gridRowDto.Guid == null && gridRowDto.TempId == null)
                return null;

            var unionSubQuery = current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;

            foreach (var item in unionSubQuery.QueryColumnList)
            {
                // Each column's guid comes from the session hash store, and a temporary id is
                // looked up in TempStore by that guid, so a row can match either way.
                var guid = current.HashStore.GetGuid(item);

                if (gridRowDto.Guid != null && guid == gridRowDto.Guid)
                    return item;

                int tid;
                if (gridRowDto.TempId != null && current.TempStore.TryGetValue(guid, out tid) && tid == gridRowDto.TempId)
                    return item;
            }

            return null;
        }

        private static void AddRowToGrid(SessionStoreItem current, GridRowDto dto)
        {
            var queryBuilder = current.QueryBuilder;
            var unionSubQuery = queryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            // The new column is created from the row's expression text, and its guid is written
            // back to the row.
            var item = unionSubQuery.QueryColumnList.AddExpression(dto.Expression);

            dto.Guid = current.HashStore.GetGuid(item);

            if (!string.IsNullOrEmpty(dto.Alias))
                item.AliasStringUI = dto.Alias;
            item.Select = dto.Select;

            CheckColumnConflict(current, item);
            // Copying AliasString back after the conflict check returns any generated alias to the
            // client.
            dto.Alias = item.AliasString;
            dto.UpdateObject(item, current);

			// An alternate-name alias, when enabled, replaces any alias set so far; the
			// unnamed-column alias is checked after it.
			if (CanCreateColumnAliasesFromAltNames(queryBuilder.BehaviorOptions, item))
			{
				using (var token = unionSubQuery.QueryColumnList.CreateUniqueAlias(item.ExpressionField.AltName))
					item.AliasString = token.GetSQL(unionSubQuery.QueryColumnList.SQLContext.SQLBuilderExpression);
			}

            if (CanCreateAliasForUnnamedColumn(current, item))
                item.CreateUniqueAlias();

			// A column without a datasource reports a null query to the added event.
			var query = item.ExpressionDatasource != null ? item.ExpressionDatasource.Query : null;
			current.OnDatasourceFieldAdded(query, item.ExpressionDatasource,
				item.ExpressionField, item);
		}
        
		/// <summary>
		/// Acts only on a selected, unaliased, conflicting column. If the column supports aliases
		/// it gets a unique one; otherwise a message is shown. When automatic resolution is on,
		/// duplicates across the whole list are aliased instead, and the message appears only if
		/// the conflict remains.
		/// </summary>
		private static void CheckColumnConflict(SessionStoreItem current, QueryColumnListItem row)
		{
			if (row.Select && row.IsColumnNamesConflict() && row.Alias == null)
			{
				if (row.IsSupportsAlias())
				{
					using (var aliasToken = row.QueryColumnList.CreateUniqueAlias(row.GetAliasBaseName()))
						row.AliasString = aliasToken.Token;
				}
				else
				{
					if (!current.QueryBuilder.BehaviorOptions.ResolveColumnNamingConflictsAutomatically)
					{
						var messageArgs = new UserMessageEventArgs(UserMessageId.ColumnNameAlreadyUsed, current.Localizer.Strings.ColumnNameAlreadyUsed);
						current.OnUserMessage(current.QueryBuilder, messageArgs);
					}
					else
					{
						row.QueryColumnList.AssignAliasesToDuplicateColumnNames();

						if (row.IsColumnNamesConflict())
						{
							var messageArgs = new UserMessageEventArgs(UserMessageId.ColumnNameAlreadyUsed, current.Localizer.Strings.ColumnNameAlreadyUsed);
							current.OnUserMessage(current.QueryBuilder, messageArgs);
						}
					}
				}
			}
		}

		private static bool CanCreateColumnAliasesFromAltNames(BehaviorOptions opts, QueryColumnListItem item)
		{
			// A column with no field never takes an alias from an alternate name.
			if (item.ExpressionField == null)
				return false;
			return opts.CreateColumnAliasesFromAltNames &&
					!string.IsNullOrEmpty(item.ExpressionField.AltName);
		}
	}
}
