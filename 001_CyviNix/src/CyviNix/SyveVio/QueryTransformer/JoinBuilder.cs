using System;
using System.Collections;
using System.Data;
using CyviNix.SyveVio;

#region DataSourceArranger

internal class JoinBuilder
{
	// Attributes

	public ArrayList PendingSources;
	public ArrayList PendingLinks;

	// Construct / Destruct

	public JoinBuilder()
	{
		PendingSources = new ArrayList();
		PendingLinks = new ArrayList();
	}

	// Operations

	public void CollectLinkedSources(DataSourceBase datasource, ArrayList datasources, ArrayList links)
	{
		datasources.Remove(datasource);

		if (PendingSources.IndexOf(datasource) == -1)
		{
			PendingSources.Add(datasource);
		}

		for (int i = links.Count - 1; i >= 0; i = (i >= links.Count) ? links.Count - 1 : i - 1)
		{
			Link link = (Link)links[i];
			if (((datasources.Count != 1) || (links.Count <= 0)) &&
				(link.chd.IndexOf(datasource) == -1) &&
				(PendingSources.IndexOf(link.LeftDatasource) == -1))
			{
				continue;
			}

			links.RemoveAt(i);
			PendingLinks.Add(link);

			for (int j = 0; j < link.chd.Count; j++)
			{
				var ds = (DataSourceBase)link.chd[j];
				if (PendingSources.IndexOf(ds) == -1)
				{
					CollectLinkedSources(ds, datasources, links);
				}
			}
		}
	}

	public void ReorderPendingSources(IList list)
	{
		if (PendingSources.Count <= 1)
		{
			return;
		}

		int oldindex = 0;
		for (int index = 0; index < list.Count - 1; index++)
		{
			int itemindex = PendingSources.IndexOf(list[index]);
			if (itemindex == -1)
			{
				continue;
			}

			if (itemindex != oldindex)
			{
				Helpers.ojb(PendingSources, oldindex, itemindex);
			}

			oldindex++;
		}
	}

	public void BuildJoinGroups(DatasourceGroup dsgroup)
	{
		ArrayList newDsGroup = new ArrayList();
		ArrayList tempGroup = new ArrayList();

		DataSourceBase prevDs = null;
		while (PendingSources.Count > 0)
		{
			Type joinType;

			int i = 0;
			for (; i < PendingSources.Count; i++)
			{
				if (CanAttachSource((DataSourceBase)PendingSources[i], newDsGroup))
				{
					break;
				}
			}

			if (i < PendingSources.Count)
			{
				prevDs = (DataSourceBase)PendingSources[i];
				joinType = ExtractJoinKind(prevDs, newDsGroup);

				PendingSources.RemoveAt(i);
			}
			else
			{
				prevDs = (DataSourceBase)PendingSources[0];

				joinType = prevDs.SQLContext.SyntaxProvider.IsSupportCrossJoin() ? typeof(SQLJoinKindCross) : null;

				PendingSources.RemoveAt(0);
			}
			newDsGroup.Add(prevDs);

			if (newDsGroup.Count == 1)
			{
				prevDs.cir(null);
			}
			else if (prevDs.JoinKind == null)
			{
				if (joinType != null)
				{
					prevDs.cir((SQLJoinKind)Activator.CreateInstance(joinType, dsgroup.SQLContext));
				}
				else
				{
					prevDs.cir(null);
				}
			}
			else if (prevDs.JoinKind.GetType() != joinType)
			{
				if (joinType != null)
				{
					SQLJoinKind j = (SQLJoinKind)Activator.CreateInstance(joinType, dsgroup.SQLContext);
					j.Assign(prevDs.JoinKind);
					prevDs.cir(j);
				}
				else
				{
					prevDs.cir(null);
				}
			}

			if ((newDsGroup.Count > 2) && (dsgroup.SQLContext.SyntaxProvider.IsForceBinaryANSIJoins()))
			{
				while (newDsGroup.Count > 2)
				{
					prevDs = (DataSourceBase)newDsGroup[0];
					var nextDs = (DataSourceBase)newDsGroup[1];

					DatasourceGroup newGroup = new DatasourceGroup(dsgroup.FromClause, dsgroup, dsgroup.QueryBuilder);

					dsgroup.ciy(newGroup);
					newGroup.FromSource = new SQLFromGroup(dsgroup.SQLContext);

					prevDs.Group = newGroup;
					nextDs.Group = newGroup;
					newDsGroup[0] = newGroup;
					newDsGroup.RemoveAt(1);

					tempGroup.Clear();
					for (i = 0; i < dsgroup.LinkCount; i++)
					{
						Link link = dsgroup.Links[i];
						if ((link.chd.Count == 1 && link.chd[0] == nextDs) ||
							(link.Simple && link.chd.Count == 2 && link.chd.IndexOf(prevDs) != -1 && link.chd.IndexOf(nextDs) != -1))
						{
							tempGroup.Add(link);
						}
						else
						{
							link.chy(prevDs, newGroup);
							link.chy(nextDs, newGroup);
						}
					}

					for (i = 0; i < tempGroup.Count; i++)
					{
						((Link)tempGroup[i]).DatasourceGroup = newGroup;
					}
				}
			}
		}

		for (int i = 0; i < newDsGroup.Count; i++)
		{
			((DataSourceBase)newDsGroup[i]).bwu();
			dsgroup.ciw((DataSourceBase)newDsGroup[i]);
		}
	}

	public bool CanAttachSource(DataSourceBase datasource, ArrayList datasources)
	{
		bool attached = (datasources.Count == 0);

		LinkSideType leftType = LinkSideType.Column;
		LinkSideType rightType = LinkSideType.Column;
		Link firstLink = null;

		for (int i = 0; i < PendingLinks.Count; i++)
		{
			Link link = (Link)PendingLinks[i];

			if (!IsLinkReadyForSource(link, datasource, datasources))
			{
				continue;
			}

			if (datasources.Count == 0)
			{
				return false;
			}

			attached = true;

			if (link.cho)
			{
				continue;
			}

			if (firstLink == null)
			{
				firstLink = link;

				if ((firstLink.DatasourceOwner == datasource) ||
					(firstLink.Simple && datasource.ContainsDatasource(firstLink.RightDatasource, true)))
				{
					leftType = firstLink.LeftType;
					rightType = firstLink.RightType;
				}
				else
				{
					rightType = firstLink.LeftType;
					leftType = firstLink.RightType;
				}
				continue;
			}

			if (link.Place != GlobalPlace.Where)
			{
				continue;
			}

			bool sameSides;
			if (link.DatasourceOwner == datasource)
			{
				sameSides = (link.LeftType == leftType && link.RightType == rightType);
			}
			else
			{
				sameSides = (link.LeftType == rightType && link.RightType == leftType);
			}
			if (sameSides)
			{
				continue;
			}
			return false;
		}
		return attached;
	}

	public bool IsLinkReadyForSource(Link link, DataSourceBase datasource, ArrayList datasources)
	{
		ArrayList newDsGroup = new ArrayList();
		if ((link.Simple && datasource.ContainsDatasource(link.chi, true)) ||
			datasource.ContainsDatasource(link.che, true) ||
			(!link.Simple && link.DatasourceOwner == datasource))
		{
			Helpers.oiv(newDsGroup, link.chd, Helpers.IListAssignOp.Copy, null);
			Helpers.oiv(newDsGroup, datasources, Helpers.IListAssignOp.SrcUnique, null);
			return (newDsGroup.Count == 1) && (newDsGroup[0] == datasource);
		}
		return false;
	}

	public Type ExtractJoinKind(DataSourceBase datasource, ArrayList datasources)
	{
		LinkSideType leftType = LinkSideType.Column;
		LinkSideType rightType = LinkSideType.Column;
		bool descendDs = false;

		for (int i = PendingLinks.Count - 1; i >= 0; i--)
		{
			Link link = (Link)PendingLinks[i];
			if (!IsLinkReadyForSource(link, datasource, datasources))
			{
				continue;
			}
			descendDs = true;
			PendingLinks.RemoveAt(i);
			leftType = link.LeftType;
			rightType = link.RightType;
			if (link.Simple && link.DatasourceOwner != datasource)
			{
				link.chx();
			}
		}

		if (descendDs)
		{
			if (leftType == LinkSideType.Column)
			{
				return (rightType == LinkSideType.Column) ? typeof(SQLJoinKindInner) : typeof(SQLJoinKindRight);
			}
			if (rightType != LinkSideType.Column)
			{
				return typeof(SQLJoinKindFull);
			}
			return typeof(SQLJoinKindLeft);
		}
		if (datasource.QueryBuilder.SyntaxProvider.IsSupportCrossJoin())
		{
			return typeof(SQLJoinKindCross);
		}
		return null;
	}

	public void AbsorbPendingSources(DatasourceGroup dsgroup)
	{
		var currentGroup = dsgroup;
		DatasourceGroup prevGroup = dsgroup.Group;
		int index = prevGroup.IndexOf(currentGroup) + 1;

		for (int i = PendingSources.Count - 1; i >= 0; i--)
		{
			DataSourceBase ds = (DataSourceBase)PendingSources[i];
			ds.Group = prevGroup;

			if (prevGroup.IndexOf(ds) != index)
			{
				prevGroup.ciy(ds);
				prevGroup.cix(index, ds);
			}

			for (int j = 0; j < prevGroup.LinkCount; j++)
			{
				Link link = prevGroup.Links[j];
				if (link.chd.IndexOf(currentGroup) != -1)
				{
					if (link.DatasourceOwner == currentGroup)
					{
						link.cha = ds;
					}
					link.chw(link.cha);
				}
			}
		}
	}

	public void TransferGroupContents(DatasourceGroup to)
	{
		var from = (DatasourceGroup)PendingSources[0];
		PendingSources.Clear();

		from.BeginUpdate();
		try
		{
			while (from.Count > 0)
			{
				DataSourceBase item = from.Items[0];
				item.Group = to;
				PendingSources.Add(item);
			}

			while (from.LinkCount > 0)
			{
				Link link = from.Links[0];
				link.DatasourceGroup = to;
				PendingLinks.Add(link);
			}
		}
		finally
		{
			from.EndUpdate();
		}
		from.Dispose();
	}
}

#endregion


namespace CyviNix.SyveVio.QueryTransformer
{
    public abstract class FilterCondition : UpdatablePersistent
    {
        public string Condition
        {
            get
            {
                return GetCondition();
            }
        }

		/// <summary>
		/// Gets the condition SQL text.
		/// </summary>
		protected abstract string GetCondition();
    }
}

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Represents filter column condition.
	/// </summary>
	public class FilterColumnCondition : FilterCondition
	{
		/// <summary>
		/// The column to apply the condition.
		/// </summary>
		private OutputColumn outputColumn;

		/// <summary>
		/// The condition text.
		/// </summary>
		private readonly string conditionText;

		/// <summary>
		/// The column expression for filtration; empty when there is no column.
		/// </summary>
		internal string ColumnExpression;

		#region Properties

		/// <summary>
		/// Gets the filtration statistic column.
		/// </summary>
		public OutputColumn Column
		{
			get
			{
				return outputColumn;
			}
			internal set
			{
				outputColumn = value;
			}
		}

		#endregion

		/// <summary>
		/// Creates a new instance by specified parameters.
		/// </summary>
		/// <param name="column">The column to apply the condition.</param>
		/// <param name="condition">The condition text.</param>
		public FilterColumnCondition(OutputColumn column, string condition)
		{
			outputColumn = column;
			conditionText = condition;
			ColumnExpression = (outputColumn != null) ? outputColumn.GetStatisticsColumnExpressionForFiltration() : string.Empty;
		}

		protected override string GetCondition()
		{
			return conditionText;
		}
	}
}

namespace CyviNix.SyveVio.QueryTransformer
{
	using System.Collections.Generic;
	using System.Text;
	using System;

	public class FilterConditionJunction : FilterCondition, IEnumerable<FilterCondition>
	{
		#region Properties

		public FilterConditionJunctionType Operator
		{
			get
			{
				return junctionType;
			}
			set 
			{
                if (value != junctionType)
                {
                    using (new UpdateRegion(this))
                    {
                        junctionType = value;
                        NotifyUpdated();
                    }
                }
			}
		}

		/// <summary>
		/// Gets or sets whether NOT applies to the condition.
		/// </summary>
		public bool Not 
		{
			get 
			{
				return negated; 
			}
			set 
			{
                if (value != negated)
                {
                    using (new UpdateRegion(this))
                    {
                        negated = value;
                        NotifyUpdated();
                    }
                }
			}
		}

        /// <summary>
        /// Gets the condition from specified collection with zero-based index.
        /// </summary>
        /// <param name="index">The condition index.</param>
        /// <returns>The condition from specified collection with zero-based index.</returns>
        public FilterCondition this[int index]
        {
            get
            {
                return conditions[index];
            }
        }

        /// <summary>
        /// Get the number of elements contained in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return conditions.Count;
            }
        }
		#endregion

		private List<FilterCondition> conditions = new List<FilterCondition>();
        private bool negated;
		private FilterConditionJunctionType junctionType = FilterConditionJunctionType.Or;

		#region Construction / destruction

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public FilterConditionJunction()
		{
		}

		/// <summary>
		/// Creates a new instance with specified <paramref name="operator"/>.
		/// </summary>
		/// <param name="operator">The junction operator.</param>
		public FilterConditionJunction(FilterConditionJunctionType @operator) : this()
		{
			Operator = @operator;
		}

		public override void Dispose()
		{
		    if (conditions != null)
		    {
		        conditions.Clear();
		        conditions = null;
		    }
			base.Dispose();
		}

		#endregion

		#region Public services

		/// <summary>
		/// Adds the condition to the collection.
		/// </summary>
		/// <param name="item">The condition to insert.</param>
		/// <returns>An instance of the condition junction.</returns>
		public FilterConditionJunction Add(FilterCondition item)
		{
			return Insert(Count, item);
		}

        /// <summary>
        /// Inserts the condition in the collection at the specified position.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="item"/> should be inserted.</param>
        /// <param name="item">The condition to insert.</param>
        /// <returns>An instance of the condition junction.</returns>
        public FilterConditionJunction Insert(int index, FilterCondition item)
        {
            using (new UpdateRegion(this))
            {
                conditions.Insert(index, item);
                item.Parent = this;
                NotifyUpdated();
                return this;
            }
        }

		/// <summary>
		/// Removes all the conditions from collection.
		/// </summary>
		public void Clear()
		{
            using (new UpdateRegion(this))
            {
                conditions.Clear();
                NotifyUpdated();
            }
		}

        /// <summary>
        /// Deletes the condition at the specified position.
        /// </summary>
        /// <param name="index">The zero-based index of the condition in collecton to remove.</param>
        public void Delete(int index)
        {
            using (new UpdateRegion(this))
            {
                FilterCondition item = conditions[index];
                conditions.RemoveAt(index);
                item.Parent = null;
                
                NotifyUpdated();
            }
        }

		/// <summary>
		/// Gets the condition index in the collecton.
		/// </summary>
		/// <param name="item">The condition to locate in collecton.</param>
		/// <returns>The zero-based index of the condition within the collection, if found; otherwise, –1.</returns>
		public int IndexOf(FilterCondition item)
		{
			return conditions.IndexOf(item);
		}

        /// <summary>
		/// Deletes the condition from collection.
		/// </summary>
		/// <param name="item">The condition to locate in collecton.</param>
		/// <returns>The zero-based index of the condition within the collection, if found; otherwise, -1.</returns>
		public int Remove(FilterCondition item)
		{
			int index = IndexOf(item);
			if (index != -1)
			{
				Delete(index);
			}
			return index;
		}

		protected override string GetCondition()
		{
			if (Count <= 0)
            {
                return string.Empty;
            }

            StringBuilder result = new StringBuilder();
            string s;
			switch (junctionType)
			{
				case FilterConditionJunctionType.And:
                    s = " AND ";
					break;
				default:
                    s = " OR ";
					break;
			}

		    for (int i = 0; i < Count; i++)
            {
                if (result.Length > 0)
                {
                    result.Append(s);
                }
                
                result.Append("(").Append(this[i].Condition).Append(")");
            }

            if (negated)
            {
                result.Insert(0, "NOT (");
                
                result.Append(")");
            }
            
            return result.ToString();
		}

		#endregion

		public IEnumerator<FilterCondition> GetEnumerator()
		{
			return conditions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Creates different filter conditions.
	/// </summary>
	public class FilterFactory
	{
		/// <summary>
        /// Creates a new AND-based compound condition.
		/// </summary>
		/// <returns>A new AND-based compound condition.</returns>
		public static FilterConditionJunction Conjunction()
		{
            return new FilterConditionJunction(FilterConditionJunctionType.And);
		}

        /// <summary>
        /// Creates a new AND-based compound condition.
        /// </summary>
        /// <returns>A new AND-based compound condition.</returns>
		public static FilterConditionJunction And()
		{
			return Conjunction();
		}

		/// <summary>
        /// Creates a new OR-based compound condition.
		/// </summary>
		/// <returns>A new OR-based compound condition.</returns>
		public static FilterConditionJunction Disjunction()
		{
            return new FilterConditionJunction(FilterConditionJunctionType.Or);
        }

        /// <summary>
        /// Creates a new OR-based compound condition.
        /// </summary>
        /// <returns>A new OR-based compound condition.</returns>
		public static FilterConditionJunction Or()
		{
			return Disjunction();
		}
	}
}

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents an update region.
	/// </summary>
	/// <example>
	/// <code>
	/// using (new UpdateRegion(control))
	/// {
	///		// do somthing
	///	}
	/// </code>
	/// </example>
	public class UpdateRegion : IDisposable
	{
		private readonly IBatchUpdatable updatable;

		/// <summary>
		/// Creates the instance and calls <see cref="IBatchUpdatable.BeginUpdate"/>.
		/// </summary>
		/// <param name="obj">The object to update in batch.</param>
		public UpdateRegion(IBatchUpdatable obj)
		{
			updatable = obj;
			updatable.BeginUpdate();
		}

		public void Dispose()
		{
			updatable.EndUpdate();
		}
	}
}
