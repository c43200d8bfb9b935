/*
 * Navigation bar button for one union subquery, styled Q or Q active and wired to a click action;
 * its context menu lists the operations that fit its position and the SQL syntax in use.
 */
using CyviNix.SyveVio.Web.Server.Models.Action;
using CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar.Union;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class UnionButton : UnionNavBarItemDto
    {
        public string CssClass = "Q";
        public string ToolTip = "";

        /// <summary>
        /// An active button gets CssClass "Q active"; otherwise it stays "Q".
        /// </summary>
        public UnionButton(QueryBase item, bool active) : base(item)
        {
            if (active)
            {
                this.CssClass += " active";
            }

            this.Action = new CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar.Union.Click(item);
        }

        protected override ContextMenuDto GetContextMenu()
        {
            var r = new ContextMenuDto();

            var subQuery = this.Item as UnionSubQuery;
            // Items that are not union subqueries get an empty menu.
            if (subQuery == null)
            {
                return r;
            }

            if (subQuery.ParentQuery != null)
            {
                // MoveLeft is offered when the parent group has its own parent or this item is not
                // first in the group; MoveRight below uses the same rule with last in place of
                // first.
                if (subQuery.ParentQuery.ParentQuery != null ||
                    subQuery.ParentQuery.IndexOf(this.Item) > 0)
                {
                    r.AddItem(new MoveLeft(this.Item));
                }
            }

            if (subQuery.ParentQuery != null)
            {
                if (subQuery.ParentQuery.ParentQuery != null ||
                    subQuery.ParentQuery.IndexOf(this.Item) < subQuery.ParentQuery.Count - 1)
                {
                    r.AddItem(new MoveRight(this.Item));
                }
            }

            if (r.Items.Count > 0)
            {
                r.AddItem(new Separator());
            }

            // With no syntax provider the union and bracket entries are skipped; when the root
            // query is a subquery, the subquery-specific support checks are used instead.
            var syntaxProvider = subQuery.SQLContext.SyntaxProvider;
            if (syntaxProvider != null)
            {
                if (subQuery.RootQuery.IsSubQuery ? syntaxProvider.IsSupportSubQueryUnions() : syntaxProvider.IsSupportUnions())
                {
                    new NewUnionSubQuery();
                    r.AddItem(new NewUnionSubQuery(this.Item));
                    r.AddItem(new CopyToNewUnionSubQuery(this.Item));
                }
                
                if (subQuery.RootQuery.IsSubQuery ? syntaxProvider.IsSupportSubQueryBracketsInUnions() : syntaxProvider.IsSupportBracketsInUnions())
                {
                    r.AddItem(new EncloseWithBrackets(this.Item));
                }
            }

            // Remove appears only when the root query has more than one plain union subquery, so
            // the last one cannot be removed from this menu.
            if (subQuery.RootQuery.PlainUnionSubQueries.Count > 1)
            {
                r.AddItem(new Remove(this.Item));
            }

            return r;
        }
    }
}
