/*
 * Converts a query model into a tree of QueryStructureDto nodes for a structure view. ParseQuery
 * builds one node per query, adds the union part beneath it and recurses into nested subqueries.
 * Union parts expand into field and FROM nodes, and nested union groups into nodes of their own.
 * QueryStructureTreeOptions decides which sections appear, their captions and whether they start
 * expanded. Active flags mark the path to the builder's active subquery and union part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
    class QueryStructureProcessor
    {
        private QueryStructureTreeOptions queryStructureTreeOptions;
        private QueryBuilder queryBuilder;

        public QueryStructureProcessor(QueryBuilder queryBuilder)
        {
            this.queryBuilder = queryBuilder;
            this.queryStructureTreeOptions = queryBuilder.QueryStructureTreeOptions;
        }

        public Models.QueryStructureDto ParseQuery(SubQuery q)
        {
            // A query node is active when it is the active subquery or one of its owners, so every
            // query from the active subquery up to the root is marked.
            QueryStructureDto result = new QueryStructureDto(q.Caption, q)
            {Active = EqualOrOwner(queryBuilder.ActiveSubQuery, q)};

            result.Add(ParseUnion(q));

            foreach (SubQuery subquery in q.SubQueries)
            {
                result.Add(ParseQuery(subquery));
            }

            // Runs after all children are added, so UpdateParentReferences sees each level's
            // complete item list. The recursive calls have already done the same for the inner
            // subtrees.
            UpdateEmptyReferences(result);

            return result;
        }

        /// <summary>
        /// Walks a's owner chain upward and returns true if b is a or any of its owners. Reaching a
        /// null owner ends the walk with false.
        /// </summary>
        private bool EqualOrOwner(SubQuery a, SubQuery b)
        {
            if (a == b)
                return true;
            
            return a.OwnerSubQuery != null && EqualOrOwner(a.OwnerSubQuery, b);
        }

        private void UpdateEmptyReferences(Models.QueryStructureDto item)
        {
            item.UpdateParentReferences();

            foreach (var childItem in item.Items)
            {
                UpdateEmptyReferences(childItem);
            }
        }

        private IEnumerable<QueryStructureDto>  ParseUnion(SubQuery q)
        {
            // A query with a single plain union part shows its fields and FROM sources directly.
            // Otherwise the query itself is passed as a union group and gets a unions node.
            if (q.Count == 1 && q[0] is UnionSubQuery)
                return LoadUnionSubQuery((UnionSubQuery)q[0]);
            else
                return LoadUnionGroup(q, queryStructureTreeOptions.UnionsNodeText);
        }

        private IEnumerable<QueryStructureDto> LoadUnionSubQuery(UnionSubQuery u)
        {
            var result = new List<QueryStructureDto>();

            //  fields
            if (queryStructureTreeOptions.ShowFields)
            {
                // The container node is created with Visible set to false. Only criteria marked
                // Select become field nodes, each captioned with its expression text.
                QueryStructureDto allFields = new QueryStructureDto(queryStructureTreeOptions.FieldsNodeText, u.CriteriaList)
                {
                    Visible = false
                };
                
                for (int i = 0; i < u.CriteriaList.Count; i++)
                {
                    if (u.CriteriaList[i].Select)
                        allFields.Add(new QueryStructureDto(u.CriteriaList[i].ExpressionString, u.CriteriaList[i]));
                }
                allFields.Expanded = queryStructureTreeOptions.ExpandFieldsNodes;
                result.Add(allFields);
            }
            
            //  from
            if (u.FromClause != null && queryStructureTreeOptions.ShowFrom)
            {
                QueryStructureDto all = new QueryStructureDto(queryStructureTreeOptions.FromNodeText, u.FromClause)
                {
                    Visible = false
                };
                
                // LoadFromGroup returns a flat list, so data sources from nested groups appear
                // side by side under this node.
                all.Add(LoadFromGroup(u.FromClause));

                all.Expanded = queryStructureTreeOptions.ExpandFromNodes;
                result.Add(all);
            }
            
            return result;
        }

        /// <summary>
        /// Returns a one-item list holding the group node, so callers can Add it like the other
        /// loaders' results. A nested group is captioned "( )" and a union part is captioned with
        /// its result SQL. A group is marked active when the active union part lies anywhere below
        /// it.
        /// </summary>
        private IEnumerable<QueryStructureDto> LoadUnionGroup(UnionGroup unionGroup, string caption)
        {
            QueryStructureDto parentGroup = new QueryStructureDto(caption, unionGroup);

            for (int index = 0; index < unionGroup.Count; index++)
            {
                if (unionGroup[index] is UnionGroup)
                {
                    var childGroups = LoadUnionGroup((UnionGroup)unionGroup[index], "( )");
                    parentGroup.Add(childGroups);
                    
                    foreach (QueryStructureDto child in childGroups)
                    {
                        if (child.Active)
                        {
                            parentGroup.Active = true;
                            break;
                        }
                    }
                }
                else if (unionGroup[index] is UnionSubQuery)
                {
                    var item = (UnionSubQuery)unionGroup[index];

                    var unionGroupDto = new QueryStructureDto(item.GetResultSQL(item.SQLContext.SQLBuilderExpression), item)
                    {
                        Expanded = queryStructureTreeOptions.ExpandUnionsNodes,
                        Active = queryBuilder.ActiveSubQuery.ActiveUnionSubquery == item
                    };

                    if (unionGroupDto.Active)
                        parentGroup.Active = true;

                    unionGroupDto.Add(LoadUnionSubQuery(item));

                    parentGroup.Add(unionGroupDto);
                }
            }

            parentGroup.Expanded = queryStructureTreeOptions.ExpandUnionsNodes;
            return new List<QueryStructureDto>() {parentGroup};
        }

        private IEnumerable<QueryStructureDto> LoadFromGroup(DatasourceGroup datasourceGroup)
        {
            var result = new List<QueryStructureDto>();
            
            for (int index = 0; index < datasourceGroup.Count; index++)
            {
                if (datasourceGroup[index] is DatasourceGroup)
                {
                    result.AddRange(LoadFromGroup((DatasourceGroup) datasourceGroup[index]));
                }
                else
                {
                    result.Add(new QueryStructureDto(BuildExpression((DataSource)datasourceGroup[index]), datasourceGroup[index]));
                }
            }
            
            return result;
        }

        /// <summary>
        /// Builds the source's SQL text between BeginBuild and EndBuild on the shared expression
        /// builder and reads Result only after EndBuild. It then puts the alias in front, so alias
        /// o and text Orders give "o Orders".
        /// </summary>
        private static string BuildExpression(DataSource ds)
        {
            ds.SQLContext.SQLBuilderExpression.BeginBuild();
            try
            {
                ds.FromSource.BuildExpression(ds.SQLContext.SQLBuilderExpression, ds.SQLContext.SQLBuilderExpression.MainQueryFormat);
            }
            finally
            {
                ds.SQLContext.SQLBuilderExpression.EndBuild();
            }

            String result = ds.SQLContext.SQLBuilderExpression.Result;
            if (!String.IsNullOrEmpty(ds.Alias))
                result = ds.Alias + " " + result;

            return result;
        }
   }
}
