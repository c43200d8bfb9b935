/*
 * Flattens a union query tree into a list of navigation items: operators, subquery buttons and
 * brackets. Build walks a group in order, recursing into nested groups and wrapping their items in
 * brackets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class UnionNavBar
    {
        public List<UnionNavBarItemDto> Items;

        internal UnionNavBar()
        {
            Items = new List<UnionNavBarItemDto>();
        }

        public UnionNavBar(QueryBuilder queryBuilder)
        {
            Items = Build(queryBuilder.ActiveSubQuery);
        }

        public List<UnionNavBarItemDto> Build(UnionGroup q)
        {
            var items = new List<UnionNavBarItemDto>();
            for (int i = 0; i < q.Count; i++)
            {
                var sq = q.Items[i];

                // An operator before the first emitted item is dropped: subqueries A and B, both
                // with operators, yield button A, operator, button B.
                if (!string.IsNullOrEmpty(sq.UnionOperatorFull) &&
                    items.Count > 0)
                {
                    items.Add(new UnionOperator(sq));
                }

                if (sq is UnionSubQuery)                    
                    items.Add(
                        new UnionButton(sq, q.RootQuery.ActiveUnionSubquery == sq)
                        );
                else if (sq is UnionGroup)
                {
                    items.Add(new LeftBracket(sq));
                    items.AddRange(
                        Build((UnionGroup)sq)
                        );
                    items.Add(new RightBracket(sq));
                }
            }
            return items;
        }
        
        internal void FindQueryBounds(ArrayList l, UnionGroup q, out int i1, out int i2)
        {
            // Blanks the first match so the second IndexOf finds the next, then restores it; i2 is
            // -1 if q appears once, and an absent q throws at the write.
            i1 = l.IndexOf(q);
            l[i1] = null;
            i2 = l.IndexOf(q);
            l[i1] = q;
        }
    }
}
