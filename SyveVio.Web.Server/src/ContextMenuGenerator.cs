/*
 * Builds the context menus a client receives for the query designer, one per target (add, CTE,
 * unions, canvas link, table, CTE table, grid, canvas), and stores them on an ExchangeObject. Each
 * menu is a ContextMenuDto of captions from the session's localizer, each paired with an
 * identifier string. Which items appear depends on the active subquery's root query, the syntax
 * provider's support checks and session settings. The session, query builder and localizer are
 * captured once in the constructor and read by every generator. GenerateContextMenu is the only
 * public entry and calls all the generators.
 */
using System.Collections.Generic;
using System.Linq;


namespace CyviNix.SyveVio.Web.Server
{
    using CyviNix.SyveVio.Web.Server.Models;
    internal class ContextMenuGenerator
    {
        #region Local fields
        private readonly SessionStoreItem _current;
        private readonly QueryBuilder _queryBuilder;
        private readonly Localizer _localizer;
        #endregion

        #region Constructors / Factory
        /// <summary>
        /// QueryBuilder and Localizer are read from the session here, once, so this instance keeps
        /// the objects the session held at construction.
        /// </summary>
        public ContextMenuGenerator(SessionStoreItem current)
        {
            _current = current;
            _queryBuilder = current.QueryBuilder;
            _localizer = current.Localizer;
        }


        #endregion

        #region Public

        public void GenerateContextMenu(ExchangeObject outputData)
        {
            outputData.ContextMenu.Add = GenerateMenuAdd();
            outputData.ContextMenu.CTE = GenerateMenuCTE();
            outputData.ContextMenu.UnionsAdd = GenerateMenuUnionsAdd();
            outputData.ContextMenu.CanvasLink = GenerateMenuCanvasLink();
            outputData.ContextMenu.Table = GenerateMenuTable();
            outputData.ContextMenu.TableCTE = GenerateMenuTableCTE();
            outputData.ContextMenu.Grid = GenerateMenuGrid();

            // Canvas is built last, from the add menu with onlyAdd false, so its union submenu can
            // include Remove; the separator and Properties item are appended after it.
            outputData.ContextMenu.Canvas = GenerateContextMenuAdd(false);
            outputData.ContextMenu.Canvas.AddItem(@"---------", @"setarator-properties");
            outputData.ContextMenu.Canvas.AddItem(_localizer.Strings.Properties, @"properties");
        }
        #endregion

        #region Generate menus
        private ContextMenuDto GenerateMenuUnionsAdd()
        {
            var menu = new ContextMenuDto();
            var rootQuery = _queryBuilder.ActiveSubQuery.RootQuery;

            // With no syntax provider the menu stays empty. A subquery root is checked against
            // subquery union support, the main query against top-level union support.
            if (_queryBuilder.SyntaxProvider != null)
                if ((rootQuery.IsSubQuery ? _queryBuilder.SyntaxProvider.IsSupportSubQueryUnions() : _queryBuilder.SyntaxProvider.IsSupportUnions()))
                {
                    menu.AddItem(_localizer.Strings.NewUnionSubQuery, @"new-union-sub-query");
                    menu.AddItem(_localizer.Strings.CopyToNewUnionSubQuery, @"copy-union-sub-query");
                    // The trailing separator is added only together with the union items, so an
                    // unsupported case yields no items at all.
                    menu.AddItem(@"------", @"separator");
                }

            return menu;
        }

        private ContextMenuDto GenerateMenuCanvasLink()
        {
            var menu = new ContextMenuDto();

            // Delete here, and Properties further down, appear only when link manipulation is
            // allowed; the two select-all items are always present.
            if (_current.AllowLinkManipulations == LinkManipulations.Allow) 
            {
                menu.AddItem(_localizer.Strings.Delete, @"delete");
                menu.AddItem(@"------", @"separator");
            }

            // Both captions end in an empty strong element, so only the identifiers all-from and
            // all-to tell the two items apart.
            menu.AddItem(_localizer.Strings.SelectAllRowsFrom + @" <strong></strong>", @"all-from");
            menu.AddItem(_localizer.Strings.SelectAllRowsFrom + @" <strong></strong>", @"all-to");

            if (_current.AllowLinkManipulations == LinkManipulations.Allow) 
            {
                menu.AddItem(@"------", @"separator");
                menu.AddItem(_localizer.Strings.Properties, @"properties");
            }

            return menu;
        }

        private ContextMenuDto GenerateMenuTable()
        {
            var menu = new ContextMenuDto();

            menu.AddItem(_localizer.Strings.CheckAll, @"check");
            menu.AddItem(_localizer.Strings.UncheckAll, @"uncheck");
            menu.AddItem(_localizer.Strings.Delete, @"delete");

            menu.AddItem(@"------", @"separator");
            menu.AddItem(_localizer.Strings.Properties, @"properties");

            // User-field items come after Properties and appear only when the session enables user
            // fields.
            if (_current.EnableUserFields)
            {
                menu.AddItem(_localizer.Strings.AddUserField, @"addUserField");
                menu.AddItem(_localizer.Strings.EditUserField, @"editUserField");
                menu.AddItem(_localizer.Strings.RemoveUserField, @"removeUserField");
            }

            return menu;
        }

        private ContextMenuDto GenerateMenuTableCTE()
        {
            var menu = new ContextMenuDto();

            menu.AddItem(_localizer.Strings.CheckAll, @"check");
            menu.AddItem(_localizer.Strings.UncheckAll, @"uncheck");
            // In a CTE table the Remove caption keeps the delete identifier, while deleteCTE is a
            // separate action.
            menu.AddItem(_localizer.Strings.Remove, @"delete");
            menu.AddItem(_localizer.Strings.DeleteCTE, @"deleteCTE");

            menu.AddItem(@"------", @"separator");
            menu.AddItem(_localizer.Strings.Properties, @"properties");

            return menu;
        }

        private ContextMenuDto GenerateMenuGrid()
        {
            var menu = new ContextMenuDto();

            menu.AddItem(_localizer.Strings.MoveUp, @"move-up");
            menu.AddItem(_localizer.Strings.MoveDown, @"move-down");

            menu.AddItem(@"------", @"separator");
            menu.AddItem(_localizer.Strings.RemoveItem, @"row-delete");
            menu.AddItem(_localizer.Strings.InsertEmptyItem, @"row-insert");

            return menu;
        }

        private ContextMenuDto GenerateMenuAdd()
        {
            var menu = new ContextMenuDto();
            var rootQuery = _queryBuilder.ActiveSubQuery.RootQuery;

            // This returns before any support check when there is no syntax provider, which also
            // keeps GenerateMenuAddCteItems from being reached with a null provider.
            if (_queryBuilder.SyntaxProvider == null) 
                return menu;

            // Derived-table support is checked against the main-query or the subquery flag,
            // depending on where the root query sits.
            if (rootQuery.IsMainQuery ? _queryBuilder.SyntaxProvider.IsSupportDerivedTables() : _queryBuilder.SyntaxProvider.IsSupportSubQueryDerivedTables())
                menu.AddItem(_localizer.Strings.AddSubQuery, @"add-derived-table");

            GenerateMenuAddCteItems(menu, true);

            return menu;
        }

        /// <summary>
        /// Forwards with true, so both callers add the new-CTE item whenever CTEs are supported.
        /// </summary>
        private void GenerateMenuAddCteItems(ContextMenuDto menu)
        {
            GenerateMenuAddCteItems(menu, true);
        }

        /// <summary>
        /// Callers must have checked SyntaxProvider for null first, since it is dereferenced here
        /// without a check.
        /// </summary>
        private void GenerateMenuAddCteItems(ContextMenuDto menu, bool supportRecursiveCTE)
        {
            if (!_queryBuilder.SyntaxProvider.IsSupportCTE())
                return;

            if (supportRecursiveCTE)
                menu.AddItem(_localizer.Strings.AddNewCTE, @"add-cte-new");

            GenerateMenuCTEList(menu);
        }

        private void GenerateMenuCTEList(ContextMenuDto menu)
        {
            var rootQuery = _queryBuilder.ActiveSubQuery.RootQuery;
            var withClause = _queryBuilder.Query.SubQueryAST.WithClause;

            if (withClause == null)
                return;

            // By default every CTE in the WITH clause is offered, from index 0 to the last.
            var startIndex = withClause.Count - 1;

            // When the root query is itself a CTE, the list stops at that CTE's own index. It
            // stops one earlier unless recursive CTEs are supported and the active union part is
            // not the first select. Example: with three CTEs and the root at CTE 2, editing its
            // second union part with recursion supported offers 0 to 2, while editing its first
            // select offers 0 and 1.
            if (rootQuery.IsSubQueryCTE())
            {
                startIndex = rootQuery.GetSubQueryCTEIndex();

                if (!_queryBuilder.SQLContext.SyntaxProvider.IsSupportRecursiveCTE() || _queryBuilder.ActiveSubQuery.ActiveUnionSubquery == rootQuery.FirstSelect())
                    startIndex--;
            }

            // A WITH clause with no items gives startIndex -1, so no items are added.
            for (int i = 0; i <= startIndex; i++)
            {
                var cte = (SQLWithClauseItem)withClause[i];
                var name = cte.Name.GetSQL(_queryBuilder.SQLContext.SQLBuilderExpression);

                // The caption is built from the CTE name's SQL text and is not localized. The
                // identifier carries the index, and the item carries the CTE object itself.
                menu.Items.Add(new ContextMenuItemDto(@"Add """ + name + @"""", @"add-cte-query-" + i, cte));
            }
        }

        private ContextMenuDto GenerateMenuCTE()
        {
            var menu = new ContextMenuDto();

            // Only existing CTEs are listed here, without the add-new item.
            GenerateMenuCTEList(menu);

            return menu;
        }

        private ContextMenuDto GenerateContextMenuAdd(bool onlyAdd)
        {
            var menu = new ContextMenuDto();
            var rootQuery = _queryBuilder.ActiveSubQuery.RootQuery;

            // Derived-table and CTE items need a syntax provider, but the union submenu is
            // appended regardless.
            if (_queryBuilder.SyntaxProvider != null)
            {
                if (rootQuery.IsMainQuery ? _queryBuilder.SyntaxProvider.IsSupportDerivedTables() : _queryBuilder.SyntaxProvider.IsSupportSubQueryDerivedTables())
                    menu.AddItem(_localizer.Strings.AddSubQuery, @"add-derived-table");

                GenerateMenuAddCteItems(menu);
            }

            // The union entry is a nested item whose children are the union actions; with no
            // syntax provider it holds at most Remove.
            menu.AddItem(CreateUnionContextMenu(onlyAdd));

            return menu;
        }

        private ContextMenuItemDto CreateUnionContextMenu(bool onlyAdd)
        {
            var unionMenu = new ContextMenuItemDto();
            var rootQuery = _queryBuilder.ActiveSubQuery.RootQuery;

            unionMenu = new ContextMenuItemDto(_localizer.Strings.UnionSubMenu, @"union");

            if (_queryBuilder.SyntaxProvider != null)
            {
                // New and copied union parts need union support at the root's level, and enclosing
                // in brackets has its own support check.
                if (rootQuery.IsSubQuery ? _queryBuilder.SyntaxProvider.IsSupportSubQueryUnions() : _queryBuilder.SyntaxProvider.IsSupportUnions())
                {
                    unionMenu.AddItem(_localizer.Strings.NewUnionSubQuery, @"new-union-sub-query");
                    unionMenu.AddItem(_localizer.Strings.CopyToNewUnionSubQuery, @"copy-union-sub-query");
                }

                if (rootQuery.IsSubQuery ? _queryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions() : _queryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
                    unionMenu.AddItem(_localizer.Strings.EncloseWithBrackets, @"enclose-with-brackets");
            }

            // Remove is offered only outside add-only mode, and only when the root has more than
            // one plain union part. For example, A UNION B counts 2 and gets Remove, while a lone
            // SELECT counts 1 and does not.
            if (!onlyAdd)
                if (rootQuery.PlainUnionSubQueries.Count > 1)
                    unionMenu.AddItem(_localizer.Strings.Remove, @"remove");

            return unionMenu;
        }
        #endregion
    }
}
