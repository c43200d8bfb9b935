/*
 * Left bracket of a union group in the navigation bar, styled as left-bracket; its context menu
 * offers the moves allowed by the group's position and contents, then removal.
 */
using CyviNix.SyveVio.Web.Server.Models.Action;
using CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar.Bracket;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class LeftBracket : Bracket
    {
        public string CssClass = "left-bracket";

        public LeftBracket(QueryBase item) : base(item)
        {

        }

        protected override ContextMenuDto GetContextMenu()
        {
            var r = new ContextMenuDto();

            var union = this.Item as UnionGroup;
            if (union.ParentQuery.IndexOf(union) > 0)
            {
                r.AddItem(new MoveLeftBackward(this.Item));
            }

            if (union.Count > 0)
            {
                r.AddItem(new MoveLeftForward(this.Item));
            }

            // The separator is added only when at least one move entry exists, so Remove never
            // follows an empty separator.
            if (r.Items.Count > 0)
            {
                r.AddItem(new Separator());
            }

            r.AddItem(new Remove(this.Item));

            return r;
        }
    }
}
