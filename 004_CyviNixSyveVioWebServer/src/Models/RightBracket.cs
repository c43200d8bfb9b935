/*
 * Right bracket of a union group in the navigation bar, styled as right-bracket; its context menu
 * mirrors the left bracket's, with moves based on the group's children and position, then removal.
 */
using CyviNix.SyveVio.Web.Server.Models.Action;
using CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar.Bracket;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class RightBracket : Bracket
    {
        public string CssClass = "right-bracket";

        public RightBracket(QueryBase item) : base(item)
        {

        }

        protected override ContextMenuDto GetContextMenu()
        {
            var r = new ContextMenuDto();

            var union = this.Item as UnionGroup;

            if (union.Count > 0)
            {
                r.AddItem(new MoveRightBackward(this.Item));
            }

            // The forward move is offered unless the group is last: with three siblings, indices 0
            // and 1 qualify and index 2 does not.
            if (union.ParentQuery.IndexOf(union) < union.ParentQuery.Count - 1)
            {
                r.AddItem(new MoveRightForward(this.Item));
            }

            if (r.Items.Count > 0)
            {
                r.AddItem(new Separator());
            }

            r.AddItem(new Remove(this.Item));

            return r;
        }
    }
}
