/*
 * Navigation bar item for the operator between union parts, styled by the operator's text; its
 * context menu lists the operators the syntax provider offers, with the current one checked.
 */
using CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class UnionOperator : UnionNavBarItemDto
    {
        public string CssClass = "union-operator";

        public  UnionOperator(QueryBase item) : base(item)
        {
            if (!string.IsNullOrEmpty(item.UnionOperatorFull))
            {
                // Spaces become hyphens and the text is lowercased; for example, UNION ALL gives
                // the class "union-operator union-all".
                CssClass = "union-operator " + item.UnionOperatorFull.Replace(" ", "-").ToLower();
            }
            
            ToolTip = item.UnionOperatorFull;
        }

        protected override ContextMenuDto GetContextMenu()
        {
            var union = this.Item;

            var uops = new List<string>();

            var unionOperator = union.AstQueryBase.GetSimpleUnionOperator(union.SQLContext.SQLBuilderExpression).ToUpper();
            union.QueryBuilder.SyntaxProvider.GetUnionOperatorList(uops);

            var r = new ContextMenuDto();

            for (int i = 0; i < uops.Count; i++)
            {
                var opName = uops[i];
                // Both sides are uppercased, so the current operator is found regardless of letter
                // case.
                var selectedOp = unionOperator == uops[i].ToUpper();

                var item = r.AddItem(new Operator(this.Item, opName));
                
                if (selectedOp)
                {
                    item.Checked = true;
                }
            }

            return r;
        }
    }
}
