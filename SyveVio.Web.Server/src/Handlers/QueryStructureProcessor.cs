/*
 * Builds a display tree of QStructure nodes from the query builder's current query.
 * GenerateStructure calls ParseQuery, which recurses through each SubQuery's nested subqueries. It
 * marks the active subquery and every subquery that owns it as Active. It hides CTE subqueries
 * that the parent's active union part does not reference. It then attaches the CTEs visible from
 * the active query as contextItems. Display options come from the builder, with defaults built
 * from a null argument as a fallback.
 */
using QStructure = CyviNix.SyveVio.Web.Server.Models.QueryStructureDto;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
    class QueryStructureProcessor
    {
        private QueryStructureTreeOptions queryStructureTreeOptions;
        private QueryBuilder queryBuilder;

        /// <summary>
        /// Reading QueryStructureTreeOptions may throw. Any exception is swallowed and, like a null
        /// result, leads to default options, so the field is set once the constructor returns.
        /// </summary>
        public QueryStructureProcessor(QueryBuilder queryBuilder)
        {
            this.queryBuilder = queryBuilder;
            try
            {
                queryStructureTreeOptions = queryBuilder.QueryStructureTreeOptions;
            }
            catch (System.Exception)
            {

            }
            if (queryStructureTreeOptions == null)
            {
                queryStructureTreeOptions = new QueryStructureTreeOptions(null);
            }

        }

        /// <summary>
        /// Lists the CTEs of the top-level WITH clause that the active subquery can see, as name
        /// and SubQuery pairs. With no WITH clause the list is empty.
        /// </summary>
        System.Collections.Generic.List<QStructure> GetCTEList(Query query)
        {
            System.Collections.Generic.List<QStructure> cteList = new System.Collections.Generic.List<QStructure>();

            SubQuery activeRootQuery = queryBuilder.ActiveSubQuery.RootQuery;
            SQLWithClause withClause = queryBuilder.Query.SubQueryAST.WithClause;
            if (withClause == null)
                return cteList;

            // When the active root is not a CTE, every CTE in the clause is listed.
            int stopAtIndex = withClause.Count - 1;
            // для CTE запроса не отображаем CTE, заданные в рамках этого запроса (кроме родительских запросов)
            if (activeRootQuery.IsSubQueryCTE())
            {
                // Example: with three CTEs and the active root being CTE 1, the stop index is 1.
                // It drops to 0 unless the syntax supports recursive CTEs and a union part other
                // than the first select is active, so CTE 1 is listed only where it may refer to
                // itself.
                stopAtIndex = activeRootQuery.GetSubQueryCTEIndex();
                if (!queryBuilder.SQLContext.SyntaxProvider.IsSupportRecursiveCTE() ||
                    queryBuilder.ActiveSubQuery.ActiveUnionSubquery == activeRootQuery.FirstSelect())
                    stopAtIndex--;
            }

            for (int i = 0; i <= stopAtIndex; i++)
            {
                SQLWithClauseItem cteItem = (SQLWithClauseItem)withClause[i];

                string name = cteItem.Name.GetSQL(queryBuilder.SQLContext.SQLBuilderExpression);
                SQLSubSelectStatement subSelectStatement = cteItem.SubQuery;
                // the CTE's statement is the proxy that holds its SubQuery
                SubQuery cte = ((SubSelectStatementProxy)subSelectStatement).SubQuery;
                cteList.Add(new QStructure(name, cte));
            }

            return cteList;
        }

        public QStructure GenerateStructure()
        {
            QStructure dto = ParseQuery(queryBuilder.Query);
            dto.contextItems = GetCTEList(queryBuilder.Query);

            return dto;
        }

        /// <summary>
        /// Walks a's chain of owners upward and returns true when b is a itself or one of its
        /// owners.
        /// </summary>
        private bool EqualOrOwner(SubQuery a, SubQuery b)
        {
            if (a == b)
                return true;
            if (a.OwnerSubQuery != null)
                return EqualOrOwner(a.OwnerSubQuery, b);
            return false;
        }

        /// <summary>
        /// Refreshes parent references depth first on the node and every descendant, once all
        /// children are added.
        /// </summary>
        private void UpdateEmptyReferences(QStructure item)
        {
            item.UpdateParentReferences();
            foreach (QStructure i in item.Items)
                UpdateEmptyReferences(i);
        }

        /// <summary>
        /// A query made of a single plain union part yields no nodes. Otherwise the result is one
        /// group node captioned with UnionsNodeText.
        /// </summary>
        private System.Collections.Generic.IEnumerable<QStructure> ParseUnion(SubQuery q)
        {
            if (q.Count == 1 && q[0] is UnionSubQuery)
                return new System.Collections.Generic.List<QStructure>();

            return LoadUnionGroup(q, queryStructureTreeOptions.UnionsNodeText);
        }

        private QStructure ParseQuery(SubQuery q)
        {
            var item = new QStructure(q.Caption, q)
            {
                Active = EqualOrOwner(queryBuilder.ActiveSubQuery, q)
            };

            var visibleDataSources = q.ActiveUnionSubquery.FromClause.GetVisibleDataSources();
            foreach (SubQuery subquery in q.SubQueries)
            {
                QStructure subquery2 = ParseQuery(subquery);

                // A CTE subquery stays visible only if some visible data source of the parent's
                // active union part is a DataSourceObject whose SubQueryCTE is this subquery.
                if (subquery.IsSubQueryCTE())
                {
                    subquery2.Visible = false;
                    foreach (DataSource ds in visibleDataSources)
                    {
                        if (ds is DataSourceObject && ((DataSourceObject)ds).SubQueryCTE == subquery)
                        {
                            subquery2.Visible = true;
                            break;
                        }
                    }
                }

                item.Add(subquery2);
            }

            UpdateEmptyReferences(item);

            return item;
        }

        /// <summary>
        /// Builds one node for a union group. Nested groups recurse under the caption "( )", and
        /// each UnionSubQuery becomes a leaf captioned by its result SQL. The group becomes Active
        /// when any direct child is active, so activity climbs through nested groups.
        /// </summary>
        private System.Collections.Generic.IEnumerable<QStructure> LoadUnionGroup(UnionGroup unionGroup, string caption)
        {
            var resultGroup = new QStructure(caption, unionGroup);

            for (int i = 0; i < unionGroup.Count; i++)
            {
                QueryBase q = unionGroup[i];
                if (q is UnionGroup)
                {
                    var unionNode = LoadUnionGroup((UnionGroup)q, "( )");
                    resultGroup.Add(unionNode);
                    // unionNode holds only the nested group's node, so this loop copies that
                    // node's Active flag to the enclosing group.
                    foreach (var item in unionNode)
                    {
                        if (item.Active)
                        {
                            resultGroup.Active = true;
                            break;
                        }
                    }
                }
                else if (q is UnionSubQuery)
                {
                    UnionSubQuery unionSubQuery = (UnionSubQuery)q;
                    // This leaf is Active only for the union part the builder currently has
                    // active.
                    var structureNode = new QStructure(unionSubQuery.GetResultSQL(unionSubQuery.SQLContext.SQLBuilderExpression), unionSubQuery)
                    {
                        Expanded = queryStructureTreeOptions.ExpandUnionNodes,
                        Active = queryBuilder.ActiveSubQuery.ActiveUnionSubquery == unionSubQuery
                    };

                    if (structureNode.Active)
                        resultGroup.Active = true;

                    resultGroup.Add(structureNode);
                }
            }

            resultGroup.Expanded = queryStructureTreeOptions.ExpandUnionNodes;

            return new System.Collections.Generic.List<QStructure>() { resultGroup };
        }
    }
}
