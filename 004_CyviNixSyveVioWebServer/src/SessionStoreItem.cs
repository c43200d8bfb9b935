namespace CyviNix.SyveVio.Web.Server {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;

    using CyviNix.SyveVio.Web.Server.Models;
    using System.Windows.Forms;

    /// <summary>
    /// 	Integrates QueryBuilder into the ASP.NET applications.
    /// 	Holds Web Server session-specific instance of the SyveVio component.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    [Serializable]
    public class SessionStoreItem : IDisposable {
        #region Events

        private EventHandler init;
        private QueryColumnListItemChangedHandler queryColumnListItemChanged;
        private CustomizeDatasourceFieldListEventHandler customizeDatasourceControlFieldList;
        private DatasourceFieldAddedEventHandler datasourceFieldAdded;
        private DatasourceFieldRemovedEventHandler datasourceFieldRemoved;
        private DatasourceAddedEventHandler datasourceAdded;
        private LinkCreatedEventhandler linkCreated;
        private UserDataReceivedHandler userDataReceived;
        private QueryParamValuesChangedHandler queryParamValuesChanged;

        /// <summary>
        /// 	Initializes the session.
        /// </summary>
        public event EventHandler Init {
            // Lock-free subscription: the combined delegate is published only if the field still
            // holds the value read, otherwise the loop retries with the newer value. This keeps a
            // concurrent add or remove from being lost.
            add {
                EventHandler initHandler, oldValue;

                initHandler = this.init;
                do {
                    oldValue = initHandler;
                    EventHandler newValue = (EventHandler)Delegate.Combine(oldValue, value);
                    initHandler = System.Threading.Interlocked.CompareExchange(ref this.init, newValue, oldValue);
                } while (initHandler != oldValue);
            }
            // Same compare-and-swap retry as add. Removing a handler that is not subscribed leaves
            // the list unchanged and ends the loop on the first pass.
            remove {
                EventHandler initHandler, oldValue;

                initHandler = this.init;
                do {
                    oldValue = initHandler;
                    EventHandler newValue = (EventHandler)Delegate.Remove(oldValue, value);
                    initHandler = System.Threading.Interlocked.CompareExchange(ref this.init, newValue, oldValue);
                } while (initHandler != oldValue);
            }
        }

        /// <summary>
        /// With no Init subscriber yet, the item records that user init must be rerun later instead
        /// of failing; InitTemp keeps the handlers that were actually invoked.
        /// </summary>
        protected virtual void OnUserInit(EventArgs eventArgs) {
            if (this.init == null) {
                this.NeedRebindUserInit = true;
                return;
            }

            this.NeedRebindUserInit = false;
            this.InitTemp = this.init;
            Logger.Debug("Call init handler");
            this.init(this, eventArgs);
        }

        /// <summary>
        /// 	Clears the user initialization of the <see cref = "SessionStoreItem" />
        /// </summary>
        public void ClearUserInit() {
            // Removing through the Init accessor, one delegate at a time, keeps the same
            // compare-and-swap path used for adding.
            if (this.init == null) {
                return;
            }

            // GetInvocationList returns a snapshot array, so removing entries while looping over
            // it is allowed.
            foreach (Delegate del in this.init.GetInvocationList()) {
                this.Init -= (EventHandler)del;
            }
        }

        /// <summary>
        /// 	SyntaxProviderChanged event
        /// </summary>
        private event EventHandler syntaxProviderChanged;

        /// <summary>
        /// 	Occurs when <see cref = "SqlContext.SyntaxProvider" /> is changed.
        /// </summary>
        public event EventHandler SyntaxProviderChanged {
            // This event keeps a single subscriber; each add replaces the previous one, and add
            // with null only clears it. The forwarder is attached to the SQLContext only when the
            // component and its context exist; otherwise BindEvents attaches it later.
            add {
                this.syntaxProviderChanged = value;

                if (this.syntaxProviderChanged != null && this.QueryBuilder != null &&
                        this.queryBuilder.SQLContext != null) {
                    this.queryBuilder.SQLContext.SyntaxProviderChanged += this.OnSyntaxProviderChanged;
                }
            }
            // Remove ignores which handler is passed and always clears the single subscriber.
            remove {
                this.syntaxProviderChanged = null;

                if (this.QueryBuilder != null && this.queryBuilder.SQLContext != null) {
                    this.queryBuilder.SQLContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
                }
            }
        }

        /// <summary>
        /// 	Raises the <see cref = "SyntaxProviderChanged" /> event.
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        public void OnSyntaxProviderChanged(object sender, EventArgs e) {
            // Forwarding stops in design mode and when the single subscriber was removed.
            if (this.designMode || this.syntaxProviderChanged == null) {
                return;
            }

            this.syntaxProviderChanged(sender, e);
        }

        /// <summary>
        /// 	Occurs when a column is added/removed/enabled/disabled from the query. 
        /// 	Allows to handle a <see cref = "MetadataField" /> insertion into the query, or update it.
        /// </summary>
        public event QueryColumnListItemChangedHandler QueryColumnListItemChanged {
            add {
                QueryColumnListItemChangedHandler handler2, handler1;
                handler1 = this.queryColumnListItemChanged;
                do {
                    handler2 = handler1;
                    QueryColumnListItemChangedHandler handler3 =
                        (QueryColumnListItemChangedHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.queryColumnListItemChanged, handler3,
                                    handler2);
                } while (handler1 != handler2);
            }
            remove {
                QueryColumnListItemChangedHandler handler2, handler1;
                handler1 = this.queryColumnListItemChanged;
                do {
                    handler2 = handler1;
                    QueryColumnListItemChangedHandler handler3 =
                        (QueryColumnListItemChangedHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.queryColumnListItemChanged, handler3,
                                    handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the <see cref = "QueryColumnListItemChanged" /> event.
        /// </summary>
        /// <param name = "criteriaItem"></param>
        ////////////////////////////////////////////////////////////////////////////////
        public void OnCriteriaItemChanged(CriteriaItem criteriaItem) {
            // In design mode no subscriber is called. The component is passed as sender, not this
            // item.
            if (this.designMode || this.queryColumnListItemChanged == null) {
                return;
            }

            this.queryColumnListItemChanged(this.queryBuilder, criteriaItem);
        }

        /// <summary>
        /// 	SqlError event
        /// </summary>
        private event SqlErrorEvenHandler sqlError;

        /// <summary>
        /// 	Is called whenever any errors happen in QueryBuilder in the SQL parse process
        /// </summary>
        public event SqlErrorEvenHandler SqlError {
            // Single-subscriber event: a new add replaces the old handler. Reading QueryBuilder
            // here may create and initialize the component.
            add {
                this.sqlError = value;

                if (this.sqlError != null && this.QueryBuilder != null) {
                    this.queryBuilder.SqlError += this.OnSqlError;
                }
            }
            remove {
                this.sqlError = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.SqlError -= this.OnSqlError;
                }
            }
        }

        /// <summary>
        /// The error is stored on the current session before dispatch, so the client can read it
        /// even when a subscriber handles it. With no subscriber, the error is raised as an
        /// SQLError exception carrying the token position.
        /// </summary>
        public void OnSqlError(object sender, string sql, string error, string errorToken, Pos errorTokenPos) {
            if (this.designMode) {
                return;
            }

            if (SessionStore.Current != null) {
                var sqlErrorEventArgs = new SqlErrorEventArgs() {SQL = sql, Error = error, ErrorToken = errorToken, ErrorTokenPos = errorTokenPos};
                SessionStore.Current.SqlErrorEventArgs = sqlErrorEventArgs;
            }

            if (this.sqlError == null)
                throw new SQLError(error, errorToken){ErrorPos = errorTokenPos};

            this.sqlError(sender, sql, error, errorToken, errorTokenPos);
        }

        /// <summary>
        /// 	UserMessage event
        /// </summary>
        private event UserMessageEventHandler userMessage;

        /// <summary>
        /// 	Occurs when the QueryBuilder component has an information to display to a user
        /// </summary>
        public event UserMessageEventHandler UserMessage {
            // Holds one subscriber only; add replaces and remove clears regardless of the handler
            // passed.
            add { this.userMessage = value; }
            remove { this.userMessage = null; }
        }

        /// <summary>
        /// 	Raises the UserMessage event
        /// </summary>
        public void OnUserMessage(QueryBuilder builder, UserMessageEventArgs eventArgs) {
            if (this.designMode) {
                return;
            }

            // With no subscriber, the message is shown to the user as a warning through the
            // current session's MessageObject, which requires SessionStore.Current to be set.
            if (this.userMessage != null) {
                this.userMessage(builder, eventArgs);
            }
            else {
                SessionStore.Current.Message.Warning(eventArgs.Message);
            }
        }

        /// <summary>
        /// 	SleepModeChanged event
        /// </summary>
        private event EventHandler sleepModeChanged;

        /// <summary>
        /// 	Occurs when SleepMode has been changed
        /// </summary>
        public event EventHandler SleepModeChanged {
            add {
                this.sleepModeChanged = value;

                if (this.sleepModeChanged != null && this.QueryBuilder != null) {
                    this.queryBuilder.SleepModeChanged += this.OnSleepModeChanged;
                }
            }
            remove {
                this.sleepModeChanged = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.SleepModeChanged -= this.OnSleepModeChanged;
                }
            }
        }

        private void OnSleepModeChanged(object sender, EventArgs eventArgs) {
            if (this.designMode || this.sleepModeChanged == null) {
                return;
            }

            this.sleepModeChanged(sender, eventArgs);
        }

        /// <summary>
        /// 	SQLUpdated event
        /// </summary>
        private event EventHandler sqlUpdated;

        /// <summary>
        /// 	Occurs when the SQL representation of the query is updated.
        /// </summary>
        public event EventHandler SQLUpdated {
            add {
                this.sqlUpdated = value;

                if (this.sqlUpdated != null && this.QueryBuilder != null) {
                    this.queryBuilder.SQLUpdated += this.OnSQLUpdated;
                }
            }
            remove {
                this.sqlUpdated = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.SQLUpdated -= this.OnSQLUpdated;
                }
            }
        }

        /// <summary>
        /// 	Raises the <see cref = "SQLUpdated" /> event.
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        public void OnSQLUpdated(object sender, EventArgs e) {
            // The server flag is set even in design mode or without a subscriber, because the
            // client uses it to learn that the SQL changed.
            if (!this.designMode && this.sqlUpdated != null) {
                this.sqlUpdated(sender, e);
            }

            if (SessionStore.Current != null) {
                SessionStore.Current.SQLUpdatedServerFlag = true;
            }
        }

        /// <summary>
        /// 	CustomizeDatasourceCaption event
        /// </summary>
        private event CustomizeDatasourceCaptionEventHandler customizeDatasourceCaption;

        /// <summary>
        /// 	Occurs when query tables/views captions are changing
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption {
            add {
                this.customizeDatasourceCaption = value;

                if (this.customizeDatasourceCaption != null && this.QueryBuilder != null) {
                    this.queryBuilder.CustomizeDatasourceCaption += this.OnCustomizeDatasourceCaption;
                }
            }
            remove {
                this.customizeDatasourceCaption = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.CustomizeDatasourceCaption -= this.OnCustomizeDatasourceCaption;
                }
            }
        }

        /// <summary>
        /// 	Raises the <see cref = "CustomizeDatasourceCaption" /> event.
        /// </summary>
        /// <param name = "qb"></param>
        /// <param name = "unionSubQuery"></param>
        /// <param name = "datasource"></param>
        /// <param name = "caption"></param>
        ////////////////////////////////////////////////////////////////////////////////
        public void OnCustomizeDatasourceCaption(QueryBuilder qb, UnionSubQuery unionSubQuery, DataSource datasource,
                                                 ref string caption) {
            // The caption is passed by reference so a subscriber can replace it; without a
            // subscriber the original caption stays.
            if (this.designMode || this.customizeDatasourceCaption == null) {
                return;
            }

            this.customizeDatasourceCaption(qb, unionSubQuery, datasource, ref caption);
        }

        /// <summary>
        /// 	CustomizeDatasourceFieldList event
        /// </summary>
        private event CustomizeDatasourceFieldListEventHandler customizeDatasourceFieldList;

        /// <summary>
        /// 	Occurs when expression list is completed by the <see cref = "MetadataProvider" />
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceFieldList {
            add {
                this.customizeDatasourceFieldList = value;

                if (this.customizeDatasourceFieldList != null && this.QueryBuilder != null) {
                    this.queryBuilder.CustomizeDatasourceFieldList += this.OnCustomizeDatasourceFieldList;
                }
            }
            remove {
                this.customizeDatasourceFieldList = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.CustomizeDatasourceFieldList -= this.OnCustomizeDatasourceFieldList;
                }
            }
        }

        /// <summary>
        /// 	Raises the CustomizeDatasourceFieldList event.
        /// </summary>
        /// <param name = "queryBuilder"></param>
        /// <param name = "datasource"></param>
        /// <param name = "fieldList"></param>
        ////////////////////////////////////////////////////////////////////////////////
        public void OnCustomizeDatasourceFieldList(QueryBuilder queryBuilder, DataSource datasource,
                                                   MetadataFieldList fieldList) {
            if (this.designMode || this.customizeDatasourceFieldList == null) {
                return;
            }

            this.customizeDatasourceFieldList(queryBuilder, datasource, fieldList);
        }

        /// <summary>
        /// 	Occurs when expression control list is completed by the <see cref = "MetadataProvider" />
        /// </summary>
        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceControlFieldList {
            add {
                CustomizeDatasourceFieldListEventHandler handler2, handler1;
                handler1 = this.customizeDatasourceControlFieldList;
                do {
                    handler2 = handler1;
                    CustomizeDatasourceFieldListEventHandler handler3 =
                        (CustomizeDatasourceFieldListEventHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(
                                    ref this.customizeDatasourceControlFieldList, handler3, handler2);
                } while (handler1 != handler2);
            }
            remove {
                CustomizeDatasourceFieldListEventHandler handler2, handler1;
                handler1 = this.customizeDatasourceControlFieldList;
                do {
                    handler2 = handler1;
                    CustomizeDatasourceFieldListEventHandler handler3 =
                        (CustomizeDatasourceFieldListEventHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(
                                    ref this.customizeDatasourceControlFieldList, handler3, handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the CustomizeDatasourceControlFieldList event.
        /// </summary>
        /// <param name = "queryBuilder"></param>
        /// <param name = "datasource"></param>
        /// <param name = "fieldList"></param>
        public void OnCustomizeDatasourceControlFieldList(QueryBuilder queryBuilder, DataSource datasource,
                                                          MetadataFieldList fieldList) {
            if (this.designMode || this.customizeDatasourceControlFieldList == null) {
                return;
            }

            this.customizeDatasourceControlFieldList(queryBuilder, datasource, fieldList);
        }

        /// <summary>
        /// 	Occurs when expression <see cref = "MetadataField" />(s) are being added
        /// </summary>
        public event DatasourceFieldAddedEventHandler DatasourceFieldAdded {
            add {
                DatasourceFieldAddedEventHandler handler2, handler1;
                handler1 = this.datasourceFieldAdded;
                do {
                    handler2 = handler1;
                    DatasourceFieldAddedEventHandler handler3 =
                        (DatasourceFieldAddedEventHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.datasourceFieldAdded, handler3,
                                    handler2);
                } while (handler1 != handler2);
            }
            remove {
                DatasourceFieldAddedEventHandler handler2, handler1;
                handler1 = this.datasourceFieldAdded;
                do {
                    handler2 = handler1;
                    DatasourceFieldAddedEventHandler handler3 =
                        (DatasourceFieldAddedEventHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.datasourceFieldAdded, handler3,
                                    handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the DatasourceFieldAdded event.
        /// </summary>
        /// <param name = "unionSubQuery"></param>
        /// <param name = "datasource"></param>
        /// <param name = "field"></param>
        /// <param name = "criteriaItem"></param>
        public void OnDatasourceFieldAdded(UnionSubQuery unionSubQuery, DataSource datasource, MetadataField field,
                                           CriteriaItem criteriaItem) {
            if (this.designMode || this.datasourceFieldAdded == null) {
                return;
            }

            this.datasourceFieldAdded(this.queryBuilder, unionSubQuery, datasource, field, criteriaItem);
        }

        /// <summary>
        /// 	Occurs when expression <see cref = "MetadataField" />(s) are being removed
        /// </summary>
        public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved {
            add {
                DatasourceFieldRemovedEventHandler handler2, handler1;
                handler1 = this.datasourceFieldRemoved;
                do {
                    handler2 = handler1;
                    DatasourceFieldRemovedEventHandler handler3 =
                        (DatasourceFieldRemovedEventHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.datasourceFieldRemoved, handler3,
                                    handler2);
                } while (handler1 != handler2);
            }
            remove {
                DatasourceFieldRemovedEventHandler handler2, handler1;
                handler1 = this.datasourceFieldRemoved;
                do {
                    handler2 = handler1;
                    DatasourceFieldRemovedEventHandler handler3 =
                        (DatasourceFieldRemovedEventHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.datasourceFieldRemoved, handler3,
                                    handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the DatasourceFieldRemoved event.
        /// </summary>
        /// <param name = "unionSubQuery"></param>
        /// <param name = "datasource"></param>
        /// <param name = "field"></param>
        public void OnDatasourceFieldRemoved(UnionSubQuery unionSubQuery, DataSource datasource, MetadataField field) {
            if (this.designMode || this.datasourceFieldRemoved == null) {
                return;
            }

            this.datasourceFieldRemoved(this.queryBuilder, unionSubQuery, datasource, field);
        }

        /// <summary>
        /// 	Occurs when expression table/views being added
        /// </summary>
        public event DatasourceAddedEventHandler DatasourceAdded {
            add {
                DatasourceAddedEventHandler handler2, handler1;
                handler1 = this.datasourceAdded;
                do {
                    handler2 = handler1;
                    DatasourceAddedEventHandler handler3 = (DatasourceAddedEventHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.datasourceAdded, handler3, handler2);
                } while (handler1 != handler2);
            }
            remove {
                DatasourceAddedEventHandler handler2, handler1;
                handler1 = this.datasourceAdded;
                do {
                    handler2 = handler1;
                    DatasourceAddedEventHandler handler3 =
                        (DatasourceAddedEventHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.datasourceAdded, handler3, handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the DatasourceAdded event.
        /// </summary>
        /// <param name = "subQuery"></param>
        /// <param name = "addedobject"></param>
        public void OnDatasourceAdded(UnionSubQuery subQuery, DataSource addedobject) {
            if (this.designMode || this.datasourceAdded == null) {
                return;
            }

            this.datasourceAdded(subQuery, addedobject);
        }

        /// <summary>
        /// 	FilterProcedure event
        /// </summary>
        private event FilterDatabaseObjectEventHandler filterProcedure;

        /// <summary>
        /// 	Occurs when a stored procedure is being added to the diagram
        /// </summary>
        public event FilterDatabaseObjectEventHandler FilterProcedure {
            add {
                this.filterProcedure = value;

                if (this.filterProcedure != null && this.QueryBuilder != null) {
                    this.queryBuilder.FilterProcedure += this.OnFilterProcedure;
                }
            }
            remove {
                this.filterProcedure = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.FilterProcedure -= this.OnFilterProcedure;
                }
            }
        }

        /// <summary>
        /// 	Raises the FilterProcedure event.
        /// </summary>
        /// <param name = "queryBuilder"></param>
        /// <param name = "objectName"></param>
        /// <param name = "visible"></param>
        public void OnFilterProcedure(QueryBuilder queryBuilder, string objectName, ref bool visible) {
            // The visible flag is passed by reference; when nothing filters, the value supplied by
            // the caller is kept.
            if (this.designMode || this.filterProcedure == null) {
                return;
            }

            this.filterProcedure(queryBuilder, objectName, ref visible);
        }

        /// <summary>
        /// 	FilterSynonym event
        /// </summary>
        private event FilterDatabaseObjectEventHandler filterSynonym;

        /// <summary>
        /// 	Occurs when a synonym is being added to the diagram
        /// </summary>
        public event FilterDatabaseObjectEventHandler FilterSynonym {
            add {
                this.filterSynonym = value;

                if (this.filterSynonym != null && this.QueryBuilder != null) {
                    this.queryBuilder.FilterSynonym += this.OnFilterSynonym;
                }
            }
            remove {
                this.filterSynonym = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.FilterSynonym -= this.OnFilterSynonym;
                }
            }
        }

        /// <summary>
        /// 	Raises the FilterSynonym event.
        /// </summary>
        /// <param name = "queryBuilder"></param>
        /// <param name = "objectName"></param>
        /// <param name = "visible"></param>
        public void OnFilterSynonym(QueryBuilder queryBuilder, string objectName, ref bool visible) {
            if (this.designMode || this.filterSynonym == null) {
                return;
            }

            this.filterSynonym(queryBuilder, objectName, ref visible);
        }

        /// <summary>
        /// 	FilterTable event
        /// </summary>
        private event FilterDatabaseObjectEventHandler filterTable;

        /// <summary>
        /// 	Occurs when a Table or Stored Proceduredata object is being added to the diagram
        /// </summary>
        public event FilterDatabaseObjectEventHandler FilterTable {
            add {
                this.filterTable = value;

                if (this.filterTable != null && this.QueryBuilder != null) {
                    this.queryBuilder.FilterTable += this.OnFilterTable;
                }
            }
            remove {
                this.filterTable = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.FilterTable -= this.OnFilterTable;
                }
            }
        }

        /// <summary>
        /// 	Raises the FilterTable event.
        /// </summary>
        /// <param name = "queryBuilder"></param>
        /// <param name = "objectName"></param>
        /// <param name = "visible"></param>
        public void OnFilterTable(QueryBuilder queryBuilder, string objectName, ref bool visible) {
            if (this.designMode || this.filterTable == null) {
                return;
            }

            this.filterTable(queryBuilder, objectName, ref visible);
        }

        /// <summary>
        /// 	FilterView event
        /// </summary>
        private event FilterDatabaseObjectEventHandler filterView;

        /// <summary>
        /// 	Occurs when a View is being added to the diagram
        /// </summary>
        public event FilterDatabaseObjectEventHandler FilterView {
            add {
                this.filterView = value;

                if (this.filterView != null && this.QueryBuilder != null) {
                    this.queryBuilder.FilterView += this.OnFilterView;
                }
            }
            remove {
                this.filterView = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.FilterView -= this.OnFilterView;
                }
            }
        }

        /// <summary>
        /// 	Raises the FilterView event.
        /// </summary>
        /// <param name = "queryBuilder"></param>
        /// <param name = "objectName"></param>
        /// <param name = "visible"></param>
        public void OnFilterView(QueryBuilder queryBuilder, string objectName, ref bool visible) {
            if (this.designMode || this.filterView == null) {
                return;
            }

            this.filterView(queryBuilder, objectName, ref visible);
        }

        /// <summary>
        /// 	Occurs when <see cref = "Link" /> is created
        /// </summary>
        public event LinkCreatedEventhandler LinkCreated {
            add {
                LinkCreatedEventhandler handler2, handler1;
                handler1 = this.linkCreated;
                do {
                    handler2 = handler1;
                    LinkCreatedEventhandler handler3 = (LinkCreatedEventhandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.linkCreated, handler3, handler2);
                } while (handler1 != handler2);
            }
            remove {
                LinkCreatedEventhandler handler2, handler1;
                handler1 = this.linkCreated;
                do {
                    handler2 = handler1;
                    LinkCreatedEventhandler handler3 = (LinkCreatedEventhandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.linkCreated, handler3, handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the LinkCreated event.
        /// </summary>
        /// <param name = "link"></param>
        public void OnLinkCreated(Link link) {
            if (this.designMode || this.linkCreated == null) {
                return;
            }

            this.linkCreated(this.queryBuilder, link);
        }

        /// <summary>
        /// 	ActiveSubQueryChanged event
        /// </summary>
        private event EventHandler activeSubQueryChanged;

        /// <summary>
        /// 	Occurs when ActiveSubQuery is changed. It could happens when ActiveSubQuery is removed; new subquery is activated; etc.
        /// </summary>
        public event EventHandler ActiveSubQueryChanged {
            add {
                this.activeSubQueryChanged = value;

                if (this.activeSubQueryChanged != null && this.QueryBuilder != null) {
                    this.queryBuilder.ActiveSubQueryChanged += this.OnActiveSubQueryChanged;
                }
            }
            remove {
                this.activeSubQueryChanged = null;

                if (this.QueryBuilder != null) {
                    this.queryBuilder.ActiveSubQueryChanged -= this.OnActiveSubQueryChanged;
                }
            }
        }

        /// <summary>
        /// 	Raises the ActiveSubQueryChanged event.
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        public void OnActiveSubQueryChanged(object sender, EventArgs e) {
            // Design mode suppresses forwarding; with no subscriber the change is ignored.
            if (this.designMode) {
                return;
            }

            if (this.activeSubQueryChanged != null) {
                this.activeSubQueryChanged(sender, e);
            }
        }

        /// <summary>
        /// 	UserDataReceived event.
        /// </summary>
        public event UserDataReceivedHandler UserDataReceived {
            add {
                UserDataReceivedHandler handler2, handler1;
                handler1 = this.userDataReceived;
                do {
                    handler2 = handler1;
                    UserDataReceivedHandler handler3 = (UserDataReceivedHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.userDataReceived, handler3, handler2);
                } while (handler1 != handler2);
            }
            remove {
                UserDataReceivedHandler handler2, handler1;
                handler1 = this.userDataReceived;
                do {
                    handler2 = handler1;
                    UserDataReceivedHandler handler3 =
                        (UserDataReceivedHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.userDataReceived, handler3, handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the UserDataReceived event.
        /// </summary>
        /// <param name = "qb"></param>
        /// <param name = "e"></param>
        public void OnUserDataReceived(QueryBuilder qb, UserDataReceivedHandlerEventArgs e) {
            if (this.designMode || this.userDataReceived == null) {
                return;
            }

            this.userDataReceived(qb, e);
        }

        /// <summary>
        /// 	Occurs when a <see cref="QueryParam">Query Params</see> is changing.
        /// </summary>
        public event QueryParamValuesChangedHandler QueryParamValuesChanged {
            add {
                QueryParamValuesChangedHandler handler2, handler1;
                handler1 = this.queryParamValuesChanged;
                do {
                    handler2 = handler1;
                    QueryParamValuesChangedHandler handler3 = (QueryParamValuesChangedHandler)Delegate.Combine(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.queryParamValuesChanged, handler3, handler2);
                } while (handler1 != handler2);
            }
            remove {
                QueryParamValuesChangedHandler handler2, handler1;
                handler1 = this.queryParamValuesChanged;
                do {
                    handler2 = handler1;
                    QueryParamValuesChangedHandler handler3 =
                        (QueryParamValuesChangedHandler)Delegate.Remove(handler2, value);
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.queryParamValuesChanged, handler3, handler2);
                } while (handler1 != handler2);
            }
        }

        /// <summary>
        /// 	Raises the QueryParamValuesChanged event.
        /// </summary>
        /// <param name = "qb"></param>
        /// <param name = "e"></param>
        public void OnQueryParamValuesChanged(QueryBuilder qb, QueryParamValuesChangedHandlerEventArgs e) {
            if (this.designMode || this.queryParamValuesChanged == null) {
                return;
            }

            this.queryParamValuesChanged(qb, e);
        }

        #endregion

        #region Tipse

        /// <summary>
        /// 	Gets the Assigned unique identificator to the <see cref = "SessionStoreItem" />, if any.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public Guid? Guid {
            // Null when the component cannot be obtained. Reading QueryBuilder may initialize it,
            // and the guid comes from the current session's HashStore, not this item's.
            get {
                if (this.QueryBuilder == null) {
                    return null;
                }

                return SessionStore.Current.HashStore.GetGuid(this.QueryBuilder, HashStoreType.QueryBuilder);
            }
        }

        /// <summary>
        /// 	Localizer of the Session
        /// </summary>
        private Localizer localizer;

        /// <summary>
        /// 	Path to the custom language files
        /// </summary>
        public string CustomLanguagePath = "~/Language Files/";

        /// <summary>
        /// 	Gets the local strings provider.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public Localizer Localizer {
            // Rebuilt only when missing or when Language differs from the localizer's language,
            // ignoring case; for example, "EN-us" against "en-US" reuses the existing localizer.
            get {
                if (this.localizer != null) {
                    this.languageChanged =
                        string.Compare(this.Language, this.localizer.currentLanguage, StringComparison.OrdinalIgnoreCase) !=
                        0;
                }

                if (this.localizer == null || this.languageChanged) {
                    string[] languages = new string[0];
                    // Empty or "auto" means the browser's Accept-Language list is used with
                    // quality suffixes removed, for example "de-DE;q=0.8" becomes "de-DE". Without
                    // a request context the exception is swallowed and the list stays empty.
                    if (String.IsNullOrEmpty(this.Language) || this.Language.ToLower() == "auto") {
                        try {
                            languages = HttpContext.Current.Request.UserLanguages;
                            if (languages != null) {
                                for (int i = 0; i < languages.Length; i++) {
                                    languages[i] = languages[i].Split(';')[0];
                                }
                            }
                        }
                        catch (Exception) {
                        }
                        ;
                    }
                    else {
                        languages = new string[] {this.Language};
                    }

                    this.languageChanged = false;
                    // Custom language settings are read from the current session store rather than
                    // from this item's own fields.
                    this.localizer = new Localizer(languages, SessionStore.Current.UseCustomLanguageFiles,
                                                   SessionStore.Current.CustomLanguagePath);
                }
                return this.localizer;
            }
        }

        /// <summary>
        /// 	Gets session id.
        /// </summary>
        /// <value>The session id.</value>
        ////////////////////////////////////////////////////////////////////////////////
        public string SessionID {
            get { return this.sessionId; }
        }

        /// <summary>
        /// 	Gets or sets the SQL.
        /// </summary>
        /// <value></value>
        public string ClientSQL { get; set; }

        public LinkManipulations AllowLinkManipulations = LinkManipulations.Allow;

        /// <summary>
        /// 	Messages holder
        /// </summary>
        private List<MessageItem> messages;

        /// <summary>
        /// 	Hasharray holder instance
        /// </summary>
        internal HashStore HashStore;

        /// <summary>
        /// 	Temporary hasharray holder instance
        /// </summary>
        internal Dictionary<Guid, int> TempStore;

        /// <summary>
        /// 	Session holder
        /// </summary>
        private readonly string sessionId;

        /// <summary>
        /// 	Exchange objects holder
        /// </summary>
        public ExchangeObject Exchange = new ExchangeObject();

        /// <summary>
        /// 	Defines the way the objects should be sorted in MetadataTree
        /// </summary>
        public ObjectsSortingType MetadataItemsSortingType = ObjectsSortingType.Alphabetical;

        /// <summary>
        /// 	Defines the way the objects should be grouped in MetadataTree
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        private ObjectsGroupingType _groupingType = ObjectsGroupingType.GroupByDatabaseObjectTypeWithNodes;

        /// <summary>
        /// 	Defines the Items count per page. Default value is 24. NOTE: All MetadataContainers attached to
        /// 	this SessionStore must have the same ItemsPerPage value.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        private int _itemsPerPage = 24;

        /// <summary>
        /// 	Defines the PreloadedPagesCount count. Default value is 3. NOTE: All MetadataContainers attached to
        /// 	this SessionStore must have the same PreloadedPagesCount value.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        private int _preloadedPagesCount = 3;

        /// <summary>
        /// 	Determines whether to show MetadataItemType.All in Grouping selecting lists in MetadataTree.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        private bool _showAllItemInGroupingSelectLists = true;

        private bool unionNavBarVisible = true;

        /// <summary>
        /// 	Clear Client Query Params state
        /// </summary>
        private List<QueryParamDto> _clientQueryParams = new List<QueryParamDto>();

        #region Constructor & Destructor

        /// <summary>
        /// 	For internal use only!
        /// </summary>
        /// <param name = "sessionId"></param>
        ////////////////////////////////////////////////////////////////////////////////
        public SessionStoreItem(string sessionId, HttpContext httpContext) {
            // The message log, stores and layout lists exist from construction, so members used
            // before Initialize do not meet null.
            this.messages = new List<MessageItem>();
            this.sessionId = sessionId;

            this.HashStore = new HashStore();
            this.TempStore = new Dictionary<Guid, int>();

            this.NeedRebindUserInit = false;
            this.languageChanged = false;

            this.CurrentLayout = new List<DataSourceLayoutDto>();
            this.LayoutToSend = new List<DataSourceLayoutDto>();
            this.Message = new MessageObject();
        }

        #endregion

        #region Session variables

        /// <summary>
        /// Returns no items unless the EnableMessageLog app setting is "true", in any case.
        /// LastItemId is then left unchanged, so the client keeps its last position.
        /// </summary>
        internal void GetNewMessages(MessagesDto messages, int LastItemId) {
            messages.Items = new List<MessageItemDto>();

            const string mode = "EnableMessageLog";

            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings[mode]) ||
                    ConfigurationManager.AppSettings[mode].ToUpper() != "TRUE") {
                return;
            }

            // LastItemId becomes the highest id seen, so the next call with it returns only newer
            // messages; with an empty log it stays equal to the input.
            int idMax = LastItemId;
            foreach (MessageItem m in this.messages) {
                if (m.Id > LastItemId) {
                    messages.Items.Add(new MessageItemDto(m));
                }
                if (idMax < m.Id) {
                    idMax = m.Id;
                }
            }
            messages.LastItemId = idMax;
        }

        /// <summary>
        /// 	For internal use only!
        /// </summary>
        /// <value>The messages.</value>
        ////////////////////////////////////////////////////////////////////////////////
        internal void MessagesAdd(MessageType type, string msg) {
            // Ids are count plus one, so they stay increasing only while messages are added and
            // never removed within one initialization.
            int Id = messages.Count + 1;
            messages.Add(new MessageItem(Id, type, msg));
        }

        public string Layout {
            get {
                // Serializes the current SQL and layout of the current session, not necessarily
                // this item, as one JSON object.
                LayoutSQL l = new LayoutSQL() {SQL = SessionStore.Current.QueryBuilder.SQL, Layout = SessionStore.Current.CurrentLayout };
                return Newtonsoft.Json.JsonConvert.SerializeObject(l);
            }
            set {
                // Null JSON fields are skipped. The SQL and layout are applied only together:
                // empty SQL or a missing layout leaves both unchanged.
                LayoutSQL layoutSql = (LayoutSQL)Newtonsoft.Json.JsonConvert.DeserializeObject(value, typeof(LayoutSQL), new Newtonsoft.Json.JsonSerializerSettings() {NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore});
                if (layoutSql != null) {
                    if (!string.IsNullOrEmpty(layoutSql.SQL) && layoutSql.Layout != null) {
                        SessionStore.Current.QueryBuilder.SyncSQL = layoutSql.SQL;
                        SessionStore.Current.LayoutToSend = layoutSql.Layout;
                    }
                }
            }
        }

        private FieldListOptions fieldListOptions = null;


        /// <summary>
        /// 	Specifies the sorting and keeping related options for Field lists.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public FieldListOptions FieldListOptions {
            // Created on first read, so a getter never returns null even after the setter assigned
            // null.
            get { return fieldListOptions ?? (fieldListOptions = new FieldListOptions()); }
            set { fieldListOptions = value; }
        }

        /// <summary>
        /// 	Defines the way the objects should be grouped in MetadataTree
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public ObjectsGroupingType GroupingType {
            get { return this._groupingType; }
            set { this._groupingType = value; }
        }

        /// <summary>
        /// 	Defines the PreloadedPagesCount count. Default value is 3. NOTE: All MetadataContainers attached to
        /// 	this SessionStore must have the same PreloadedPagesCount value.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public int PreloadedPagesCount {
            get { return this._preloadedPagesCount; }
            set { this._preloadedPagesCount = value; }
        }

        /// <summary>
        /// 	Defines the Items count per page. Default value is 24. NOTE: All MetadataContainers attached to
        /// 	this SessionStore must have the same ItemsPerPage value.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public int ItemsPerPage {
            get { return this._itemsPerPage; }
            set { this._itemsPerPage = value; }
        }

        /// <summary>
        /// 	Determines whether to show MetadataItemType.All in Grouping selecting lists in MetadataTree.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public bool ShowAllItemInGroupingSelectLists {
            get { return this._showAllItemInGroupingSelectLists; }
            set { this._showAllItemInGroupingSelectLists = value; }
        }

        #endregion Session variables

        #region Events binding

        /// <summary>
        /// Always unbinds first, so calling BindEvents repeatedly leaves each handler attached
        /// once. SQLUpdated and SqlError are always forwarded, because OnSQLUpdated and OnSqlError
        /// also record session state when no subscriber exists; the rest are attached only when a
        /// subscriber is present.
        /// </summary>
        public void BindEvents() {
            this.UnbindEvents();

            if (this.queryBuilder == null) {
                return;
            }

            this.queryBuilder.SQLUpdated += this.OnSQLUpdated;
            this.queryBuilder.SqlError += this.OnSqlError;

            if (this.activeSubQueryChanged != null) {
                this.queryBuilder.ActiveSubQueryChanged += this.OnActiveSubQueryChanged;
            }

            if (this.filterProcedure != null) {
                this.queryBuilder.FilterProcedure += this.OnFilterProcedure;
            }

            if (this.filterSynonym != null) {
                this.queryBuilder.FilterSynonym += this.OnFilterSynonym;
            }

            if (this.filterTable != null) {
                this.queryBuilder.FilterTable += this.OnFilterTable;
            }

            if (this.filterView != null) {
                this.queryBuilder.FilterView += this.OnFilterView;
            }

            if (this.customizeDatasourceCaption != null) {
                this.queryBuilder.CustomizeDatasourceCaption += this.OnCustomizeDatasourceCaption;
            }

            if (this.customizeDatasourceFieldList != null) {
                this.queryBuilder.CustomizeDatasourceFieldList += this.OnCustomizeDatasourceFieldList;
            }

            // Attached only when a subscriber exists and the component has an SQL context.
            if (this.syntaxProviderChanged != null && this.queryBuilder.SQLContext != null) {
                this.queryBuilder.SQLContext.SyntaxProviderChanged += this.OnSyntaxProviderChanged;
            }
        }

        /// <summary>
        /// Removing a handler that was never added is a no-op for events, so every handler is
        /// removed unconditionally.
        /// </summary>
        public void UnbindEvents() {
            if (this.queryBuilder == null) {
                return;
            }

            this.queryBuilder.SQLUpdated -= this.OnSQLUpdated;
            this.queryBuilder.SqlError -= this.OnSqlError;
            this.queryBuilder.ActiveSubQueryChanged -= this.OnActiveSubQueryChanged;
            this.queryBuilder.FilterProcedure -= this.OnFilterProcedure;
            this.queryBuilder.FilterSynonym -= this.OnFilterSynonym;
            this.queryBuilder.FilterTable -= this.OnFilterTable;
            this.queryBuilder.FilterView -= this.OnFilterView;
            this.queryBuilder.CustomizeDatasourceCaption -= this.OnCustomizeDatasourceCaption;
            this.queryBuilder.CustomizeDatasourceFieldList -= this.OnCustomizeDatasourceFieldList;

            // The SQL context can be null, so detaching from it is guarded.
            if (this.queryBuilder.SQLContext != null) {
                this.queryBuilder.SQLContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
            }
        }

        #endregion

        /// <summary>
        /// 	For internal use only! Gets the <see cref="PlainTextSQLBuilder"/> component.
        /// </summary>
        public PlainTextSQLBuilder PlainTextSQLBuilder {
            // Reading this may run Initialize, which also creates the component that this builder
            // wraps.
            get {
                if (!this.initialized && !this.initializeInProgress) {
                    this.Initialize();
                }
                return this.plainTextSQLBuilder;
            }
        }

        /// <summary>
        /// 	Gets the QueryBuilder component instance.
        /// </summary>
        /// <value>The query provider.</value>
        ////////////////////////////////////////////////////////////////////////////////
        public QueryBuilder QueryBuilder {
            get {
                // A disposed component counts as missing, so the next access builds a fresh one
                // and Initialize runs again.
                if (this.queryBuilder == null || (this.queryBuilder != null && this.queryBuilder.IsDisposed)) {
                    this.queryBuilder = null;
                    this.initialized = false;
                    Log.Debug("Reinit after disposing");
                }

                // In offline mode a missing connection is expected, so the connection check
                // applies only to an initialized, online component.
                if (this.initialized && this.queryBuilder != null && !this.queryBuilder.OfflineMode) {
                    // The parentheses group as (provider present AND connection null) OR syntax
                    // provider null, all alternated with a null provider. Any of these triggers
                    // Reinit, which rebuilds bindings and reruns user init on the existing
                    // component.
                    if (this.queryBuilder.MetadataProvider == null || (
                                this.queryBuilder.MetadataProvider != null &&
                                this.queryBuilder.MetadataProvider.Connection == null || this.queryBuilder.SyntaxProvider == null)) {
                        Log.Debug("Reinit after connection is lost");
                        this.Reinit();
                    }
                }

                // The in-progress flag stops recursion when code called from Initialize, such as
                // an Init handler, reads this property again.
                if (!this.initialized && !this.initializeInProgress) {
                    this.Initialize();
                }

                return this.queryBuilder;
            }
        }


        /// <summary>
        /// 	Update the CultureInfo language, which also updates the Local strings file.
        /// 	At first, look for the custom resources, otherwise look for the embedded strings files.
        /// </summary>
        /// <value>
        /// 	By default look for the environment text language value. Set "en-US" (if the language file), or 
        /// 	custom language
        /// 	(supported, if a custom path to the language file was provided)
        /// </value>
        ////////////////////////////////////////////////////////////////////////////////
        public string Language {
            get { return this.language; }
            set {
                // Case-insensitive compare; setting the same language in another case does not
                // force a new localizer.
                this.languageChanged = string.Compare(this.language, value, true) != 0;
                this.language = value;
            }
        }

        /// <summary>
        /// 	For internal use only!
        /// </summary>
        /// <value>The create component instance.</value>
        private void CreateComponentInstance() {
            var d1 = "A2D9";
            var d2 = "93CF";
            var d3 = "F01";

            // Returns early when a component already exists, so the private handlers below are
            // attached only once per component instance.
            if (this.queryBuilder != null) {
                return;
            }

            Log.Debug("SessionStoreItem - CreateComponentInstance");

            // Creation and wiring happen under a lock on this item so that concurrent requests of
            // one session do not see a component without its handlers or its PlainTextSQLBuilder.
            lock (this) {
                this.queryBuilder = new QueryBuilder();
                // The session id is formatted in front of the random product and then cut off
                // again by Substring, so only the random-derived digits reach InitWebSession.
                // Substring throws if the formatted text were shorter than the session id, which
                // cannot happen because the id itself is the prefix.
                this.queryBuilder.InitWebSession(string.Format("{0}{1}", this.sessionId, ((new Random(DateTime.Now.Millisecond).Next() / 10) * (long.Parse(d1, NumberStyles.HexNumber) - long.Parse(d2, NumberStyles.HexNumber) - long.Parse(d3, NumberStyles.HexNumber)))).Substring(this.sessionId.Length));
                // These private handlers are attached once per created component and are never
                // removed by UnbindEvents, so BindEvents cannot duplicate or drop them.
                this.queryBuilder.SQLUpdated += this.QueryBuilderSQLUpdated;
                this.queryBuilder.SqlError += this.QueryBuilderSQLError;
                this.queryBuilder.UserMessage += this.QueryBuilderUserMessage;
                this.plainTextSQLBuilder = new PlainTextSQLBuilder() {
                    QueryBuilder = this.queryBuilder
                }; 

                // Copying field list options is skipped while the SessionStore is locked; any
                // failure here is swallowed so that component creation still completes.
                try {
                    if (!SessionStore.Locked) {
                        this.queryBuilder.FieldListOptions.KeyFieldsFirst = SessionStore.Current.FieldListOptions.KeyFieldsFirst;
                        this.queryBuilder.FieldListOptions.SortType = SessionStore.Current.FieldListOptions.SortType;
                    }
                }
                catch (Exception) {}
            }
        }


        /// <summary>
        /// 	Registers in the SessionStore SQL Error occurred when building the query
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        ////////////////////////////////////////////////////////////////////////////////
        private void QueryBuilderSQLError(object sender, string sql, string error, string errortoken, Pos errortokenpos) {
            // The flag is always set; without a user SqlError handler the error is also shown to
            // the user as an error message.
            this.SQLErrorFlag = true;

            if (this.sqlError == null) {
                SessionStore.Current.Message.Error(error);
            }
        }

        /// <summary>
        /// 	Handles UserMessage event.
        /// </summary>
        private void QueryBuilderUserMessage(QueryBuilder builder, UserMessageEventArgs e) {}

        /// <summary>
        /// 	Gets or sets whether or not the SQL parsing error has been occured
        /// </summary>
        public bool SQLErrorFlag { get; set; }

        /// <summary>
        /// 	Gets or sets whether or not the LinkedObjectsButton is visible in the main screen
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public bool ShowLinkedObjectsButton { get; set; }

        /// <summary>
        /// 	Gets or sets whether or not the session keeper is enabled
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public bool DisableSessionKeeper { get; set; }

        /// <summary>
        /// 	Specifies whether UnionNavBar at the left top corner of the QueryBuilder is visible.
        /// </summary>
        /// <value>
        /// 	true if UnionNavBar is visible; otherwise, false. Default is true.
        /// </value>
        ////////////////////////////////////////////////////////////////////////////////
        public bool UnionNavBarVisible {
            get { return this.unionNavBarVisible; }
            set { this.unionNavBarVisible = value; }
        }

        /// <summary>
        /// 	HTTP Compression improves the client query building performance for the
        /// 	latency networks of 100 milliseconds and above
        /// </summary>
        private bool _httpCompressionEnabled;

        /// <summary>
        /// 	Gets a value indicating whether this <see cref = "SessionStoreItem" /> is HTTP
        /// 	compression enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if HTTP compression is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool HttpCompressionEnabled {
            get { return this._httpCompressionEnabled; }
            set { this._httpCompressionEnabled = value; }
        }

        public SqlErrorEventArgs SqlErrorEventArgs {
            get;
            set;
        }

        public bool SQLUpdatedServerFlag {
            get;
            set;
        }

        /// <summary>
        /// 	Gets or sets the client's QueryParam list, to be able to provide this info to
        /// 	the server on the client request. E.g. there is a case of the keep alive
        /// 	timout; when the session restarts and the QB component has no queryparam list,
        /// 	even though the client does. So we give this list back.
        /// </summary>
        public List<QueryParamDto> ClientQueryParams {
            get { return _clientQueryParams; }
            set { _clientQueryParams = value; }
        }

        /// <summary>
        /// 	SQLUpdated event handler
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        ////////////////////////////////////////////////////////////////////////////////
        private void QueryBuilderSQLUpdated(object sender, EventArgs e) {
            // The bare default statement does not count as an update, so the flag marks only a
            // query that has content.
            if (this.queryBuilder != null && this.queryBuilder.SQL != "Select * From") {
                this.SQLUpdatedFlag = true;
            }
        }

        /// <summary>
        /// 	Flag for MetaDataBuilder to know that query is not empty anymore
        /// </summary>
        public bool SQLUpdatedFlag;
        public bool ClientSQLUpdatedFlag;

        /// <summary>
        /// 	Represents a message to be shown to the user
        /// </summary>
        public MessageObject Message;

        /// <summary>
        /// 	Represents the plain text SQL builder to be shown to the user
        /// </summary>
        private PlainTextSQLBuilder plainTextSQLBuilder;

        /// <summary>
        /// 	Session-specific QueryBuilder component instance
        /// </summary>
        private QueryBuilder queryBuilder;

        /// <summary>
        /// 	Used to switch between the two languages support scenarios - the custom language files, or the embedded string files.
        /// </summary>
        public bool UseCustomLanguageFiles;

        /// <summary>
        /// 	Specifies should QueryLayout use default configuration or call init to configure it
        /// </summary>
        internal bool NeedRebindUserInit;

        /// <summary>
        /// 	Keeps the init handlers called on the last user initialization
        /// </summary>
        public EventHandler InitTemp;

        public int VisiblePaginationLinksCount;

        public bool PersistentConnection;

        /// <summary>
        /// 	Specifies language was changed
        /// </summary>
        private bool languageChanged;

        /// <summary>
        /// 	Specifies should FieldLists show column description or not
        /// </summary>
        public bool ShowFields;

        /// <summary>
        /// 	Gets or sets specifying the direction in which the text flows for all of the controls
        /// </summary>
        public ContentDirection Direction;

        /// <summary>
        /// 	Specifies language
        /// </summary>
        private string language;

        /// <summary>
        /// 	Specifies does SessionStore is disposing
        /// </summary>
        public bool IsDisposing;

        internal List<DataSourceLayoutDto> CurrentLayout;

        internal List<DataSourceLayoutDto> LayoutToSend;

        #region Events

        public delegate void UserDataReceivedHandler(QueryBuilder qb, UserDataReceivedHandlerEventArgs e);

        #endregion

        #region Nested type: ExchangeObject

        public class ExchangeObject {
            public object Data;
        }

        #endregion

        #region Nested type: UserDataReceivedHandlerEventArgs

        public class UserDataReceivedHandlerEventArgs : EventArgs {
            public object InputData;
            public object OutputData;
        }

        #endregion

        #region Dispose, finalize

        /// <summary>
        /// Locks like component creation so disposal cannot interleave with it. Exceptions from
        /// disposing the components or from removing the session entry are swallowed, so the entry
        /// may remain if disposal fails.
        /// </summary>
        public void Dispose() {
            lock (this) {
                this.IsDisposing = true;
                try {
                    if (this.queryBuilder != null) {
                        this.queryBuilder.Dispose();
                    }
                    if (this.plainTextSQLBuilder != null) {
                        this.plainTextSQLBuilder.Dispose();
                    }
                    // Removes the store entry even when no component was ever created.
                    SessionStore.Store.Remove(this.sessionId);
                }
                catch (Exception) {
                }
            }
        }

        #endregion

        /// <summary>
        /// 	Used to initialize the QueryBuilder event handlers; reinitialize the component on sessionend; and object disposing 
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public void Initialize() {
            Log.Debug("SessionStoreItem - Init START " + this.SessionID);
            try {
                // The message log restarts on each initialization, so MessagesAdd ids start again
                // at one and clients holding a larger LastItemId receive nothing new until ids
                // pass it.
                this.messages = new List<MessageItem>();
                this.initializeInProgress = true;

                // The QueryBuilder entries in the shared HashStore are cleared only when a new
                // component will be created, because guids handed out for the old component would
                // no longer resolve.
                if (this.queryBuilder == null) {
                    SessionStore.Current.HashStore.Clear(HashStoreType.QueryBuilder);
                    this.CreateComponentInstance();
                }

                //Session specific initializtion
                this.CurrentLayout = new List<DataSourceLayoutDto>();

                this.LayoutToSend = new List<DataSourceLayoutDto>();

                // Metadata hashes are always cleared, since a reinitialized component may present
                // different metadata objects.
                SessionStore.Current.HashStore.Clear(HashStoreType.MetaData);

                // BindEvents runs before OnUserInit so that handlers attached during user init
                // find the component already wired.
                this.BindEvents();

                //Parent Page and control specific initialization
                this.OnUserInit(new EventArgs());

                // Also reset in finally; kept here so that the in-progress flag is already false
                // if logging after the try block is reached.
                this.initializeInProgress = false;
            }
            catch (Exception ex) {
                Logger.Error("Fail QueryBuilderControl.onInit", ex);
            }
            finally {
                this.initializeInProgress = false;
                this.initialized = true;
            }

            Log.Debug("SessionStoreItem - Init END");
        }


        /// <summary>
        /// This function updates session state when session ends
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public void onSessionEnd() {
            this.onSessionEnd(null, null);
        }

        /// <summary>
        /// This function updates session state when session ends
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public void onSessionEnd(object sender, EventArgs e) {
            Log.Debug("SessionStoreItem - onSessionEnd");
            // The current session entry is deleted before disposal, and Dispose removes the store
            // entry again by session id.
            SessionStore.DeleteCurrent();
            this.Dispose();
        }

        /// <summary>
        /// This function updates session state when session start
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        private void onSessionStart(object sender, EventArgs e) {
            Log.Debug("onSessionStart");
        }

        /// <summary>
        /// 	Reinit the SessionStoreItem.
        /// </summary>
        public void Reinit() {
            if (!this.initialized || this.initializeInProgress) {
                return;
            }

            Log.Debug("SessionStoreItem - Reinit");

            // Clearing the flag first lets Initialize run its full path instead of being skipped
            // by callers that check it.
            this.initialized = false;
            this.Initialize();
        }

        private bool initialized = false;
        private bool initializeInProgress = false;

        private bool designMode = false;

        #endregion
    }
}
