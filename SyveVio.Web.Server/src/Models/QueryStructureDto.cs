/*
 * Describes a query and its nested subqueries as a tree of nodes for the client. Each node gets a
 * GUID from the session hash store, plus the GUIDs of its owning SubQuery and UnionSubQuery, which
 * GetSubquery derives from whatever query object the node stands for. Children are attached
 * through Add, which records their parent. UpdateParentReferences then pushes missing SubQuery and
 * UnionSubQuery GUIDs up to the ancestors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
	public class QueryStructureDto
	{
		public Guid? Guid;

		public Guid? UnionSubQuery;
		public Guid? SubQuery;

		public bool Active;
		public bool Selected;
		public string Caption;
		public string Class;
		public string SQL;
		public bool Expanded;

		public Guid? ActiveUnionSubqueryGuid;

		/// <summary>
		/// Callers get read-only views and cannot change the lists through them. Changes go through
		/// Add or the internal contextItems list.
		/// </summary>
		public ReadOnlyCollection<QueryStructureDto> ContextItems
		{
			get { return contextItems.AsReadOnly(); }
		}

		public ReadOnlyCollection<QueryStructureDto> Items
		{
			get { return items.AsReadOnly(); }
		}

		[JsonIgnore]
		internal List<QueryStructureDto> contextItems = new List<QueryStructureDto>();
		public bool Visible = true;

		public List<QueryStructureDto> CTE = new List<QueryStructureDto>();

		private List<QueryStructureDto> items = new List<QueryStructureDto>();
		private QueryStructureDto parent;

		public QueryStructureDto()
		{
		}

		public QueryStructureDto(string caption, object o)
		{
			
				Guid =  SessionStore.Current.HashStore.GetGuid(o);

				if (o != null)
				{
					var subQuery = (o as SubQuery);
					// A SubQuery is classed as main, derived table, CTE or plain subquery, checked
					// in that order. Any other non-null object counts as "subquery", and a null
					// object leaves Class null.
					if (subQuery != null)
						if (subQuery.IsMainQuery)
							Class = "main";
						else if (subQuery.IsSubQueryDerivedTable())
							Class = "derived";
						else if (subQuery.IsSubQueryCTE())
							Class = "cte";
						else Class = "subquery";
					else
						Class = "subquery";
				}
				Caption = caption;

				{
					SubQuery sq;
					UnionSubQuery usq;

					// Fills the SubQuery and UnionSubQuery GUIDs only for object kinds that
					// GetSubquery recognises.
					GetSubquery(o, out sq, out usq);

					if (sq != null)
						SubQuery = SessionStore.Current.HashStore.GetGuid(sq);

					if (usq != null)
						UnionSubQuery = SessionStore.Current.HashStore.GetGuid(usq);
				}
			}


		/// <summary>
		/// Maps a query part to its root SubQuery and its union subquery. A DataSource, a
		/// DataSourceGroup, a column list and a column-list item each go through their union
		/// subquery. For any other type, both outputs stay null.
		/// </summary>
		private void GetSubquery(object o, out SubQuery subQuery, out UnionSubQuery activeUnionSubquery)
		{
			subQuery = null;
			activeUnionSubquery = null;
			if (o is SubQuery)
			{
				subQuery = (SubQuery) o;
				activeUnionSubquery = subQuery.ActiveUnionSubquery;
			}
			else if (o is UnionSubQuery)
			{
				subQuery = ((UnionSubQuery) o).RootQuery;
				activeUnionSubquery = (UnionSubQuery) o;
			}
			else if (o is DataSource)
			{
				subQuery = ((DataSource) o).Query.RootQuery;
				activeUnionSubquery = ((DataSource) o).Query;
			}
			else if (o is DataSourceGroup)
			{
				subQuery = ((DataSourceGroup) o).Query.RootQuery;
				activeUnionSubquery = ((DataSourceGroup) o).Query;
			}
			else if (o is QueryColumnListItem)
			{
				subQuery = ((QueryColumnListItem) o).QueryColumnList.UnionSubQuery.RootQuery;
				activeUnionSubquery = ((QueryColumnListItem) o).QueryColumnList.UnionSubQuery;
			}
			else if (o is QueryColumnList)
			{
				subQuery = ((QueryColumnList) o).UnionSubQuery.RootQuery;
				activeUnionSubquery = ((QueryColumnList) o).UnionSubQuery;
			}
			
		}

		public QueryStructureDto(SubQuery subQuery)
		{
			Guid = SessionStore.Current.HashStore.GetGuid(subQuery);
			ActiveUnionSubqueryGuid = SessionStore.Current.HashStore.GetGuid(subQuery.ActiveUnionSubquery);
			Caption = subQuery.Caption;
			SQL = subQuery.SQL;
			// Replaces the list set by the field initializer, leaving the node with no children
			// before the recursion fills it.
			items = new List<QueryStructureDto>();

			// Recursion follows the nesting of subqueries, so the tree depth equals the depth of
			// nesting.
			foreach (var x in subQuery.SubQueries)
			{
				Add(new QueryStructureDto(x));
			}
		}

		public void Add(QueryStructureDto subQuery)
		{
			if (subQuery == null)
				return;
			items.Add(subQuery);
			// Recording the parent lets UpdateParentReferences walk upward. A node added to two
			// parents keeps only the later one.
			subQuery.parent = this;
		}

		public void Add(IEnumerable<QueryStructureDto> subQuery)
		{
			if (subQuery == null)
				return;
			foreach (var x in subQuery)
			{
				Add(x);
			}
		}

		/// <summary>
		/// Walks from this node to the root, and each ancestor fills only its empty references from
		/// its direct child. For example, a leaf with SubQuery A gives A to an empty parent; a
		/// grandparent that already has B keeps B, and an empty node above it then gets B.
		/// </summary>
		public void UpdateParentReferences()
		{
			if (parent == null)
				return;
			if (!parent.SubQuery.HasValue)
				parent.SubQuery = SubQuery;
			if (!parent.UnionSubQuery.HasValue)
				parent.UnionSubQuery = UnionSubQuery;

			parent.UpdateParentReferences();
		}
	}


}
