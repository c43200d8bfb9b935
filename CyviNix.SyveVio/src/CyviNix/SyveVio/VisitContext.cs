using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The name scope that <see cref="PrepareAndFixupVisitor"/> keeps for each visited node: the CTE items
    /// (Ancestors) and FROM sources (Children) visible at the node, and the select items whose aliases
    /// GROUP BY / ORDER BY may refer to (CteItems). A node shares the lists of its parent until it opens
    /// a scope of its own (a sub-query), so sources and CTEs met inside a query stay inside it.
    /// </summary>
    internal class VisitContext
    {
        public readonly VisitContext Parent;
        public readonly AstNodeBase Node;
        public ArrayList Ancestors;
        public ArrayList Children;
        public List<SQLSelectItemExpression> CteItems;

        public VisitContext(VisitContext parent, AstNodeBase node)
        {
            Parent = parent;
            Node = node;
            if (parent != null)
            {
                Ancestors = parent.Ancestors;
                Children = parent.Children;
                CteItems = parent.CteItems;
            }
            else
            {
                Ancestors = new ArrayList();
                Children = new ArrayList();
            }
        }

        /// <summary>Starts the scope of a sub-query: what it adds is not seen outside it.</summary>
        public void OpenScope()
        {
            Ancestors = new ArrayList(Ancestors);
            Children = new ArrayList(Children);
            CteItems = null;
        }

        /// <summary>Ends the scope of a sub-query.</summary>
        public void CloseScope()
        {
            Children = null;
            Ancestors = null;
        }

        /// <summary>Makes a FROM source visible in the current scope.</summary>
        public void PushFromScope(SQLFromSource fromSource)
        {
            Children.Add(fromSource);
        }

        /// <summary>Makes the aliases of the select list visible to this node and its children.</summary>
        public void AddCteItems(SQLSelectItems items)
        {
            CteItems = CteItems != null ? new List<SQLSelectItemExpression>(CteItems) : new List<SQLSelectItemExpression>();
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i] as SQLSelectItemExpression;
                if (item != null)
                    CteItems.Add(item);
            }
        }

        /// <summary>Sets the CTE items known in the context of the visited expression.</summary>
        public void AssignCteItems(IList cteItems)
        {
            if (cteItems != null)
                Ancestors.AddRange(cteItems);
        }

        /// <summary>Sets the FROM sources known in the context of the visited expression.</summary>
        public void AssignFromItems(IList fromItems)
        {
            if (fromItems != null)
                Children.AddRange(fromItems);
        }
    }
}
