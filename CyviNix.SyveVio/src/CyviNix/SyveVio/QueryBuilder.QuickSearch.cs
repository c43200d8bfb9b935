/*
 * Provides the quick search over the database schema tree, plus event-raising helpers and
 * sub-query tab management for the query builder control. A search keeps the full tree structure
 * in cachedStructure and swaps in an empty loadingMetadataStructure as the displayed
 * MetadataStructure. A BackgroundWorker then walks the cached copy and streams each match back
 * through ReportProgress. The worker and the UI thread hand off one item at a time through
 * busyEvent: the worker resets it, reports a match and waits until the progress handler has added
 * the item and set it again. ClearSearchResults restores the cached structure and the saved sort
 * order and frees both structures, so the next search caches afresh. UpdateVisibleSubQueries
 * creates and destroys sub-query tab pages according to
 * BehaviorOptions.FilterTabsByActiveQueryPart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    public partial class QueryBuilder : UserControl
    {
        #region events
        /// <summary>
        /// Maps the message id to localized text. A subscribed userMessageHandler receives the id
        /// and text, and no message box appears. Without a subscriber the text is shown in a
        /// message box. Only the three ids below are handled; any other id throws before anything
        /// is shown.
        /// </summary>
        internal void RaiseUserMessage(UserMessageId messageId)
        {
            string message;
            switch (messageId)
            {
                case UserMessageId.ColumnNameAlreadyUsed:
                    message = Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 58958), Constants.strColumnNameAlreadyUsed);
                    break;

                case UserMessageId.DeletingAliasCausesConflict:
                    message = Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 57859), Constants.strDeletingAliasCausesConflict);
                    break;

                case UserMessageId.SelectingExpressionCausesConflict:
                    message = Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 61560), Constants.strSelectingExpressionCausesConflict);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetInternedString("", 61731), ResourceStrings.GetInternedString("", 59235));
            }

            if (userMessageHandler != null)
            {
                UserMessageEventArgs args = new UserMessageEventArgs(messageId, message);
                userMessageHandler(this, args);
                return;
            }

            MessageBox.Show(message, ResourceStrings.GetInternedString("", 57926), MessageBoxButtons.OK);
        }

        /// <summary>
        /// The width is passed by ref, so a subscriber may replace it. Without a subscriber the
        /// caller's value comes back unchanged.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void FireGetDiagramObjectWidthEvent(DataSource datasource, ref int width)
        {
            if (diagramObjectWidthHandler != null)
                diagramObjectWidthHandler(datasource, ref width);
        }

        /// <summary>
        /// The handler takes parameters as an out argument, so any subscriber must assign it. With
        /// no subscriber, parameters, alias and abort all keep the values the caller passed in.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void FireGetProcedureParametersEvent(string objectName, ref string parameters, ref string alias, ref bool abort)
        {
            if (procedureParametersHandler != null)
                procedureParametersHandler(this, objectName, out parameters, ref alias, ref abort);
        }

        /// <summary>
        /// A subscriber may rewrite tooltipText in place. Otherwise the caller's text is left as it
        /// was.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void FireGetDataSourceFieldToolTipTextEvent(DataSource dataSource, MetadataField metadataField, ref string tooltipText)
        {
            if (dataSourceFieldToolTipHandler != null)
                dataSourceFieldToolTipHandler(dataSource, metadataField, ref tooltipText);
        }

        /// <summary>
        /// Same ref pattern for schema tree items: the tooltip stays unchanged when no handler is
        /// attached.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void FireGetDatabaseSchemaTreeToolTipTextEvent(MetadataItem metadataItem, ref string tooltipText)
        {
            if (getDatabaseSchemaTreeToolTipTextHandler != null)
                getDatabaseSchemaTreeToolTipTextHandler(metadataItem, ref tooltipText);
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void FireDesignPaneLayoutChangedEvent()
        {
            if (designPaneLayoutChangedHandler != null)
                designPaneLayoutChangedHandler(this, EventArgs.Empty);
        }
        #endregion events

        #region quick search
        /// <summary>
        /// Resolves the dragged or chosen tree node to its metadata item and does nothing if either
        /// lookup yields null. Every change runs inside an UpdateRegion on the active union
        /// sub-query. That region is disposed on every exit path, including the early return when
        /// field adding is cancelled.
        /// </summary>
        void AddSelectedObjectToQuery(ICustomTreeView sender, object draggingNode)
        {
            MetadataStructureItem draggingItem = databaseSchemaTreeController.GetMetadataStructureItemByTreeNode(draggingNode);
            if (draggingItem == null)
                return;

            MetadataItem metadataItem = draggingItem.MetadataItem;
            if (metadataItem == null)
                return;

            var updateRegion = ActiveSubQuery.ActiveUnionSubquery;
            using (new UpdateRegion(updateRegion))
            {
                // Objects is a flag mask, so a type with any object bit set takes this branch.
                if ((metadataItem.Type & MetadataType.Objects) > 0)
                {
                    MetadataObject metadataObject = metadataItem as MetadataObject;
                    // Procedures are added under their name with "()" appended, e.g. a procedure
                    // named P is passed to AddObject as "P()".
                    DataSource newDataSource = metadataItem.Type == MetadataType.Procedure
                                                 ? updateRegion.AddObject(metadataObject, metadataObject.Name + "()")
                                                 : updateRegion.AddObject(metadataObject);
                    // AddObject may return null. Automatic links from foreign keys or identical
                    // field names, and linked objects, are added only for a data source that was
                    // actually created and only when the matching behavior option is on.
                    if (newDataSource != null)
                    {
                        if (BehaviorOptions.CreateLinksFromForeignKeys)
                            updateRegion.AddFKLinksForObject(newDataSource);

                        if (BehaviorOptions.CreateLinksByIdenticalFieldNames)
                            updateRegion.AddIdenticalFieldsLinksForObject((DataSourceObject)newDataSource);
                        
                        if (BehaviorOptions.AddLinkedObjects)
                            updateRegion.AddLinkedObjectsFor(newDataSource);
                    }
                }
                else if (metadataItem.Type == MetadataType.Field)
                {
                    MetadataField metadataField = metadataItem as MetadataField;
                    MetadataObject metadataObject = metadataField.Object;
                    List<DataSource> dataSourcesFound = updateRegion.FindDatasources(metadataObject);
                    DataSource newDataSource;
                    // If the owning object already appears in the query, even several times, the
                    // field is attached to the first data source found rather than to a new one.
                    if (dataSourcesFound.Count > 0)
                    {
                        newDataSource = dataSourcesFound[0];
                    }
                    else
                    {
                        newDataSource = updateRegion.AddObject(metadataObject);
                        if (newDataSource != null)
                        {
                            if (BehaviorOptions.CreateLinksFromForeignKeys)
                            {
                                updateRegion.AddFKLinksForObject(newDataSource);
                            }

                            if (BehaviorOptions.CreateLinksByIdenticalFieldNames)
                            {
                                updateRegion.AddIdenticalFieldsLinksForObject((DataSourceObject)newDataSource);
                            }

                            if (BehaviorOptions.AddLinkedObjects)
                            {
                                updateRegion.AddLinkedObjectsFor(newDataSource);
                            }
                        }
                    }

                    // Subscribers to the adding event can veto the column. The data source added
                    // above stays in the query even when the column is cancelled.
                    bool cancel = false;
                    FireDataSourceFieldAddingEvent(newDataSource, metadataField, ref cancel);
                    if (cancel)
                        return;

                    QueryColumnListItem item = updateRegion.QueryColumnList.AddField(newDataSource, metadataField.Name);
                    // Marks the new column as selected for the query output.
                    item.Select = true;
                    FireDataSourceFieldAddedEvent(newDataSource, metadataField, item);
                }
                else
                    sender.SetNodeExpanded(draggingNode, true);
            }
        }

        /// <summary>
        /// Callers pass a lowercased string, because matching lowercases captions but not the
        /// search text. Nothing happens without a syntax provider. Length 0 clears results, and
        /// length 1 returns without changing the view, e.g. "" clears, "a" is ignored and "ab"
        /// searches.
        /// </summary>
        void RunQuickSearch(string searchString)
        {
            if (SyntaxProvider == null) return;

            int len = searchString.Length;

            if (len <= 1)
            {
                if (len == 0)
                    ClearSearchResults();
                return;
            }

            // The before-search handler can cancel the search before any state is touched.
            bool cancel = false;
            if (beforeQuickSearchHandler != null)
                beforeQuickSearchHandler(this, searchString, ref cancel);
            if (cancel)
                return;

            // This runs only on the first search after a clear. It copies the full structure into
            // cachedStructure and installs an empty loading structure for display. It also saves
            // the sort order and sets sorting to None until ClearSearchResults puts the saved
            // order back.
            if (cachedStructure == null)
            {
                cachedStructure = new MetadataStructure();
                cachedStructure.MetadataItem = MetadataContainer;
                cachedStructure.Options = MetadataStructureOptions;
                cachedStructure.Assign(MetadataStructure);

                loadingMetadataStructure = new MetadataStructure();
                loadingMetadataStructure.MetadataItem = MetadataContainer;
                loadingMetadataStructure.Options = MetadataStructureOptions;

                objectSortOrder = DatabaseSchemaTreeOptions.SortingType;
                DatabaseSchemaTreeOptions.SortingType = ObjectsSortingType.None;

                MetadataStructure = loadingMetadataStructure;
            }
            // Removes results of any previous search from the displayed structure.
            MetadataStructure.Items.Clear();

            // The worker is created once and reused. Its handlers are wired only here, so they are
            // never attached twice.
            if (backgroundWorker == null)
            {
                backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += SearchWorkerDoWork;
                backgroundWorker.RunWorkerCompleted += OnSearchWorkerCompleted;
                backgroundWorker.ProgressChanged += ReportSearchProgress;
                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.WorkerSupportsCancellation = true;
            }

            // BackgroundWorker.RunWorkerAsync throws while the worker is busy, so any running
            // search is stopped first.
            if (IsSearching())
                StopSearch();

            // Removes child controls such as the "no objects found" label left by a previous
            // search.
            databaseSchemaTree.GetControl().Controls.Clear();
            databaseSchemaTree.StringToUnderscore = searchString;

            Cursor = Cursors.WaitCursor;
            // The argument array holds the cached full structure at index 0 and the search string
            // at index 1. The wait cursor is reset in ApplySearchResults.
            backgroundWorker.RunWorkerAsync(new object[] { cachedStructure, searchString });
        }

        /// <summary>
        /// Returns false when no search has ever started, since the worker does not exist yet.
        /// </summary>
        public bool IsSearching()
        {
            return backgroundWorker != null ? backgroundWorker.IsBusy : false;
        }

        /// <summary>
        /// Requests cancellation, then sets busyEvent so a worker blocked in WaitOne after
        /// reporting a match can resume, see the cancel flag and finish. The loop pumps messages
        /// until the worker is no longer busy, which lets the pending progress and completion
        /// handlers run on the UI thread.
        /// </summary>
        public void StopSearch()
        {
            if (backgroundWorker != null)
            {
                if (backgroundWorker.IsBusy)
                {
                    backgroundWorker.CancelAsync();
                }
                busyEvent.Set();
                while (backgroundWorker.IsBusy)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Does nothing if no search has cached a structure. Otherwise it restores the saved sort
        /// order and the full structure, rebuilds the tree, and frees both the cached and the
        /// loading structure.
        /// </summary>
        public void ClearSearchResults()
        {
            if (SyntaxProvider == null)
                return;

            if (cachedStructure == null)
                return;

            Control.ControlCollection controls = databaseSchemaTree.GetControl().Controls;
            controls.Clear();

            databaseSchemaTree.StringToUnderscore = null;

            DatabaseSchemaTreeOptions.SortingType = objectSortOrder;
            MetadataStructure = cachedStructure;
            InitializeDatabaseSchemaTree();

            Helpers.Free(ref cachedStructure);

            Helpers.Free(ref loadingMetadataStructure);
        }

        /// <summary>
        /// Runs on the worker thread. Objects are searched first, and fields only if SearchFields
        /// is on and the object pass was not cancelled. A false result also sets e.Cancel, so the
        /// completion handler sees Cancelled.
        /// </summary>
        void SearchWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            MetadataStructure metadataStructure = (MetadataStructure)((object[])e.Argument)[0];
            string searchString = (string)((object[])e.Argument)[1];

            bool result = true;

            // add objects whose display caption contains searchstring
            result = SearchItemsRecursive(worker, searchString, metadataStructure, false);

            // add fields whose display caption contains searchstring
            if (result && DatabaseSchemaTreeOptions.SearchFields)
                result = SearchItemsRecursive(worker, searchString, metadataStructure, true);

            if (!result)
                e.Cancel = true;

            e.Result = result;
        }

        /// <summary>
        /// Checks for cancellation at every node and returns false on it, which unwinds the whole
        /// recursion. Only null items, the root and namespaces are expanded, plus objects during
        /// the field pass; other items return true without loading children. As a result the object
        /// pass never loads the fields of an object.
        /// </summary>
        bool SearchItemsRecursive(BackgroundWorker worker, string searchString, MetadataStructureItem metadataStructureItem, bool forFields)
        {
            if (worker.CancellationPending)
                return false;

            if ((metadataStructureItem.MetadataItem == null) || (metadataStructureItem.MetadataItem.Type == MetadataType.Root) || ((metadataStructureItem.MetadataItem.Type & MetadataType.Namespaces) > 0) || (forFields && (metadataStructureItem.MetadataItem.Type & MetadataType.Objects) > 0))
                metadataStructureItem.LoadChildItems();
            else
                return true;

            foreach (MetadataStructureItem structItem in metadataStructureItem.Items)
            {
                if (structItem.MetadataItem != null)
                {
                    if ((!forFields && (structItem.MetadataItem.Type & MetadataType.Objects) > 0) || (forFields && (structItem.MetadataItem.Type & MetadataType.Field) > 0))
                    {
                        // The caption is lowercased and searchString is already lowercase, so
                        // matching ignores case, e.g. caption "Orders" matches "ord".
                        if (structItem.GetDisplayCaption().ToLower().Contains(searchString))
                        {
                            // Reports a detached copy carrying the full metadata name, so the
                            // displayed result does not share the node from the cached tree.
                            MetadataStructureItem newItem = new MetadataStructureItem(false);
                            newItem.Assign(structItem);
                            newItem.MetadataName = structItem.MetadataItem.NameFull;

                            // The event is reset before reporting so that only the Set for this
                            // item releases the wait. The worker then blocks until the UI thread
                            // has consumed the item.
                            busyEvent.Reset();
                            worker.ReportProgress(0, newItem);
                            busyEvent.WaitOne();
                        }
                    }
                }

                if (!SearchItemsRecursive(worker, searchString, structItem, forFields))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the reported copy to the displayed structure, marshalling through BeginInvoke when
        /// called off the UI thread; in that case the item may be added after busyEvent is set.
        /// DoEvents lets the tree repaint before the worker is released for the next match.
        /// </summary>
        void ReportSearchProgress(object sender, ProgressChangedEventArgs e)
        {
            MetadataStructureItem item = (MetadataStructureItem)e.UserState;

            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { MetadataStructure.Items.Add(item); }));
            else
                MetadataStructure.Items.Add(item);

            Application.DoEvents();

            busyEvent.Set();
        }

        /// <summary>
        /// Completion work touches controls, so it is moved to the UI thread when needed.
        /// </summary>
        void OnSearchWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate { this.ApplySearchResults(e); }));
                return;
            }
            else
                this.ApplySearchResults(e);
        }

        /// <summary>
        /// Restores the cursor. After a finished search with no matches, a centered label filling
        /// the tree control says nothing was found; with matches, leftover child controls are
        /// cleared.
        /// </summary>
        void ApplySearchResults(RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Default;

            // e.Cancelled is tested first because reading e.Result of a cancelled BackgroundWorker
            // run throws. The short-circuit skips the Result read in that case.
            if (!e.Cancelled && (bool)e.Result)
            {
                if (MetadataStructure.Items.Count == 0)
                {
                    Label label = new Label();
                    label.Text = Helpers.Localizer.GetString("NoObjectsFound", Constants.strNoObjectsFound);
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Dock = DockStyle.Fill;
                    label.Parent = databaseSchemaTree.GetControl();
                }
                else
                    databaseSchemaTree.GetControl().Controls.Clear();
            }

            if (quickSearchFinishedHandler != null)
                quickSearchFinishedHandler(this, e.Cancelled || (!(bool)e.Result), MetadataStructure.Items.Count);
        }

        public IList<SubQuery> GetSubQueryList()
        {
            return SubQueries.GetList();
        }

        /// <summary>
        /// Collects the union sub-queries of every registered sub-query into one list. The initial
        /// capacity is only the sub-query count.
        /// </summary>
        public List<UnionSubQuery> GetUnionSubQueryList()
        {
            List<UnionSubQuery> list = new List<UnionSubQuery>(SubQueries.Count);

            for (int i = 0; i < SubQueries.Count; i++)
                SubQueries[i].GatherUnionSubQueries(list);

            return list;
        }

        /// <summary>
        /// Registration only forwards to the subQueries collection. Unregister below is its
        /// counterpart.
        /// </summary>
        internal void InternalRegisterSubQuery(SubQuery subQuery)
        {
            subQueries.AddSubQuery(subQuery);
        }

        internal void InternalUnregisterSubQuery(SubQuery subQuery)
        {
            subQueries.RemoveSubQuery(subQuery);
        }

        /// <summary>
        /// Skipped while disposing or before initialization. In Query mode, every sub-query that
        /// can have controls but has none gets them, its page goes to its own index, and nothing is
        /// destroyed; this branch returns before DisposePendingControls is posted. Other modes show
        /// the owner chain of the active sub-query, then the sub-queries nested in it or in its
        /// active union sub-query. Every other sub-query except the active one loses its controls.
        /// </summary>
        public void UpdateVisibleSubQueries()
        {
            if (IsDisposing) return;
            
            if (!IsInitialized)
                return;

            switch (BehaviorOptions.FilterTabsByActiveQueryPart)
            {

                case QueryPart.Query:
                    for (int i = 0; i < subQueries.Count; i++)
                    {
                        SubQuery sq = subQueries[i];
                        if (sq.IsDisposing || !sq.CanCreateControls() || sq.ControlsCreated)
                            continue;

                        sq.CreateControls();
                        tabControl.SetPageIndex(sq.QueryPage, i);
                    }
                    return;

                default:
                    // create updated lists
                    List<SubQuery> newVisibleSubQueries = GetOwnerChain(ActiveSubQuery);
                    List<SubQuery> toCreate = new List<SubQuery>();
                    List<SubQuery> toDispose = new List<SubQuery>();

                    // A mode other than SubQuery or UnionSubQuery leaves toCreate empty, so only
                    // the owner chain stays visible.
                    QueryPart whatToShow = BehaviorOptions.FilterTabsByActiveQueryPart;
                    switch (whatToShow)
                    {
                        case QueryPart.SubQuery:
                            CollectSubQueries(toCreate, ActiveSubQuery);
                            break;

                        case QueryPart.UnionSubQuery:
                            CollectSubQueries(toCreate, ActiveSubQuery.ActiveUnionSubquery);
                            break;
                    }

                    foreach (SubQuery sq in SubQueries)
                    {
                        if (sq == ActiveSubQuery)
                            continue;

                        if (newVisibleSubQueries.IndexOf(sq) == -1 && toCreate.IndexOf(sq) == -1)
                            toDispose.Add(sq);
                    }

                    // show new roots
                    for (int i = 0; i < newVisibleSubQueries.Count; i++)
                    {
                        SubQuery sq = newVisibleSubQueries[i];
                        if (sq.CanCreateControls() && !sq.ControlsCreated)
                            sq.CreateControls();

                        if (!sq.ControlsCreated)
                            continue;

                        {
                            tabControl.SetPageIndex(sq.QueryPage, i);
                            if (i == newVisibleSubQueries.Count - 1)
                                tabControl.SelectedIndex = i;
                        }
                    }

                    // add new subqueries related to view
                    for (int i = 0; i < toCreate.Count; i++)
                    {
                        SubQuery sq = toCreate[i];
                        if (sq.CanCreateControls() && !sq.ControlsCreated)
                            sq.CreateControls();
                        if (!sq.ControlsCreated)
                            continue;
                        // Nested sub-queries are placed after the chain, e.g. with a three-item
                        // chain the first nested one goes to index 3.
                        tabControl.SetPageIndex(sq.QueryPage, newVisibleSubQueries.Count + i);
                    }

                    // dispose of controls which are not belong to any subquery
                    foreach (SubQuery sq in toDispose)
                    {
                        if (sq.ControlsCreated)
                            sq.DestroyControls();
                    }
                    break;
            }
            // Queues DisposePendingControls to run later from the message loop, after the current
            // work finishes.
            BeginInvoke(new MethodInvoker(DisposePendingControls));
        }

        /// <summary>
        /// Walks OwnerSubQuery upward and inserts each one at the front, so the list runs outermost
        /// first and ends with root. For C owned by B owned by A it returns A, B, C; a null root
        /// gives an empty list.
        /// </summary>
        internal List<SubQuery> GetOwnerChain(SubQuery root)
        {
            List<SubQuery> list = new List<SubQuery>();
            SubQuery curSubQuery = root;
            while (curSubQuery != null)
            {
                list.Insert(0, curSubQuery);
                curSubQuery = curSubQuery.OwnerSubQuery;
            }
            return list;
        }

        /// <summary>
        /// Depth-first walk over Children. Each SubQuery is added once thanks to the IndexOf check,
        /// and every child, sub-queries included, is descended into so deeper nesting is also
        /// collected. A DataSourceObject owner also contributes its CTE sub-query.
        /// </summary>
        internal void CollectSubQueries(IList<SubQuery> list, ControlOwner owner)
        {
            foreach (ControlOwner child in owner.Children)
            {
                SubQuery subquery = child as SubQuery;
                if (subquery != null)
                {
                    if (list.IndexOf(subquery) == -1)
                        list.Add(subquery);
                }

                CollectSubQueries(list, child);
            }

            DataSourceObject dsObject = owner as DataSourceObject;
            if (dsObject != null && dsObject.SubQueryCTE != null)
            {
                if (list.IndexOf(dsObject.SubQueryCTE) == -1)
                    list.Add(dsObject.SubQueryCTE);
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void UpdateTreePosition(ControlOwner ownerObject)
        {
            queryStructureTreeSettings.SelectOwnerNode(ownerObject);
        }

        /// <summary>
        /// Invokes metadataLoadedHandler with a fresh EventArgs.
        /// </summary>
        void RaiseQueryChanged()
        {
            if (metadataLoadedHandler != null)
                metadataLoadedHandler(this, new EventArgs());
        }
        #region design publics
        public void FireMetadataStructureChangedEvent()
        {
            if (metadataStructureChangedHandler != null)
                metadataStructureChangedHandler(this, new EventArgs());
        }
        #endregion design publics

        #region design publics
        /// <summary>
        /// Renders the design pane of the active union sub-query of the active sub-query.
        /// </summary>
        public Bitmap PaintDesignPaneToBitmap()
        {
            return ActiveSubQuery.ActiveUnionSubquery.DesignPane.PaintToBitmap();
        }
        #endregion design publics

        /// <summary>
        /// Stop followed by Start restarts the timer's interval, so its tick comes one full
        /// interval after the latest text change.
        /// </summary>
        void OnSearchDelayElapsed(object sender, EventArgs e)
        {
            searchTimer.Stop();
            searchTimer.Start();
        }

        /// <summary>
        /// Enter searches at once with the lowercased text. Escape stops a running search, or
        /// clears the box when idle. Setting SuppressKeyPress keeps the key from also raising
        /// KeyPress.
        /// </summary>
        void OnSearchKeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            switch (key)
            {
                case Keys.Enter:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    RunQuickSearch(searchBox.TextBoxText.ToLower());
                    break;

                case Keys.Escape:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    if (IsSearching())
                        StopSearch();
                    else
                        ClearSearchBox();
                    break;
            }
        }

        /// <summary>
        /// After the timer fires it is stopped, then, as with Escape, a running search is stopped
        /// or an idle box is cleared.
        /// </summary>
        void OnSearchStopTimerTick(object sender, EventArgs e)
        {
            searchTimer.Stop();

            if (IsSearching())
                StopSearch();
            else
                ClearSearchBox();
        }

        public void ClearSearchBox()
        {
            // If the user has typed fast into the search box, the search may still be running after the text was changed.
            // To prevent damaged results we should stop the asynchronous search before we set new text in the search box
            if (IsSearching())
                StopSearch();

            // We should disable event to avoid endless loop

            ISearchBox tb_filter = searchBox;
            // Without a search box only the running search is stopped. RunQuickSearch with an
            // empty string goes through the zero-length path to ClearSearchResults, which requires
            // a syntax provider.
            if (tb_filter != null)
            {
                searchBox.TextBoxTextChanged -= OnSearchDelayElapsed;
                searchBox.TextBoxText = string.Empty;
                searchBox.ClearButtonEnabled = false;

                // Hide any search results and show all objects
                RunQuickSearch("");

                searchBox.TextBoxTextChanged += OnSearchDelayElapsed;
            }
        }

        /// <summary>
        /// Text changes search immediately: pending timer work and any running search are stopped
        /// first. The clear button is enabled only for non-empty text.
        /// </summary>
        void OnSearchTextChanged(object sender, EventArgs e)
        {
            searchTimer.Stop();
            if (IsSearching())
                StopSearch();
            searchBox.ClearButtonEnabled = !string.IsNullOrEmpty(searchBox.TextBoxText);
            RunQuickSearch(searchBox.TextBoxText.ToLower());
        }

        /// <summary>
        /// A letter or digit typed here is appended to the search box when the box is visible, with
        /// the caret moved to the end and focus given to the box. Every key press is marked
        /// handled, including non-alphanumeric ones, so none reaches this control's own handling.
        /// </summary>
        private void OnSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                ISearchBox t = searchBox;
                if (t != null)
                {
                    bool isTextBoxVisible = this.DatabaseSchemaTreeOptions.SearchBoxVisible;
                    if (isTextBoxVisible)
                    {
                        searchBox.TextBoxText += e.KeyChar.ToString();
                        searchBox.TextBoxSelectionStart = searchBox.TextBoxTextLength;
                        searchBox.TextBoxSelectionLength = 0;
                        searchBox.TextBoxFocus();
                    }
                }
            }
            e.Handled = true;
        }
        #endregion quick search
    }
}
