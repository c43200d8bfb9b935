/*
 * Builds a tree of query nodes for the client, each node identified by a GUID taken from the
 * session hash store for the query object it stands for. One constructor classifies an arbitrary
 * query-model object and records the GUIDs of its owning SubQuery and active UnionSubQuery;
 * another mirrors a SubQuery and its nested subqueries recursively. Children are attached only
 * through Add, which sets the back-reference that UpdateParentReferences later follows upward to
 * fill in missing GUIDs on ancestors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Контейнер данных описывающих дерево запросов
    /// </summary>
    public class QueryStructureDto
    {
        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public Guid? Guid;
        public Guid? UnionSubQuery;
        
        public Guid? SubQuery;
        /// <summary>
        /// Активен ли данный пункт
        /// </summary>
        public bool Active;
        /// <summary>
        /// Выделен ли данный пункт
        /// </summary>
        public bool Selected;
        public bool Visible = true;
        /// <summary>
        /// Название или описание узла объекта запроса
        /// </summary>
        public string Caption;
        /// <summary>
        /// Основное назначение текущего объекта запроса
        /// </summary>
        public string Class;
        /// <summary>
        /// Текст запроса
        /// </summary>
        public string SQL;
        /// <summary>
        /// Раскрыт ли текущий объект или свернут
        /// </summary>
        public bool Expanded;

        /// <summary>
        /// Exposed only as a read-only wrapper, so children must go through Add, which keeps each
        /// child's parent link set.
        /// </summary>
        private List<QueryStructureDto> items = new List<QueryStructureDto>();
        public ReadOnlyCollection<QueryStructureDto> Items
        {
            get
            {
                return items.AsReadOnly();
            }
        }

        private QueryStructureDto parent;

        public QueryStructureDto() : base()
        {
        }

        /// <summary>
        /// Class stays null when o is null, and any non-SubQuery object is classed as subquery; the
        /// caption is stored as given.
        /// </summary>
        public QueryStructureDto(string caption, object o) : base()
        {
            this.Guid = SessionStore.Current.HashStore.GetGuid(o);
            if (o != null)
            {
                var subQuery = o as SubQuery;
                if (subQuery != null)
                {
                    // The first matching test wins: main, then derived table, then CTE, otherwise
                    // subquery.
                    if (subQuery.IsMainQuery)
                    {
                        this.Class = "main";
                    }
                    else if (subQuery.IsSubQueryDerivedTable())
                    {
                        this.Class = "derived";
                    }
                    else if (subQuery.IsSubQueryCTE())
                    {
                        this.Class = "cte";
                    }
                    else
                    {
                        this.Class = "subquery";
                    }
                }
                else
                {
                    this.Class = "subquery";
                }
            }
            this.Caption = caption;
            SubQuery subQuerry;
            UnionSubQuery activeUnionSubquery;

            GetSubquery(o, out subQuerry, out activeUnionSubquery);

            if (subQuerry != null)
            {
                this.SubQuery = SessionStore.Current.HashStore.GetGuid(subQuerry);
            }

            if (activeUnionSubquery != null)
            {
                this.UnionSubQuery = SessionStore.Current.HashStore.GetGuid(activeUnionSubquery);
            }
        }

        /// <summary>
        /// Resolves the owning SubQuery and active UnionSubQuery for each supported kind of object
        /// and returns at the first type match; for null or any other type both outputs stay null,
        /// so the constructor leaves the matching GUIDs unset.
        /// </summary>
        private void GetSubquery(object o, out SubQuery subQuery, out UnionSubQuery activeUnionSubquery)
        {
            subQuery = null;
            activeUnionSubquery = null;

            if (o is SubQuery)
            {
                subQuery = (SubQuery)o;
                activeUnionSubquery = subQuery.ActiveUnionSubquery;
                return;
            }

            if (o is UnionSubQuery)
            {
                subQuery = ((UnionSubQuery) o).RootQuery;
                activeUnionSubquery = (UnionSubQuery) o;
                return;
            }

            if (o is DataSource)
            {
                subQuery = ((DataSource) o).Query.RootQuery;
                activeUnionSubquery = ((DataSource) o).Query;
                return;
            }

            if (o is DatasourceGroup)
            {
                subQuery = ((DatasourceGroup) o).Query.RootQuery;
                activeUnionSubquery = ((DatasourceGroup) o).Query;
                return;
            }

            if (o is CriteriaItem)
            {
                subQuery = ((CriteriaItem) o).CriteriaList.UnionSubQuery.RootQuery;
                activeUnionSubquery = ((CriteriaItem) o).CriteriaList.UnionSubQuery;
                return;
            }

            if (o is CriteriaList)
            {
                subQuery = ((CriteriaList) o).UnionSubQuery.RootQuery;
                activeUnionSubquery = ((CriteriaList) o).UnionSubQuery;
                return;
            }
        }

        /// <summary>
        /// Copies caption and SQL and recurses into every nested subquery, so the whole subquery
        /// tree is built in one call; Class and the SubQuery and UnionSubQuery GUIDs are not set
        /// here.
        /// </summary>
        public QueryStructureDto(SubQuery subQuery) : base()
        {
            this.Guid = SessionStore.Current.HashStore.GetGuid(subQuery);
            this.Caption = subQuery.Caption;
            this.SQL = subQuery.SQL;

            this.items = new List<QueryStructureDto>();
            foreach (var subquery in subQuery.SubQueries)
            {
                this.Add(new QueryStructureDto(subquery));
            }
        }

        public void Add(QueryStructureDto subQuery)
        {
            if (subQuery == null)
            {
                return;
            }

            this.items.Add(subQuery);

            // Links the child back to this node; UpdateParentReferences depends on this link.
            subQuery.parent = this;
        }

        /// <summary>
        /// Each element goes through the single-item Add, so null elements are skipped and every
        /// added child gets its parent link.
        /// </summary>
        public void Add(IEnumerable<QueryStructureDto> subQuery)
        {
            if (subQuery == null)
            {
                return;
            }

            foreach (var subquery in subQuery)
            {
                this.Add(subquery);
            }
        }

        /// <summary>
        /// Walks from this node to the root, filling only unset SubQuery and UnionSubQuery values
        /// on each ancestor from the node below it. Example: a leaf has SubQuery A, its parent has
        /// none and the grandparent has B; the parent becomes A and the grandparent keeps B. The
        /// two GUIDs are handled independently.
        /// </summary>
        public void UpdateParentReferences()
        {
            if (this.parent == null)
            {
                return;
            }

            if (!this.parent.SubQuery.HasValue)
            {
                this.parent.SubQuery = this.SubQuery;
            }

            if (!this.parent.UnionSubQuery.HasValue)
            {
                this.parent.UnionSubQuery = this.UnionSubQuery;
            }

            this.parent.UpdateParentReferences();
        }
    }
}
