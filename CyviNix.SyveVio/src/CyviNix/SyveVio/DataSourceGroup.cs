namespace CyviNix.SyveVio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml;

    /// <summary>
    /// Represents a collection of datasources. May contain nested groups of datasources.
    /// </summary>
    [ToolboxItem(false)]
    public class DataSourceGroup : DataSourceBase
    {
        /// <summary>
        /// A list of nested DataSources contained within this DataSourceGroup.
        /// </summary>
        public readonly List<DataSourceBase> Items = new List<DataSourceBase>();

        /// <summary>
        /// Gets the number of DataSources contained in this DataSourceGroup.
        /// </summary>
        public int Count => Items.Count;

        /// <summary>
        /// Gets the DataSource located at the specified index in the DataSourceGroup.
        /// </summary>
        /// <param name="index">The zero-based index of the element to get.</param>
        /// <returns>The DataSourceBase located at the specified index in the DataSourceGroup.</returns>
        public DataSourceBase this[int index] => Items[index];

        /// <summary>
        /// A List of Link objects contained in this DataSourceGroup.
        /// </summary>
        public readonly List<Link> Links = new List<Link>();

        /// <summary>
        /// Gets the number of Link objects contained in this DataSourceGroup.
        /// </summary>
        public int LinkCount => Links.Count;

        readonly DataSourceGroup fromClause;

        /// <summary>
        /// Gets the DataSourceGroup containing the FROM clause of the entire Query hierarchy.
        /// </summary>
        public DataSourceGroup FromClause => fromClause;

        bool reorderNeeded;

        /// <summary>
        /// Initializes a new instance of the DataSourceGroup class.
        /// </summary>
        /// <param name="owner">The parent <see cref="Query"/> object.</param>
        /// <param name="updateParent">The parent DataSourceGroup.</param>
        /// <param name="queryBuilder">The associated QueryBuilder object.</param>
        public DataSourceGroup(DataSourceGroup owner, DataSourceGroup updateParent, QueryBuilder queryBuilder)
            : base(owner, updateParent, queryBuilder)
        {
            this.fromClause = owner;
        }

        /// <summary>
        /// Initializes a new instance of the DataSourceGroup class.
        /// </summary>
        /// <param name="AOwner">The parent <see cref="UnionSubQuery"/> object.</param>
        /// <param name="queryBuilder">The associated QueryBuilder object.</param>
        public DataSourceGroup(UnionSubQuery AOwner, QueryBuilder queryBuilder)
            : base(AOwner, AOwner, queryBuilder)
        {
            this.fromClause = this;
        }

        /// <inheritdoc />
        protected override AstNode CreateResultAST()
        {
            AstNode result = null;
            int count = this.Count;
            if (count > 0)
            {
                result = base.CreateResultAST();

                if (result == null && this.Count > 0)
                    result = new SQLFromClause(this.SQLContext);

                // Each item's syntax is added in Items order, which the reorder has set to join
                // order.
                if (result != null && this.Count > 0)
                    for (int j = 0; j < this.Count; j++)
                        ((SQLFromGroup)result).Add((SQLFromSource)this[j].ResultAST);
            }

            // Some dialects need a FROM clause even when no datasources exist, so an empty clause
            // is created for them.
            if (result == null && this.SQLContext.SyntaxProvider != null && this.SQLContext.SyntaxProvider.IsFromClauseMandatory())
                result = new SQLFromClause(this.SQLContext);

            return result;
        }

        /// <summary>
        /// Adds DataSourceBase.
        /// </summary>
        /// <param name="datasourceBase">The item.</param>
        public void RegisterDatasourceBase(DataSourceBase datasourceBase)
        {
            this.Items.Add(datasourceBase);
        }

        /// <summary>
        /// Removes DataSourceBase.
        /// </summary>
        /// <param name="datasourceBase">The item.</param>
        public void UnregisterDatasourceBase(DataSourceBase datasourceBase)
        {
            this.Items.Remove(datasourceBase);
        }

        /// <summary>
        /// Adds link.
        /// </summary>
        /// <param name="link">The link.</param>
        public void RegisterLink(Link link)
        {
            this.Links.Add(link);
        }

        /// <summary>
        /// Removes link.
        /// </summary>
        /// <param name="link">The link.</param>
        public void UnregisterLink(Link link)
        {
            this.Links.Remove(link);
        }

        /// <inheritdoc />
        protected override void DoSQLUpdated()
        {
            // QueryBuilder is read here before the null check below, so a null QueryBuilder would
            // throw at this line.
            if (this.IsDisposing || this.QueryBuilder.IsDisposed)
                return;

            // The flag is cleared before reordering, so any reorder request raised during the
            // rebuild is kept for the next update.
            if (this.reorderNeeded)
            {
                this.reorderNeeded = false;
                if (QueryBuilder != null && !QueryBuilder.IsDisposing)
                    ReorderDatasourcesInternal();
            }
            base.DoSQLUpdated();
        }

        internal int AddItem2(DataSourceBase datasource)
        {
            this.Items.Add(datasource);
            return this.Items.Count - 1;
        }

        internal void InsertItem(int index, DataSourceBase datasource)
        {
            this.Items.Insert(index, datasource);
        }

        /// <summary>
        /// Removes datasource from the DataSourceGroup without deleting the clause from SQL. Supposed to be called internally.
        /// See also: <seealso cref="TryRemoveItem"/>.
        /// </summary>
        /// <param name="item">The datasource to remove.</param>
        /// <returns>The zero-based index of the removed datasource in the DataSourceGroup.</returns>
        protected int RemoveInternal(DataSourceBase item)
        {
            int position = Items.IndexOf(item);
            if (position != -1)
            {
                Items.RemoveAt(position);
            }
            return position;
        }

        /// <summary>
        /// Deletes the datasource with index from the DataSourceGroup and the correspondent part from SQL. Supposed to be called internally.
        /// See also: <seealso cref="TryRemoveItem"/>.
        /// </summary>
        /// <param name="index">The zero-based index of the element to delete.</param>
        protected void DeleteInternal(int index)
        {
            DataSourceBase item = Items[index];
            Items.RemoveAt(index);
            item.Dispose();
        }

        internal DataSourceBase TryRemoveItem(DataSourceBase item)
        {
            int position = Items.IndexOf(item);
            if (position <= -1)
                return null;

            Items.RemoveAt(position);
            return item;
        }

        /// <summary>
        /// Places datasources in the right order in the SQL statement.
        /// </summary>
        protected void ReorderDatasourcesInternal()
        {
            // Only FROM-placed links decide join order; WHERE links stay as conditions and do not
            // pull datasources together.
            IList<Link> currentLinks = new List<Link>();
            foreach (Link link in this.Links)
            {
                if (link.Place != LinkPlace.From)
                    continue;
                currentLinks.Add(link);
            }

            IList<DataSourceBase> datasources = new List<DataSourceBase>(this.Items);
            var tree = new List<JoinTreeBuilder>();
            // Each pass starts at the first datasource not yet placed and takes out everything
            // linked to it, so the loop ends once every item sits in some tree node. Unlinked
            // datasources each form their own node.
            while (datasources.Count > 0)
            {
                JoinTreeBuilder node = new JoinTreeBuilder();
                tree.Add(node);
                node.RemoveDataSourceAndLinks(datasources[0], datasources, currentLinks);
                node.SortDataSources(this.Items);
            }

            // Merge single nested groups into this group
            for (int i = tree.Count - 1; i >= 0; i--)
            {
                JoinTreeBuilder node = tree[i];
                if (node.DataSources.Count == 1 && node.DataSources[0] is DataSourceGroup)
                    node.MergeGroup(this);
            }

            // In a nested group, a node with no FROM links has nothing joining it here, so its
            // members go to the parent group and the parent is asked to reorder as well.
            if (Group != null)
            {
                for (int i = tree.Count - 1; i >= 0; i--)
                {
                    var node = tree[i];

                    if (node.Links.Count != 0)
                        continue;

                    node.ReassignGroupMembers(this);
                    tree.RemoveAt(i);
                    Group.NotifyReorderNeeded();
                }
            }

            // Remove empty blocks
            for (int i = tree.Count - 1; i >= 0; i--)
            {
                var node = tree[i];
                if (node.DataSources.Count == 0)
                {
                    tree.RemoveAt(i);
                    continue;
                }
                if (node.DataSources.Count == 1 && node.DataSources[0] is DataSourceGroup && ((DataSourceGroup)node.DataSources[0]).Count == 0)
                {
                    tree.RemoveAt(i);
                    continue;
                }
            }

            // Detach datasources from this group
            for (int i = this.Count - 1; i >= 0; i--)
                this.TryRemoveItem(this[i]);

            // Reconnect datasources
            foreach (JoinTreeBuilder node in tree)
                node.BuildJoins(this);

            foreach (Link link in this.Links)
            {
                // Only simple WHERE links created since the last reorder take their join kind from
                // an older link; all other links keep their current join kind.
                if (link.Place != LinkPlace.Where || !link.Simple || !link.IsNewLink)
                    continue;

                Link alreadyExists = null;
                for (int j = 0; j < this.LinkCount; j++)
                {
                    Link lk = this.Links[j];
                    // A match is an older simple link joining the same two datasources in either
                    // direction, so A=B and B=A count as the same pair.
                    if (!lk.IsNewLink && lk.Simple && ((link.LeftDatasource == lk.LeftDatasource && link.RightDatasource == lk.RightDatasource) || (link.LeftDatasource == lk.RightDatasource && link.RightDatasource == lk.LeftDatasource)))
                    {
                        alreadyExists = lk;
                        break;
                    }
                }
                if (alreadyExists == null)
                    continue;

                Type joinClass;
                // Join kind comes from the side types of the matching older link: both Identical
                // gives INNER, both Outer gives FULL OUTER, and a mixed pair gives LEFT or RIGHT
                // depending on which side of the new link lines up with the old link's left
                // datasource.
                if (alreadyExists.LeftType == LinkSideType.Inner && alreadyExists.RightType == LinkSideType.Inner)
                    joinClass = typeof(SQLJoinKindInner);
                else if (alreadyExists.LeftType == LinkSideType.Outer && alreadyExists.RightType == LinkSideType.Outer)
                    joinClass = typeof(SQLJoinKindOuter);
                else if (link.LeftDatasource == alreadyExists.LeftDatasource)
                    joinClass = alreadyExists.LeftType == LinkSideType.Inner ? typeof(SQLJoinKindRight) : typeof(SQLJoinKindLeft);
                else
                    joinClass = alreadyExists.LeftType == LinkSideType.Inner ? typeof(SQLJoinKindLeft) : typeof(SQLJoinKindRight);
                link.SetJoinKindClass(joinClass);
            }

            // Every link counts as old after a reorder, so the next reorder will not copy a join
            // kind onto it again.
            foreach (Link link in this.Links)
                link.IsNewLink = false;
        }

        /// <summary>
        /// Notify about reorder
        /// </summary>
        public void NotifyReorderNeeded()
        {
            // A nested group marks itself and every ancestor, all inside one update region on the
            // query's FROM clause, so the whole chain reorders in one batched update.
            if (this.Group != null)
            {
                using (new UpdateRegion(this.Query.FromClause))
                {
                    this.reorderNeeded = true;
                    this.NotifySQLUpdated();
                    this.Group.NotifyReorderNeeded();
                }
            }
            else
            {
                using (new UpdateRegion(this))
                {
                    this.reorderNeeded = true;
                    this.NotifySQLUpdated();
                }
            }
        }

        /// <summary>
        /// Retuns AND sql clause collected through all the datasources and their child datasources (recursive).
        /// </summary>
        /// <param name="and">Initial SQLExpressionAnd to use</param>
        protected void GetWhereJoinConditions(ref SQLExpressionAnd and)
        {
            for (int i = 0; i < this.Count; i++)
            {
                DataSourceBase c = this[i];
                switch (c)
                {
                    case DataSourceGroup group:
                        group.GetWhereJoinConditions(ref and);
                        break;
                }
            }

            for (int i = 0; i < this.LinkCount; i++)
            {
                var l = this.Links[i];
                if (l.Place != LinkPlace.Where)
                    continue;
                
                if (and == null)
                    and = new SQLExpressionAnd(this.SQLContext);
                and.Add(l.LinkExpression.Clone(this.SQLContext));
            }
        }

        /// <summary>
        /// Checks if the datasources specified contains such datasource.
        /// </summary>
        /// <param name="ds">A datasource to test whether it is contained in this datasource.</param>
        /// <param name="before">The datasource which is nested to test whether it is before the other datasource.</param>
        /// <returns>True if the datasource is contained in this datasource.</returns>
        public bool ContainsDatasourceBefore(DataSourceBase ds, DataSourceBase before)
        {
            // If before is not in this group, IndexOf gives -1 and the result is false.
            int position = Items.IndexOf(before);
            for (int j = 0; j < position; ++j)
            {
                if (this[j].ContainsDatasource(ds, true))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Saves this DataSourceGroup with its child datasources into an XML layout.
        /// </summary>
        /// <param name="document">XmlDocument to use for creating XmlElements and attributes.</param>
        /// <param name="unionSubQuery">The XmlElement representing a union sub query of this datasource. This may be null.</param>
        /// <param name="sqlBuilder">A SQLBuilder instance to save this datasource to.</param>
        public override void SaveLayout(XmlDocument document, XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            for (int i = 0; i < this.Count; ++i)
            {
                var a = this[i];
                a.SaveLayout(document, unionSubQuery, sqlBuilder);
            }
        }

        /// <summary>
        /// Loads this DataSourceGroup along with the child datasources from an XML layout contained in the SQLBuilder instance.
        /// </summary>
        /// <param name="unionSubQuery">A XmlElement that represents a union subquery which datasources to load (if any).</param>
        /// <param name="sqlBuilder">A SQLBuilder instance to load from.</param>
        public override void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            for (int i = 0; i < this.Count; ++i)
            {
                var a = this[i];
                a.LoadLayout(unionSubQuery, sqlBuilder);
            }
        }

        /// <summary>
        /// Returns the index of a specific datasource in this DataSourceGroup.
        /// </summary>
        /// <param name="item">The datasource to locate.</param>
        /// <returns>The zero-based index if the datasource item if found; -1 otherwise.</returns>
        public int IndexOf(DataSourceBase item)
        {
            return this.Items.IndexOf(item);
        }

        /// <summary>
        /// Adds a DataSourceBase item to this DataSourceGroup, initializes it with its parent DataSourceGroup and returns the added item.
        /// </summary>
        /// <param name="datasource">The DataSource to add.</param>
        /// <returns>Returns the zero-based index of the datasource added in this DataSourceGroup.</returns>
        public int Add(DataSourceBase datasource)
        {
            int ret = this.AddItem2(datasource);
            // The first item added creates the group syntax node if the group has none yet.
            if (this.FromSource == null)
                this.FromSource = new SQLFromGroup(this.SQLContext);
            this.NotifySQLUpdated();
            return ret;
        }

        /// <summary>
        /// Deletes the datasource with index from the DataSourceGroup and the correspondent part from SQL.
        /// </summary>
        /// <param name="index">The zero-based index of the element to delete.</param>
        public void Delete(int index)
        {
            this.DeleteInternal(index);
            this.NotifySQLUpdated();
        }

        /// <summary>
        /// Removes datasource from the DataSourceGroup without deleting the clause from SQL.
        /// </summary>
        /// <param name="item">The datasource to remove.</param>
        /// <returns>The zero-based index of the removed datasource in the DataSourceGroup.</returns>
        public int Remove(DataSourceBase item)
        {
            int ret = this.RemoveInternal(item);
            this.NotifySQLUpdated();
            return ret;
        }

        /// <inheritdoc />
        public override bool LoadFromAST(SQLFromSource fs)
        {
            bool ret = base.LoadFromAST(fs);
            SQLFromGroup sqlFromGroup = (SQLFromGroup)this.FromSource;

            for (int i = 0; i < sqlFromGroup.Count; i++)
            {
                switch (sqlFromGroup[i])
                {
                    case SQLFromGroup _:
                        // Nested groups are created with this group as their update parent and
                        // register themselves, so they are not added here.
                        DataSourceGroup dsg = new DataSourceGroup(this.fromClause, this, this.QueryBuilder);
                        ret |= dsg.LoadFromAST((SQLFromGroup)sqlFromGroup[i]);
                        if (this.ControlsCreated && dsg.CanCreateControls())
                            dsg.CreateControls();
                        break;
                    default:
                        {
                            DataSource ds;
                            switch (sqlFromGroup[i])
                            {
                                case SQLFromObject _:
                                    ds = new DataSourceObject(this.fromClause, this, this.QueryBuilder);
                                    break;
                                case SQLFromQuery _:
                                    ds = new DataSourceQuery(this.fromClause, this, this.QueryBuilder);
                                    break;
                                default:
                                    ds = new DataSource(this.fromClause, this, this.QueryBuilder);
                                    break;
                            }

                            // The syntax node is linked back to its datasource before loading,
                            // because links look up datasources through this Data field.
                            sqlFromGroup[i].Data = ds;
                            ret |= ds.LoadFromAST(sqlFromGroup[i]);
                            if (this.ControlsCreated && ds.CanCreateControls())
                                ds.CreateControls();
                        }
                        break;
                }
            }

            // Syntax nodes are taken out of the group once datasources wrap them, so they are not
            // owned twice. Extracting from the end keeps the indexes valid.
            for (int i = sqlFromGroup.Count - 1; i >= 0; i--)
                sqlFromGroup.Extract(i);
            return ret;
        }

        /// <summary>
        /// Processes the WHERE clause of the query and transforms WHERE join conditions into new links and datasources.
        /// </summary>
        public override void LoadJoins()
        {
            base.LoadJoins();

            for (int i = 0; i < this.Count; ++i)
                this.Items[i].LoadJoins();
        }

        /// <summary>
        /// Assumes every path has at least one element; the caller's loop would go out of range if
        /// one path were a prefix of all the others.
        /// </summary>
        bool AreSameIncludedDatasources(IList<IList<DataSourceBase>> dependencyMap)
        {
            DataSourceBase item = dependencyMap[0][0];
            for (int i = 1; i < dependencyMap.Count; i++)
                if (item != dependencyMap[i][0])
                    return false;

            return true;
        }

        /// <summary>
        /// Adds a link to this or other DataSourceGroup.
        /// </summary>
        /// <param name="leftDatasource">The left datasource taking part in this link. Optional.</param>
        /// <param name="rightDatasource">The right datasource taking part in this link. Optional.</param>
        /// <param name="datasourceOwner">Specifies which datasources are placed on different sides of the link operator.</param>
        /// <param name="ast">The left side of the link statement.</param>
        /// <param name="place">Specifies which clause (FROM or WHERE) have to store the link statement.</param>
        /// <param name="newFlag"></param>
        /// <returns>Returns created link.</returns>
        public Link AddLinkAST(DataSource leftDatasource, DataSource rightDatasource, DataSourceBase datasourceOwner, SQLExpressionItem ast, LinkPlace place, bool newFlag)
        {
            if (datasourceOwner == null)
            {
                IList<DataSourceBase> refDS = new List<DataSourceBase>();
                ArrayList builder = new ArrayList();
                ast.GetReferencedDatasourcesRecursive(builder);
                foreach (var datasourceFS in builder)
                    refDS.Add((DataSourceBase)((SQLFromSource)datasourceFS).Data);
                if (leftDatasource != null)
                    refDS.Add(leftDatasource);
                if (rightDatasource != null)
                    refDS.Add(rightDatasource);
                // Datasources from other queries, such as outer queries, cannot own the link and
                // are left out.
                for (int i = refDS.Count - 1; i >= 0; i--)
                    if (refDS[i].Query != this.Query)
                        refDS.RemoveAt(i);
                if (refDS.Count > 0)
                {
                    IList<IList<DataSourceBase>> dependencyMap = new List<IList<DataSourceBase>>();
                    foreach (DataSourceBase datasourceBase in refDS)
                    {
                        IList<DataSourceBase> tree = new List<DataSourceBase>();
                        dependencyMap.Add(tree);
                        for (DataSourceBase ds = datasourceBase; ds != null; ds = ds.Group)
                            tree.Insert(0, ds);
                    }
                    // Strips the ancestor path shared by all referenced datasources. For example,
                    // with paths [F,G,A] and [F,G,B], F and G are removed and the owner is picked
                    // from {A,B} in G.
                    while (this.AreSameIncludedDatasources(dependencyMap))
                        for (int i = 0; i < dependencyMap.Count; i++)
                            dependencyMap[i].RemoveAt(0);
                    // The owner is the referenced item that comes last in the nearest common
                    // group, so the link joins onto a datasource placed after all the others it
                    // uses.
                    DataSourceBase x = dependencyMap[0][0];
                    DataSourceGroup g1 = x.Group;
                    int pos = g1.IndexOf(x);
                    for (int i = 1; i < dependencyMap.Count; i++)
                    {
                        x = dependencyMap[i][0];
                        int j = g1.IndexOf(x);
                        if (j > pos)
                            pos = j;
                    }
                    datasourceOwner = g1[pos];
                }
            }
            // The link is stored in the group of the owner, which may be a different group from
            // this one.
            var DSG = datasourceOwner.Group;

            using (new UpdateRegion(DSG))
            {
                var link = new Link(DSG, this.QueryBuilder);
                link.SetLinkParamsInternal(datasourceOwner, ast, place, newFlag);
                DSG.NotifyReorderNeeded();
                return link;
            }
        }

        bool LoadWhereJoinLink(SQLExpressionItem item)
        {
            bool ret = Link.CanLoadExpressionAsSimpleWhereLink(this, item);
            if (ret)
            {
                Link link = this.AddLinkAST(null, null, null, item, LinkPlace.Where, false);
                if (this.ControlsCreated && link.CanCreateControls())
                    link.CreateControls();
            }
            return ret;
        }

        SQLExpressionItem LoadWhereJoinsInternal(SQLExpressionItem SqlFromSource)
        {
            SQLExpressionItem result;
            switch (Helpers.ExpressionRemoveBrackets(SqlFromSource))
            {
                case SQLExpressionAnd collection:
                    // The index only moves forward when an item stays in place; when an item is
                    // extracted, the next one shifts into slot i.
                    for (int i = 0; i < collection.Count;)
                    {
                        SQLExpressionItem ex = collection[i];
                        ex = Helpers.ExpressionRemoveBrackets(ex);
                        // Brackets are stripped only to look at the item's kind; collection[i] is
                        // still the bracketed item that gets passed on or extracted.
                        switch (ex)
                        {
                            case SQLExpressionAnd _:
                                ex = this.LoadWhereJoinsInternal(collection[i]);
                                if (ex == null)
                                    collection.Extract(i);
                                else
                                {
                                    collection.Extract(i);
                                    collection.Insert(i, ex);
                                    i++;
                                }
                                break;
                            default:
                                if (this.LoadWhereJoinLink(collection[i]))
                                    collection.Extract(i);
                                else
                                    i++;
                                break;
                        }
                    }
                    // An AND left with one operand is replaced by that operand, and an empty one
                    // by null; in both cases the wrapper is disposed.
                    if (collection.Count == 1)
                    {
                        result = collection.Extract(0);
                        SqlFromSource.Dispose();
                    }
                    else
                    {
                        if (collection.Count == 0)
                        {
                            SqlFromSource.Dispose();
                            result = null;
                        }
                        else
                            result = SqlFromSource;
                    }
                    break;

                // OR and other logical collections are kept whole, because a join condition under
                // OR cannot become a separate link.
                case SQLExpressionLogicalCollection _:
                    result = SqlFromSource;
                    break;
                default:
                    // A single condition turned into a link leaves nothing in WHERE, so the result
                    // is null.
                    result = this.LoadWhereJoinLink(SqlFromSource) ? null : SqlFromSource;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Transforms the join statements connecting the WHERE clause to links.
        /// <remarks>Each expression in the AND clause is attempted to be atomized into the Link (In case it connects two datasources).</remarks>
        /// </summary>
        /// <param name="where">SQLExpressionItem to be transformed into links.</param>
        /// <returns>The expression left (probably null if only links left).</returns>
        public SQLExpressionItem LoadWhereJoins(SQLExpressionItem where)
        {
            if (where == null)
                return null;

            using (new UpdateRegion(this))
            {
                return this.LoadWhereJoinsInternal(where);
            }
        }

        /// <summary>
        /// Updates CheckedError and CheckedSimple properties of the instance and all of the child DataSources recursively. 
        /// </summary>
        public override void UpdateChecks()
        {
            for (int i = 0; i < this.Count; i++)
            {
                DataSourceBase d = this.Items[i];
                d.UpdateChecks();
            }
        }

        /// <summary>
        /// Fills list with every DataSourceObject in this group and its nested groups, then keeps
        /// only those whose name matches tableName. It uses the metadata name if there is metadata,
        /// otherwise the stored database object name.
        /// </summary>
        public void FindTablesByDBName(SQLQualifiedName tableName, IList list)
        {
            GetDatasourceByClass(typeof(DataSourceObject), list);
            for (int i = list.Count - 1; i >= 0; --i)
            {
                DataSourceObject DSO = (DataSourceObject)list[i];
                MetadataObject metaData = DSO.MetadataObject;
                if (metaData == null)
                {
                    if (!QueryBuilder.SQLContext.IsQualifiedNamesEqual(tableName, DSO.DatabaseObject))
                        list.RemoveAt(i);
                }
                else
                {
                    using (SQLQualifiedName temp = DSO.MetadataObject.GetSQLQualifiedName(null, false))
                        if (!QueryBuilder.SQLContext.IsQualifiedNamesEqual(tableName, temp))
                            list.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Finds a link between two datasources.
        /// </summary>
        /// <param name="leftDatasource">A left datasource to search the link for.</param>
        /// <param name="leftField">A left field name of the link to search for.</param>
        /// <param name="rightDatasource">A right datasource to search the link for.</param>
        /// <param name="rightField">A right field name to search the link for.</param>
        /// <returns>A Link if found; null otherwise.</returns>
        public Link FindLink(DataSourceBase leftDatasource, string leftField, DataSourceBase rightDatasource, string rightField)
        {
            for (int i = 0; i < this.LinkCount; i++)
            {
                Link l = this.Links[i];
                if (l.Simple)
                {
                    DataSourceBase lds = l.LeftDatasource;
                    // Matches only in the stored direction; a link saved as right-to-left is not
                    // found by the swapped arguments.
                    if (lds == leftDatasource)
                        if (l.RightDatasource == rightDatasource && this.QueryBuilder.SQLContext.SyntaxProvider.CompareNames(l.LeftField, leftField) == 0 && this.QueryBuilder.SQLContext.SyntaxProvider.CompareNames(l.RightField, rightField) == 0)
                            return l;
                }
            }

            for (int i = 0; i < this.Count; i++)
            {
                switch (this[i])
                {
                    case DataSourceGroup _:
                    {
                        Link l = ((DataSourceGroup)this[i]).FindLink(leftDatasource, leftField, rightDatasource, rightField);
                        if (l != null)
                            return l;
                        break;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the datasource that corresponds to the specified FROM clause object, searching nested groups recursively.
        /// </summary>
        /// <param name="fo">The FROM clause object to search for.</param>
        /// <returns>Found DataSource or null.</returns>
        public DataSourceBase FindDatasourceByAST(SQLFromObject fo)
        {
            if (this.FromSource == fo)
                return this;

            DataSourceBase result = null;
            for (int i = 0; i < this.Count; ++i)
            {
                DataSourceBase fromSource = this[i];
                if (fromSource.FromSource == fo)
                    return fromSource;

                if (fromSource is DataSourceGroup fromGroup)
                {
                    result = fromGroup.FindDatasourceByAST(fo);
                    if (result != null)
                        return result;
                }
            }

            return result;
        }

        /// <inheritdoc />
        public override void GetDatasources(IList list)
        {
            base.GetDatasources(list);

            int count = this.Count;
            for (int i = 0; i < count; i++)
                this.Items[i].GetDatasources(list);
        }

        /// <inheritdoc />
        public override void GetDatasourceByClass(Type datasourceClass, IList list)
        {
            base.GetDatasourceByClass(datasourceClass, list);

            int count = this.Count;
            for (int i = 0; i < count; i++)
                this.Items[i].GetDatasourceByClass(datasourceClass, list);
        }

        /// <inheritdoc />
        public override bool ContainsDatasource(DataSourceBase ds, bool recursive)
        {
            bool result = base.ContainsDatasource(ds, recursive);
            if (!result)
                result = this.Items.IndexOf(ds) != -1;
            if (!result && recursive)
                for (int i = 0; i < this.Count; i++)
                    switch (this[i])
                    {
                        case DataSourceGroup _:
                        {
                            bool b = ((DataSourceGroup)this[i]).ContainsDatasource(ds, recursive);
                            if (b)
                                return b;
                            break;
                        }
                    }
            return result;
        }

        /// <summary>
        /// Adds the join conditions of WHERE links of this group and its nested groups to the WHERE clause.
        /// </summary>
        /// <param name="where">The WHERE clause that is supposed to be updated.</param>
        /// <returns>An updated clause.</returns>
        public SQLExpressionItem AddWhereJoinConditions(SQLExpressionItem where)
        {
            SQLExpressionAnd and = null;
            GetWhereJoinConditions(ref and);

            if (and == null)
                return (where);

            if (where == null)
                return (and);

            SQLExpressionItem SE_clean = Helpers.ExpressionRemoveBrackets(where);
            SQLExpressionOr or = SE_clean as SQLExpressionOr;
            // An OR with a single operand is looked through, so the join conditions can be merged
            // into an AND inside it.
            if (or != null && or.Count == 1)
            {
                SE_clean = Helpers.ExpressionRemoveBrackets(or[0]);

                switch (SE_clean)
                {
                    case SQLExpressionAnd _:
                    {
                        SQLExpressionAnd exp = (SQLExpressionAnd)SE_clean;

                        // Inserting at 0 in reverse order puts the join conditions first in their
                        // original order.
                        for (int i = and.Count - 1; i >= 0; i--)
                            exp.Insert(0, and.Extract(i));

                        // The emptied AND is disposed because its operands now belong to the
                        // existing WHERE expression.
                        and.Dispose();
                        return (where);
                    }
                    default:
                        {
                            and.Add(where);
                            return (and);
                        }
                }
            }
            if (SE_clean is SQLExpressionAnd)
            {
                SQLExpressionAnd exp = (SQLExpressionAnd)SE_clean;

                for (int i = and.Count - 1; i >= 0; i--)
                    exp.Insert(0, and.Extract(i));

                and.Dispose();
                return (where);
            }
            and.Add(where);
            return (and);
        }

        /// <inheritdoc />
        protected override void SyntaxProviderChanged()
        {
            base.SyntaxProviderChanged();

            // Links are only converted when the new dialect has no ANSI joins, so FROM links must
            // become WHERE conditions.
            if (LinkCount == 0 || SQLContext.SyntaxProvider == null) return;
            if (SQLContext.SyntaxProvider.IsSupportANSIJoins()) return;
            using (new UpdateRegion(this.Query))
            {
                ArrayList linksAffected = new ArrayList();
                try
                {
                    for (int i = 0; i < this.LinkCount; i++)
                    {
                        Link l = this.Links[i];
                        if (l.Place == LinkPlace.From)
                        {
                            SQLExpressionItem expr = l.LinkExpression.Clone(this.SQLContext);
                            if (l.Simple)
                            {
                                Link link = AddLinkAST(l.LeftDatasource, l.RightDatasource, l.DatasourceOwner, expr, LinkPlace.Where, false);
                                // Oracle and Transact-SQL style joins can show outer joins in
                                // WHERE, so the owner's join kind is kept unless both sides are
                                // Outer, which becomes INNER. Other dialects only get INNER.
                                if (SQLContext.SyntaxProvider.IsSupportOracleJoins() || SQLContext.SyntaxProvider.IsSupportTransactSQLJoins())
                                {
                                    if (l.LeftType != LinkSideType.Outer || l.RightType != LinkSideType.Outer)
                                        link.SetJoinKindClass(l.DatasourceOwner.JoinKindClass);
                                    else
                                        link.SetJoinKindClass(typeof(SQLJoinKindInner));
                                }
                                else
                                    link.SetJoinKindClass(typeof(SQLJoinKindInner));
                                if (this.ControlsCreated && link.CanCreateControls())
                                    link.CreateControls();
                            }
                            else
                            {//if not simple then item will be processed by the LoadWhereJoins.
                                // A condition that is not simple is split into links by
                                // LoadWhereJoins; only the part it cannot turn into links becomes
                                // one WHERE link.
                                expr = this.LoadWhereJoins(expr);
                                if (expr != null)
                                {
                                    Link link = AddLinkAST(l.LeftDatasource, l.RightDatasource, l.DatasourceOwner, expr, LinkPlace.Where, false);
                                    if (this.ControlsCreated && link.CanCreateControls())
                                        link.CreateControls();
                                }
                            }
                            linksAffected.Add(l);
                        }
                    }
                    // The old FROM links are disposed after the loop, because disposing them
                    // inside it would change Links while it is being indexed.
                    for (int i = 0; i < linksAffected.Count; i++)
                        ((Link)linksAffected[i]).Dispose();
                    // JOIN syntax is removed from every item and cached result syntax is freed, so
                    // the FROM clause is rebuilt without ANSI joins.
                    for (int i = 0; i < Count; i++)
                    {
                        if (this.Items[i].FromSource.JoinKind != null)
                        {
                            this.Items[i].FromSource.JoinKind.Dispose();
                            this.Items[i].FromSource.JoinKind = null;
                        }

                        this.Items[i].FreeResultAST();
                    }
                }
                finally
                {
                    linksAffected.Clear();
                }
            }
        }

        /// <summary>
        /// Returns a list with all the links that are contained in this DataSourceGroup.
        /// </summary>
        /// <param name="list">The list that will contain all the links that are contained in this DataSourceGroup.</param>
        public void GetLinks(IList list)
        {
            foreach (Link link in this.Links)
                list.Add(link);
        }

        /// <summary>
        /// Returns the list of all links contained in this DataSourceGroup and in its nested groups (recursive).
        /// </summary>
        /// <param name="list">The list that will contain all the link that are contained in this DataSourceGroup and it's child datasources that are groups as well.</param>
        public void GetLinksRecursive(IList list)
        {
            GetLinks(list);
            foreach (DataSourceBase d in this.Items)
                if (d is DataSourceGroup gr)
                    gr.GetLinksRecursive(list);
        }

        /// <summary>
        /// Releases all data used by the datasource and destroys this object.
        /// </summary>
        public override void Dispose()
        {
            using (new UpdateRegion(this))
            {
                // Copies are iterated because disposing children may unregister them from these
                // lists.
                foreach (DataSourceBase d in new List<DataSourceBase>(Items))
                    d.Dispose();
                Items.Clear();
                foreach (Link l in new List<Link>(Links))
                    l.Dispose();
                Links.Clear();
            }
            base.Dispose();
        }

        /// <summary>
        /// Creates a new group and adds it to the main group.
        /// </summary>
        /// <returns>Fabricated new group.</returns>
        public DataSourceGroup AddGroup()
        {
            using (new UpdateRegion(this))
            {
                var dsg = new DataSourceGroup(this.FromClause, this, this.QueryBuilder);
                dsg.LoadFromAST(new SQLFromGroup(this.SQLContext));
                return dsg;
            }
        }
    }
}
