/*
 * Keeps one web session's query-building state: a QueryBuilder created on first use, a
 * PlainTextSQLBuilder and a QueryTransformer bound to it, and the layout, language, message log
 * and display options that go with it. The QueryBuilder, PlainTextSQLBuilder and QueryTransformer
 * getters call Initialize when the item is not yet initialized. The QueryBuilder getter also
 * rebuilds after the builder is disposed or loses a provider, and refreshes metadata once the
 * container reports an update. CreateComponentInstance wires the builder's events to On...
 * methods. These pass each event to handlers kept in a dictionary keyed by event name and by the
 * handler's declaring type and method name. Client SQL comes in through SetSql or the Layout
 * setter, and error, update and message state is recorded on the item for callers to read
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using CyviNix.SyveVio.Web.Server;
using CyviNix.SyveVio.QueryTransformer;
using Logger = CyviNix.SyveVio.Web.Server.Logger;

namespace CyviNix.SyveVio.Web.Server
{
    using CyviNix.SyveVio.Web.Server.Models;
    /// <summary>
    /// Fields marked NonSerialized come back as defaults after deserialization, so the init flags
    /// read false and the next read of QueryBuilder, PlainTextSQLBuilder or QueryTransformer runs
    /// Initialize again on the serialized builder.
    /// </summary>
    [Serializable]
    public class SessionStoreItem : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Only empty stores and defaults are set here, and httpContext is not kept; the builder
        /// itself is created later, on the first read of one of the lazy getters.
        /// </summary>
        public SessionStoreItem(string sessionId, HttpContext httpContext)
        {
            _messages = new List<MessageItem>();
            _sessionId = sessionId;
            HashStore = new HashStore();
            TempStore = new Dictionary<Guid, int>();
            NeedRebindUserInit = false;
            _languageChanged = false;
            CurrentLayout = new LayoutDto();
            LayoutToSend = null;
            Message = new MessageObject();
        }

        #endregion Constructors

        /// <summary>
        /// Uses the field, not the QueryBuilder getter, because that getter calls this method while
        /// Updated is set and would re-enter it; clearing Updated afterwards stops the refresh from
        /// repeating on every read.
        /// </summary>
        internal void RefreshDatasourcesMetadata()
        {
            _queryBuilder.RefreshDatasourcesMetadata();
            Updated = false;
        }

        /// <summary>
        /// Returns false both when the text is unchanged and when the new SQL raised an SqlError,
        /// so false alone does not tell the two apart; true means the SQL was applied without a
        /// reported error.
        /// </summary>
        public bool SetSql(string sql)
        {
            // fix for changed text after structure updates
            var jsSql = System.Text.RegularExpressions.Regex.Replace(sql, @"\s+", " ");
            // Each whitespace run becomes one space on both sides, e.g. "SELECT a\n   FROM t" and
            // "SELECT a FROM t" compare equal and nothing is reparsed; reading PlainTextSQLBuilder
            // here may run Initialize first.
            var planSql = System.Text.RegularExpressions.Regex.Replace(PlainTextSQLBuilder.SQL, @"\s+", " ");
            if (jsSql == planSql)
            {
                return false;
            }

            // Cleared before the assignment so that only an SqlError raised while applying this
            // SQL, which QueryBuilderSQLError turns into true, decides the result.
            SQLErrorFlag = false;
            QueryBuilder.SQL = sql;
            // Hash entries for the previous query objects are dropped because the new SQL replaces
            // those objects.
            HashStore.Clear(HashStoreType.QueryBuilderObjects);
            // Editor subscribers are told after the builder has taken the SQL; their exceptions
            // are logged inside OnEditorSQLUpdated and do not change the result.
            OnEditorSQLUpdated(QueryBuilder, new EventArgs());

            return !SQLErrorFlag;
        }

        #region BeforeSqlParsingAction

        public delegate ClientSqlParsingModel BeforeSqlParsingHandler(ClientSqlParsingModel model);

        /// <summary>
        /// This method is called directly before parsing SQL request that was coming from client
        /// Can be used to modify or completely replace incoming SQL request 
        /// </summary>
        public BeforeSqlParsingHandler BeforeSqlParsingAction { get; set; }

        #endregion

        #region AfterSqlGenerationAction

        public delegate string SqlTextGenerationHandler(string sql);

        /// <summary>
        /// This method is called directly before sending generated SQL to client
        /// Can be used to modify or completely replace generated SQL.
        /// </summary>
        public SqlTextGenerationHandler AfterSqlGenerationAction { get; set; }

        #endregion

        #region properties

        /// <summary>
        /// Reading QueryBuilder may run Initialize, so null comes back only when initialization
        /// leaves no builder; otherwise the id is the hash store entry of type QueryBuilder for the
        /// current builder.
        /// </summary>
        public Guid? Guid
        {
            get
            {
                if (QueryBuilder == null)
                {
                    return null;
                }

                return HashStore.GetGuid(QueryBuilder, HashStoreType.QueryBuilder);
            }
        }

        [NonSerialized] private Localizer _localizer;

        /// <summary>
        /// The localizer is rebuilt only when none exists or when Language differs, ignoring case,
        /// from the language the existing localizer settled on.
        /// </summary>
        public Localizer Localizer
        {
            get
            {
                if (_localizer != null)
                {
                    // Recomputed on every read. This also overrides the flag that the Language
                    // assignment at the end of the previous rebuild left behind.
                    _languageChanged = !(string.Compare(Language, _localizer.currentLanguage, StringComparison.OrdinalIgnoreCase) == 0);
                }

                if (_localizer == null || _languageChanged)
                {
                    // Rebuilding is guarded by a lock on the current request's context object.
                    lock (HttpContext.Current)
                    {
                        var languages = new string[0];
                        // An empty setting or "auto" in any letter case means taking the browser's
                        // preferred languages from the request.
                        if (string.IsNullOrEmpty(Language) || Language.ToLower() == "auto")
                        {
                            try
                            {
                                languages = HttpContext.Current.Request.UserLanguages;
                                if (languages != null)
                                {
                                    //clear language weight
                                    for (var i = 0; i < languages.Length; i++)
                                    {
                                        // Quality weights are stripped, e.g. "de-DE;q=0.8" becomes
                                        // "de-DE".
                                        languages[i] = languages[i].Split(';')[0];
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure reading the header is only logged; the localizer is
                                // still built from whatever array is in hand at that point.
                                Logger.Error(ex.Message);
                            }
                        }
                        else
                        {
                            languages = new[] {Language};
                        }

                        _languageChanged = false;
                        _localizer = new Localizer(languages, UseCustomLanguageFiles, CustomLanguagePath);
                        // Language is replaced by the language the localizer actually chose, so an
                        // "auto" setting is resolved once and later rebuilds use that concrete
                        // value instead of the browser list.
                        Language = _localizer.currentLanguage;
                    }
                }

                return _localizer;
            }
        }

        public bool CreateColumnAliasesForUnnamedColumns
        {
            get { return _createColumnAliasesForUnnamedColumns; }
            set { _createColumnAliasesForUnnamedColumns = value; }
        }

        public string SessionID
        {
            get { return _sessionId; }
        }

        internal LayoutSubqueryDto LayoutToSend
        {
            get { return layoutToSend; }
            set { layoutToSend = value; }
        }

        public string ClientSQL { get; set; }

        internal ClientData ClientData = new ClientData();

        /// <summary>
        /// Builds a new SQL builder on every read with ExpandVirtualObjects set, which this class
        /// does not set on the shared PlainTextSQLBuilder, so the two texts can differ.
        /// </summary>
        public string UserObjectsSQL
        {
            get
            {
                return new PlainTextSQLBuilder
                {
                    QueryBuilder = QueryBuilder,
                    ExpandVirtualObjects = true
                }.SQL;
            }
        }

        /// <summary>
        /// Like QueryTransformer, this skips Initialize while it is running, so code called from
        /// Initialize (such as the Init handler) gets the current field, possibly null, instead of
        /// recursing.
        /// </summary>
        public PlainTextSQLBuilder PlainTextSQLBuilder
        {
            get
            {
                if (!_initialized && !_initializeInProgress)
                {
                    Initialize();
                }

                return _plainTextSQLBuilder;
            }
        }

        public CyviNix.SyveVio.QueryTransformer.QueryTransformer QueryTransformer
        {
            get
            {
                if (!_initialized && !_initializeInProgress)
                {
                    Initialize();
                }

                return queryTransformer;
            }
        }

        /// <summary>
        /// The order of checks matters. A disposed builder is dropped first, then a lost connection
        /// triggers Reinit, then a missing initialization runs Initialize, and only then is pending
        /// metadata refreshed on the builder that will be returned.
        /// </summary>
        public QueryBuilder QueryBuilder
        {
            get
            {
                if (IsDisposed())
                {
                    // Dropping the reference makes Initialize create a fresh builder through
                    // CreateComponentInstance. Setting _initialized false also makes the
                    // lost-connection check below return false, so a disposed builder is rebuilt
                    // once, not twice.
                    _queryBuilder = null;
                    _initialized = false;
                    Log.Debug("Reinit after disposing");
                }

                if (IsConnectionLost())
                {
                    Log.Debug("Reinit after connection is lost");
                    // Reinit runs Initialize again on the same builder instance; it does not
                    // create a new one.
                    Reinit();
                }

                if (!_initialized && !_initializeInProgress)
                {
                    Initialize();
                }

                // Set by the MetadataContainer.Updated handler attached in
                // CreateComponentInstance.
                if (Updated)
                {
                    RefreshDatasourcesMetadata();
                }

                return _queryBuilder;
            }
        }

        /// <summary>
        /// Also true before any builder exists, so the first QueryBuilder read takes the disposal
        /// branch and logs its message.
        /// </summary>
        public bool IsDisposed()
        {
            return _queryBuilder == null || _queryBuilder.IsDisposed;
        }

        /// <summary>
        /// Counts as lost only after initialization has completed, only for an online builder, and
        /// only when either the metadata or the syntax provider is missing; offline builders never
        /// count.
        /// </summary>
        private bool IsConnectionLost()
        {
            return _initialized && _queryBuilder != null && !_queryBuilder.OfflineMode &&
                   (_queryBuilder.MetadataProvider == null || _queryBuilder.SyntaxProvider == null);
        }

        public string Language
        {
            get { return _language; }
            set
            {
                // The comparison ignores case, so switching "EN" to "en" marks no change; the
                // Localizer getter reads this flag.
                _languageChanged = !(string.Compare(_language, value, true) == 0);
                _language = value;
            }
        }

        /// <summary>
        /// Passed to Localizer together with UseCustomLanguageFiles whenever the localizer is
        /// rebuilt.
        /// </summary>
        public string CustomLanguagePath = "~/Language Files/";

        public LinkManipulations AllowLinkManipulations = LinkManipulations.Allow;

        /// <summary>
        /// Holds an untyped Data slot that the host can keep with the session; nothing in this
        /// class reads it.
        /// </summary>
        public ExchangeObject Exchange = new ExchangeObject();

        public ObjectsSortingType MetadataItemsSortingType = ObjectsSortingType.Name;
        private int _itemsPerPage = 18;
        private int _preloadedPagesCount = 3;
        private bool _showAllItemInGroupingSelectLists = true;
        private bool _unionNavBarVisible = true;

        public class ExchangeObject
        {
            public object Data;
        }

        private List<QueryParamDto> _clientQueryParams = new List<QueryParamDto>();
        private bool _createColumnAliasesForUnnamedColumns = true;
        private int _defaultExpandLevel = 1;

        #endregion

        #region Component

        private PlainTextSQLBuilder _plainTextSQLBuilder;
        private QueryBuilder _queryBuilder;
        private CyviNix.SyveVio.QueryTransformer.QueryTransformer queryTransformer;

        public bool UseCustomLanguageFiles;

        public MessageObject Message;
        public bool ShowFields;
        public bool AutoExpandSingleNode;
        public ContentDirection Direction;
        internal bool Updated;

        #endregion

        #region private fields

        /// <summary>
        /// Initialize resets it, and the Layout setter fills its Layouts, which is what the Layout
        /// getter serialises.
        /// </summary>
        internal LayoutDto CurrentLayout;
        /// <summary>
        /// Backing field of LayoutToSend. Initialize and the constructor set it to null, and the
        /// Layout setter sets it from the incoming layout.
        /// </summary>
        internal LayoutSubqueryDto layoutToSend;
        private string _language;

        #endregion

        #region all properties

        #region internals

        /// <summary>
        /// Keyed by HashStoreType. Initialize clears the QueryBuilder entries only when it creates
        /// a builder and always clears MetaData; SetSql clears QueryBuilderObjects.
        /// </summary>
        internal HashStore HashStore;
        internal Dictionary<Guid, int> TempStore;
        public bool IsDisposing = false;
        private readonly string _sessionId;
        private FieldListOptions _fieldListOptions;
        public SQLOrderByOrders MetadataItemsSortOrder;
        public int VisiblePaginationLinksCount;
        /// <summary>
        /// Ids handed out by MessagesAdd follow this list's count, and Initialize replaces the
        /// list.
        /// </summary>
        [NonSerialized] private List<MessageItem> _messages;

        /// <summary>
        /// True after Initialize ran with no Init subscriber bound, which tells callers the Init
        /// handler still has to be attached and initialization repeated.
        /// </summary>
        internal bool NeedRebindUserInit;

        internal bool TreePathChanged;

        private bool _languageChanged;

        /// <summary>
        /// Not serialized, so a deserialized item reports itself uninitialised and the lazy getters
        /// run Initialize again.
        /// </summary>
        [NonSerialized] private bool _initialized;
        /// <summary>
        /// True while Initialize runs, so the lazy getters return fields as they are rather than
        /// calling Initialize recursively.
        /// </summary>
        [NonSerialized] private bool _initializeInProgress;
        public bool PersistentConnection;
        private string _treePath;
        private bool _disablePageReload = false;
        private bool _displayObjectsInChildNodesByDefault;
        private bool _useMsStyleGrouping = false;

        #endregion

        #region Version Stamp

        #endregion

        #region events

        private bool designMode;
        #endregion

        #region methods

        #region SQLUpdated

        public bool SQLUpdatedFlag;

        public bool ClientSQLUpdatedFlag;

        /// <summary>
        /// Ignores the exact text "Select * From", so an update that leaves the builder at that
        /// text does not raise the flag; nothing in this class clears the flag.
        /// </summary>
        private void QueryBuilderSQLUpdated(object sender, EventArgs e)
        {
            if (_queryBuilder != null && _queryBuilder.SQL != "Select * From")
            {
                SQLUpdatedFlag = true;
            }
        }
        #endregion

        /// <summary>
        /// Locks the item, as CreateComponentInstance does, so the two cannot run at once. A
        /// failure in either Dispose call is logged rather than rethrown and skips the removal from
        /// SessionStore.Store, and IsDisposing stays true afterwards.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                IsDisposing = true;
                try
                {
                    if (_queryBuilder != null)
                    {
                        _queryBuilder.Dispose();

                    }
                    if (_plainTextSQLBuilder != null)
                    {
                        _plainTextSQLBuilder.Dispose();
                    }
                    SessionStore.Store.Remove(_sessionId);
                }
                catch (Exception)
                {
                    Logger.Error("QueryBuilder dispose failed");
                }
            }
        }

        /// <summary>
        /// Creates the builder only when none exists, then resets layouts and metadata hashes, runs
        /// the Init subscriber, and finally refreshes the metadata structure when both providers
        /// are present.
        /// </summary>
        public void Initialize()
        {
            Log.Debug("SessionStoreItem - Init START " + SessionID);
            try
            {
                _messages = new List<MessageItem>();
                // While set, the lazy getters hand back fields as they are, so the Init handler
                // can configure the builder through QueryBuilder without re-entering this method.
                _initializeInProgress = true;

                // An existing builder is kept, so after Reinit the same instance keeps its SQL and
                // providers.
                if (_queryBuilder == null)
                {
                    HashStore.Clear(HashStoreType.QueryBuilder);
                    CreateComponentInstance();
                }

                CurrentLayout = new LayoutDto();
                LayoutToSend = null;

                HashStore.Clear(HashStoreType.MetaData);

                // OnUserInit calls the Init subscriber if one is bound; when none is,
                // NeedRebindUserInit is left true.
                _initializeInProgress = !OnUserInit(new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("Fail QueryBuilderControl.onInit", ex);
                throw;
            }
            finally
            {
                // Runs even when initialization throws, so a failed attempt still counts as
                // initialized and the getters do not retry on their own; another attempt comes
                // from Reinit, disposal of the builder or a lost provider.
                _initializeInProgress = false;
                _initialized = true;
            }
            try
            {
                // The metadata structure is refreshed only when both providers were supplied,
                // normally by the Init handler; otherwise this step is skipped.
                if (_queryBuilder != null &&
                    _queryBuilder.SyntaxProvider != null
                    && _queryBuilder.MetadataProvider != null
                )
                {
                    _queryBuilder.MetadataStructure.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Fail QueryBuilderControl.onInit", ex);
                // Refresh errors are logged and passed to the caller, with the item already marked
                // initialized.
                throw;
            }
            Log.Debug("SessionStoreItem - Init END");
        }

        internal void MessagesAdd(MessageType type, string msg)
        {
            // Ids start at 1 and follow the list count, e.g. with 4 messages stored the next one
            // gets id 5; because Initialize replaces the list, ids start over at 1 after it.
            var id = _messages.Count + 1;
            _messages.Add(new MessageItem(id, type, msg));

        }

        /// <summary>
        /// Fills messages with entries newer than lastItemId, so a polling client can pass back the
        /// LastItemId it received last time and get only what was added since.
        /// </summary>
        internal void GetNewMessages(MessagesDto messages, int lastItemId)
        {
            messages.Items = new List<MessageItemDto>();

            //do nothing if jsons logging wasn't turn on
            if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EnableMessageLog"]) || System.Configuration.ConfigurationManager.AppSettings["EnableMessageLog"].ToUpper() != "TRUE")
			{
				return;
			}

            // For example, with ids 1 to 5 and lastItemId 3, items 4 and 5 are returned and
            // LastItemId becomes 5; with lastItemId 7, nothing is returned and LastItemId stays 7.
            var newLastId = lastItemId;
            var lowerBound = lastItemId;
            foreach (var message in _messages)
            {
                if (message.Id > lowerBound)
                {
                    messages.Items.Add(new MessageItemDto(message));
                }

                if (newLastId < message.Id)
                {
                    newLastId = message.Id;
                }
            }
            messages.LastItemId = newLastId;
        }

        #region version

        #endregion version

        public string TreePath
        {
            get { return _treePath; }
            set
            {
                // TreePathChanged is raised only when the value actually differs and is never
                // cleared here, so whoever reads it must reset it.
                if (_treePath != value)
                {
                    TreePathChanged = true;
                }

                _treePath = value;
            }
        }

        public string Layout
        {
            get
            {
                // Packs the current SQL text and the current layouts into one JSON object; reading
                // PlainTextSQLBuilder may run Initialize first.
                return JsonConvert.SerializeObject(new LayoutSQL
                {
                    SQL = PlainTextSQLBuilder.SQL,
                    Layout = CurrentLayout.Layouts
                });
            }
            set
            {
                // Null values in the JSON are skipped, so absent members keep their LayoutSQL
                // defaults.
                var layoutSql = (LayoutSQL) JsonConvert.DeserializeObject(value, typeof (LayoutSQL),
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                if (layoutSql != null)
                {
                    var sql = layoutSql.SQL;
                    var layout = layoutSql.Layout;
                    // The SQL and the layout must both be present; otherwise the call changes
                    // nothing. The SQL goes through the QueryBuilder getter, which may initialize
                    // first, and it is applied before the layouts are stored.
                    if (!string.IsNullOrEmpty(sql) && layout != null)
                    {
                        QueryBuilder.SQL = sql;

                        CurrentLayout.Layouts = layout.Duplicate();
                        // LayoutToSend gets its own Duplicate call instead of reusing the value
                        // stored in CurrentLayout.Layouts.
                        LayoutToSend = layout.Duplicate();
                    }
                }
            }
        }

        public FieldListOptions FieldListOptions
        {
            // Created on first read, so readers never get null; assigning null makes the next read
            // create new default options.
            get { return _fieldListOptions ?? (_fieldListOptions = new FieldListOptions()); }
            set { _fieldListOptions = value; }
        }

        public int PreloadedPagesCount
        {
            get { return _preloadedPagesCount; }
            set { _preloadedPagesCount = value; }
        }

        public int ItemsPerPage
        {
            get { return _itemsPerPage; }
            set { _itemsPerPage = value; }
        }

        public bool ShowAllItemInGroupingSelectLists
        {
            get { return _showAllItemInGroupingSelectLists; }
            set { _showAllItemInGroupingSelectLists = value; }
        }


        private void CreateComponentInstance()
        {
            // Returns at once when a builder exists; Initialize and the QueryBuilder getter clear
            // the field when a new one is needed.
            if (_queryBuilder != null)
            {
                return;
            }

            Log.Debug("SessionStoreItem - CreateComponentInstance");
            lock (this)
            {
                _queryBuilder = new QueryBuilder();
                // The formatted string is the session id followed by a number built from a Random
                // seeded with the current millisecond. Substring(_sessionId.Length) then removes
                // the id again, so only the digits of that number are passed to InitWebSession.
                _queryBuilder.InitWebSession(string.Format("{0}{1}", _sessionId, 
                    (new Random(DateTime.Now.Millisecond).Next()/10 *
                     (long.Parse("A2D9", System.Globalization.NumberStyles.HexNumber) -
                      long.Parse("93CF", System.Globalization.NumberStyles.HexNumber) -
                      long.Parse("F01", System.Globalization.NumberStyles.HexNumber))))
                    .Substring(_sessionId.Length));
                _queryBuilder.SQLUpdated += QueryBuilderSQLUpdated;

                // QueryBuilderSQLError is subscribed before OnSqlError, so SQLErrorFlag is already
                // set by the time OnSqlError runs or throws for lack of subscribers.
                _queryBuilder.SqlError += QueryBuilderSQLError;
                _queryBuilder.UserMessage += QueryBuilderUserMessage;
                _queryBuilder.SQLUpdated += OnSQLUpdated;
                _queryBuilder.SqlError += OnSqlError;
                _queryBuilder.ActiveSubQueryChanged += OnActiveSubQueryChanged;

                // SyntaxProviderChanged is forwarded only when SQLContext exists at creation time;
                // a context that appears later is not wired here.
                if (_queryBuilder.SQLContext != null)
                {
                    _queryBuilder.SQLContext.SyntaxProviderChanged += OnSyntaxProviderChanged;
                }
                
                _queryBuilder.SleepModeChanged += OnSleepModeChanged;
                _queryBuilder.CustomizeDatasourceCaption += OnCustomizeDatasourceCaption;
                _queryBuilder.CustomizeDatasourceFieldList += OnCustomizeDatasourceFieldList;
                _queryBuilder.ActiveSubQueryChanged += OnActiveSubQueryChanged;

                // Only raises the flag; the metadata refresh itself waits for the next
                // QueryBuilder read.
                _queryBuilder.MetadataContainer.Updated += ((o, e) => { Updated = true; });

                _plainTextSQLBuilder = new PlainTextSQLBuilder { QueryBuilder = _queryBuilder };

                // The SQL builder and the transformer are bound to the same builder instance, so
                // changes made through any of them show in the others.
                queryTransformer = new CyviNix.SyveVio.QueryTransformer.QueryTransformer {QueryBuilder = _queryBuilder, SqlBuilder = _plainTextSQLBuilder};
                

                try
                {
                    // Field list options are copied into the builder only while SessionStore is
                    // not locked; an error here is logged and does not stop creation.
                    if (!SessionStore.Locked)
                    {
                        _queryBuilder.DataSourceOptions.KeyFieldsFirst = FieldListOptions.KeyFieldsFirst;
                        _queryBuilder.DataSourceOptions.SortType = (CyviNix.SyveVio.FieldListSortType)FieldListOptions.SortType;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("CreateComponentInstance failed", ex);
                }
            }
        }

        private void QueryBuilderSQLError(object sender, string sql, string error, string errortoken, Pos errortokenpos)
        {
            // SetSql reads this flag after assigning SQL to decide its result.
            SQLErrorFlag = true;
        }

        public bool SQLErrorFlag { get; set; }

        private void QueryBuilderUserMessage(QueryBuilder builder, UserMessageEventArgs e)
        {
        }

        public bool ShowLinkedObjectsButton { get; set; }
        public bool DisableSessionKeeper { get; set; }

        public bool UnionNavBarVisible
        {
            get { return _unionNavBarVisible; }
            set { _unionNavBarVisible = value; }
        }

        /// <summary>
        /// Holds the most recent error seen by OnSqlError, recorded whether or not any handler is
        /// subscribed.
        /// </summary>
        public SqlErrorEventArgs SqlErrorEventArgs { get; set; }
        /// <summary>
        /// Set after every OnSQLUpdated call; nothing in this class clears it.
        /// </summary>
        public bool SQLUpdatedServerFlag { get; set; }

        public List<QueryParamDto> ClientQueryParams
        {
            get { return _clientQueryParams; }
            set { _clientQueryParams = value; }
        }

        public bool DisablePageReload
        {
            get
            {
                return _disablePageReload;
            }
            set
            {
                _disablePageReload = value;
            }
        }

        public bool EnableUserFields { get; set; }

        public bool DisplayObjectsInChildNodesByDefault
        {

            get
            {
                return _displayObjectsInChildNodesByDefault;
            }
            set
            {
                _displayObjectsInChildNodesByDefault = value;
            }
        }

        public bool UseMSStyleGrouping
        {
            get
            {
                return _useMsStyleGrouping;
            }
            set
            {
                _useMsStyleGrouping = value;
            }
        }

        public int DefaultExpandLevel
        {
            get
            {
                return _defaultExpandLevel;
            }
            set
            {
                _defaultExpandLevel = value;
            }
        }

        #region Events

        #region Init Event

        [NonSerialized] private EventHandler _init;

        /// <summary>
        /// Adding removes every existing handler first, so only the latest subscriber runs. The log
        /// line reads SessionStore.Current.SessionID, so adding needs a current session.
        /// </summary>
        public event EventHandler Init
        {
            add
            {
                Logger.Debug("Bind init event " + SessionStore.Current.SessionID);
                if (_init != null)
                {
                    Delegate[] handlers = _init.GetInvocationList();
                    foreach (var d in handlers)
                    {
                        _init -= (EventHandler)d;
                    }
                }
                _init += value;
            }
            remove { _init -= value; }
        }

        /// <summary>
        /// Returns true when an Init handler ran and false when none was bound.
        /// </summary>
        protected virtual bool OnUserInit(EventArgs eventArgs)
        {
            if (_init != null)
            {
                NeedRebindUserInit = false;

                Logger.Debug("Call init handler");
                _init(this, eventArgs);
            }
            else
            {
                NeedRebindUserInit = true;
            }

            return !NeedRebindUserInit;
        }

        #endregion

        [NonSerialized]
        private Dictionary<string, Dictionary<string, object>> _events;

        /// <summary>
        /// Created on demand because _events is not serialized; a deserialized item starts with an
        /// empty store, so subscriptions to the name-keyed events must be added again.
        /// </summary>
        protected Dictionary<string, Dictionary<string, object>> Events
        {
            get
            {
                if (_events == null)
                {
                    _events = new Dictionary<string, Dictionary<string, object>>();
                }
                return _events;
            }
            set { _events = value; }
        }

        public event CustomExpressionBuilderEventHandler BeforeCustomEditCell
        {
            add { AddEvent("BeforeCustomEditCell", value); }
            remove { RemoveEvent("BeforeCustomEditCell", value); }
        }

        public event CustomExpressionBuilderEventHandler AfterCustomEditCell
        {
            add { AddEvent("AfterCustomEditCell", value); }
            remove { RemoveEvent("AfterCustomEditCell", value); }
        }

        /// <summary>
        /// Like the other dispatchers below, this returns at once while designMode is true and
        /// otherwise calls each stored handler for its event name.
        /// </summary>
        public void OnBeforeCustomEditCell(QueryColumnListItem queryColumnListItem, int conditionIndex, string expression)
        {
            if (designMode)
            {
                return;
            }
            // Handlers run in the dictionary's enumeration order, which is not specified, and an
            // exception from one stops the rest and reaches the caller.
            foreach (var ev in GetEvents("BeforeCustomEditCell"))
            {
                ((CustomExpressionBuilderEventHandler)ev).Invoke(queryColumnListItem, conditionIndex, expression);
            }
        }

        public void OnAfterCustomEditCell(QueryColumnListItem queryColumnListItem, int conditionIndex, string expression)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("AfterCustomEditCell"))
            {
                ((CustomExpressionBuilderEventHandler)ev).Invoke(queryColumnListItem, conditionIndex, expression);
            }
        }

        #region SyntaxProviderChanged
        public event EventHandler SyntaxProviderChanged
        {
            add { AddEvent("SyntaxProviderChanged", value); }
            remove { RemoveEvent("SyntaxProviderChanged", value); }
        }

        public void OnSyntaxProviderChanged(object sender, EventArgs e)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("SyntaxProviderChanged"))
            {
                ((EventHandler)ev).Invoke(sender, e);
            }
        }

        #endregion

        #region QueryColumnListItemChanged
        public event QueryColumnListItemChangedHandler QueryColumnListItemChanged
        {
            add { AddEvent("QueryColumnListItemChanged", value); }
            remove { RemoveEvent("QueryColumnListItemChanged", value); }
        }

        public void OnCriteriaItemChanged(QueryColumnListItem criteriaItem)
        {
            if (designMode)
            {
                return;
            }
            // The builder field is passed as sender directly rather than through the getter, so
            // raising this event never triggers initialization.
            foreach (var ev in GetEvents("QueryColumnListItemChanged"))
            {
                ((QueryColumnListItemChangedHandler)ev).Invoke(_queryBuilder, criteriaItem);
            }
        }

        #endregion

        #region SqlError

        public event SqlErrorEvenHandler SqlError
        {
            add { AddEvent("SqlError", value); }
            remove { RemoveEvent("SqlError", value); }
        }

        public void OnSqlError(object sender, string sql, string error, string errorToken, Pos errorTokenPos)
        {
            if (designMode)
            {
                return;
            }

            // The details are stored before any handler runs, so SqlErrorEventArgs is current even
            // when the method throws below.
            SqlErrorEventArgs = new SqlErrorEventArgs
            {
                SQL = sql,
                Error = error,
                ErrorToken = errorToken,
                ErrorTokenPos = errorTokenPos
            };



            var evs = GetEvents("SqlError");

            if (evs.Count > 0)
            {
                foreach (var ev in evs)
                {
                    ((SqlErrorEvenHandler)ev).Invoke(_queryBuilder, sql, error, errorToken, errorTokenPos);
                }
            }
            else
            {
                // With no SqlError subscriber the error is turned into an SQLParsingException
                // carrying the error token and its position.
                throw new SQLParsingException(error, errorToken)
                {
                    ErrorPos = errorTokenPos
                };
            }
        }

        #endregion

        #region UserMessage

        public event UserMessageEventHandler UserMessage
        {
            add { AddEvent("UserMessage", value); }
            remove { RemoveEvent("UserMessage", value); }
        }

        public void OnUserMessage(QueryBuilder builder, UserMessageEventArgs eventArgs)
        {
            if (designMode)
            {
                return;
            }
            var evs = GetEvents("UserMessage");

            if (evs.Count > 0)
            {
                foreach (var ev in evs)
                {
                    ((UserMessageEventHandler)ev).Invoke(builder, eventArgs);
                }
            }
            else
            {
                // With no UserMessage subscriber the text is recorded as a warning on Message.
                Message.Warning(eventArgs.Message);
            }
        }

        #endregion

        public event EventHandler SleepModeChanged
        {
            add { AddEvent("SleepModeChanged", value); }
            remove { RemoveEvent("SleepModeChanged", value); }
        }

        private void OnSleepModeChanged(object sender, EventArgs eventArgs)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("SleepModeChanged"))
            {
                ((EventHandler)ev).Invoke(sender, eventArgs);
            }
        }

        #region SQLUpdated
        
        [NonSerialized]
        private ClientEventHandler _clientSQLUpdated;

        public event ClientEventHandler ClientSQLUpdated
        {
            // ClientSQLUpdated and EditorSQLUpdated use plain multicast delegates instead of the
            // name-keyed store, so the same method can be added more than once and each addition
            // runs.
            add { _clientSQLUpdated += value; }
            remove { _clientSQLUpdated -= value; }
        }

        [NonSerialized]
        private EditorSQLUpdatedHandler _editorSQLUpdated;

        public event EditorSQLUpdatedHandler EditorSQLUpdated
        {
            add { _editorSQLUpdated += value; }
            remove { _editorSQLUpdated -= value; }
        }

        public event ClientEventHandler SQLUpdated
        {
            add { AddEvent("SQLUpdated", value); }
            remove { RemoveEvent("SQLUpdated", value); }
        }

        /// <summary>
        ///  Occurs in queryBuilder when SQL is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSQLUpdated(object sender, EventArgs e)
        {
            // Each handler gets its own try, so one failing handler is logged and the rest still
            // run; SQLUpdatedServerFlag is set afterwards even when designMode skips the handlers.
            if (!designMode)
            {
                foreach (var ev in GetEvents("SQLUpdated"))
                {
                    try
                    {
                        ((ClientEventHandler)ev).Invoke(sender, e, ClientData);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("OnSQLUpdated event error", ex);
                    }
                }

            }
            SQLUpdatedServerFlag = true;
        }

        /// <summary>
        /// Occurs in client when SQL is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClientSQLUpdated(object sender, EventArgs e)
        {
            // One try wraps the whole multicast call, so a throw from one subscriber skips the
            // ones after it; the exception is logged, not rethrown.
            if (_clientSQLUpdated == null)
                return;

            try
            {
                _clientSQLUpdated(sender, e, ClientData);
            }
            catch (Exception ex)
            {
                Logger.Error("OnClientSQLUpdated event error", ex);
            }

        }

        public void OnEditorSQLUpdated(object sender, EventArgs e)
        {
            // Called from SetSql after the builder takes new SQL; as in OnClientSQLUpdated, a
            // throwing subscriber stops the rest and is only logged.
            if (_editorSQLUpdated == null)
                return;

            try
            {
                _editorSQLUpdated(sender, e, ClientData);
            }
            catch (Exception ex)
            {
                Logger.Error("OnEditorSQLUpdated event error", ex);
            }
        }

        #endregion SQLUpdated

        public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption
        {
            add { AddEvent("CustomizeDatasourceCaption", value); }
            remove { RemoveEvent("CustomizeDatasourceCaption", value); }
        }

        public void OnCustomizeDatasourceCaption(DataSource datasource, ref string caption)
        {
            if (designMode)
            {
                return;
            }
            // caption is passed by ref through each handler in turn, so each one sees the change
            // made by the previous one and the caller gets the last value.
            foreach (var ev in GetEvents("CustomizeDatasourceCaption"))
            {
                ((CustomizeDatasourceCaptionEventHandler)ev).Invoke(datasource, ref caption);
            }
        }


        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceFieldList
        {
            add { AddEvent("CustomizeDatasourceFieldList", value); }
            remove { RemoveEvent("CustomizeDatasourceFieldList", value); }
        }

        public void OnCustomizeDatasourceFieldList(DataSource datasource, MetadataList fieldList)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("CustomizeDatasourceFieldList"))
            {
                ((CustomizeDatasourceFieldListEventHandler)ev).Invoke(datasource, fieldList);
            }
        }

        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceControlFieldList
        {
            add { AddEvent("CustomizeDatasourceControlFieldList", value); }
            remove { RemoveEvent("CustomizeDatasourceControlFieldList", value); }
        }

        /// <summary>
        /// Kept under its own event name, so subscribing to CustomizeDatasourceFieldList does not
        /// subscribe to this event, although both use the same handler type.
        /// </summary>
        public void OnCustomizeDatasourceControlFieldList(DataSource datasource, MetadataList fieldList)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("CustomizeDatasourceControlFieldList"))
            {
                ((CustomizeDatasourceFieldListEventHandler)ev).Invoke(datasource, fieldList);
            }
        }

        public event DatasourceFieldAddedEventHandler DatasourceFieldAdded
        {
            add { AddEvent("DatasourceFieldAdded", value); }
            remove { RemoveEvent("DatasourceFieldAdded", value); }
        }
        /// <summary>
        /// Builds the same key as AddEvent, so any delegate to the same declaring type and method
        /// removes the stored handler, whatever its target object; delegates without a declaring
        /// type are ignored.
        /// </summary>
        private void RemoveEvent(string eventName, Delegate handler)
        {
            if (handler == null || handler.Method == null || handler.Method.DeclaringType == null)
            {
                return;
            }

            // For member functions, the key is the declaring class name + "." + the method name
            var key = handler.Method.DeclaringType.FullName + "." + handler.Method.Name;

            RemoveEvent(eventName, key);
        }

        /// <summary>
        /// Each missing level returns silently. Removing a handler leaves the inner dictionary in
        /// place, even when it becomes empty.
        /// </summary>
        private void RemoveEvent(string eventName, string key)
        {
            if (!Events.ContainsKey(eventName))
            {
                return;
            }

            if (Events[eventName] == null)
            {
                return;
            }

            if (!Events[eventName].ContainsKey(key))
            {
                return;
            }

            Events[eventName].Remove(key);
        }

        /// <summary>
        /// True whenever the name has an entry, including an empty one; GetEvents creates an entry
        /// on first dispatch, so after an event has been raised once this reports true even with no
        /// subscribers.
        /// </summary>
        public bool HasEventHandler(string eventName)
        {
            return Events.ContainsKey(eventName);
        }

        private void AddEvent(string eventName, Delegate handler)
        {
            if (handler == null || handler.Method == null || handler.Method.DeclaringType == null)
            {
                return;
            }

            // For member functions, the key is the declaring class name + "." + the method name
            var key = handler.Method.DeclaringType.FullName + "." + handler.Method.Name;

            AddEvent(eventName, key, handler);
        }

        /// <summary>
        /// Creates the event-name entry and its inner dictionary when missing, then stores the
        /// handler, replacing any earlier handler with the same key.
        /// </summary>
        private void AddEvent(string eventName, string key, Delegate handler)
        {
            //make eventName key exist
            if (!Events.ContainsKey(eventName))
            {
                Events.Add(eventName, null);
            }

            //make events dictionary exist
            if (Events[eventName] == null)
            {
                Events[eventName] = new Dictionary<string, object>();
            }

            //add key is easy if not exist
            if (!Events[eventName].ContainsKey(key))
            {
                Events[eventName].Add(key, null);
            }

            Events[eventName][key] = handler;
        }

        public void OnDatasourceFieldAdded(UnionSubQuery unionSubQuery, DataSource datasource, MetadataField field, QueryColumnListItem criteriaItem)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("DatasourceFieldAdded"))
            {
                ((DatasourceFieldAddedEventHandler)ev).Invoke(datasource, field, criteriaItem);
            }
        }

        /// <summary>
        /// Unknown names get an empty entry. Non-null handlers are copied into a new list, so a
        /// handler may subscribe or unsubscribe during dispatch without breaking the loop that is
        /// running.
        /// </summary>
        private List<object> GetEvents(string eventName)
        {
            if (!Events.ContainsKey(eventName))
            {
                Events.Add(eventName, new Dictionary<string, object>());
            }
            var result = new List<object>();
            foreach (var ev in Events[eventName].Values)
            {
                if (ev != null)
                {
                    result.Add(ev);
                }
            }
            return result;
        }

        /// <summary>
        /// Occurs when datasource fields is removed after structure update.
        /// </summary>
        public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved
        {
            add { AddEvent("DatasourceFieldRemoved", value); }
            remove { RemoveEvent("DatasourceFieldRemoved", value); }
        }

        public void OnDatasourceFieldRemoved(DataSource datasource, MetadataField field)
        {
            if (designMode)
            {
                return;
            }
            // Unlike most dispatchers here, each handler runs in its own try, so one failure is
            // logged and the remaining handlers still run.
            foreach (var ev in GetEvents("DatasourceFieldRemoved"))
            {
                try
                {
                    ((DatasourceFieldRemovedEventHandler)ev).Invoke(datasource, field);
                }
                catch (Exception e)
                {
                    Logger.Error("OnDatasourceFieldRemoved event error", e);
                }
            }
        }

        public event System.EventHandler CriteriaBuilderChanged
        {
            add { AddEvent("CriteriaBuilderChanged", value); }
            remove { RemoveEvent("CriteriaBuilderChanged", value); }
        }

        /// <summary>
        /// Handlers receive this item as sender and a new, empty EventArgs.
        /// </summary>
        public void OnCriteriaBuilderChanged()
        {
            if (designMode)
            {
                return;
            }

            var evs = GetEvents("CriteriaBuilderChanged");
            foreach (var ev in evs)
            {
                ((EventHandler)ev).Invoke(this, new EventArgs());
            }
        }

        public event CriteriaBuilderErrorEventHandler CriteriaBuilderError
        {
            add { AddEvent("CriteriaBuilderError", value); }
            remove { RemoveEvent("CriteriaBuilderError", value); }
        }

        /// <summary>
        /// The exception is passed to handlers rather than thrown; with no subscribers it is
        /// dropped.
        /// </summary>
        public void OnCriteriaBuilderError(Exception e)
        {
            if (designMode)
            {
                return;
            }

            var evs = GetEvents("CriteriaBuilderError");
            foreach (var ev in evs)
            {
                ((CriteriaBuilderErrorEventHandler)ev).Invoke(this, e);
            }
        }

        #region LinkCreated


        public event LinkCreatedEventhandler LinkCreated
        {
            add { AddEvent("LinkCreated", value); }
            remove { RemoveEvent("LinkCreated", value); }
        }

        #endregion

        #region LinkChanged

        public event LinkChangedEventHandler LinkChanged
        {
            add { AddEvent("LinkChanged", value); }
            remove { RemoveEvent("LinkChanged", value); }
        }

        #endregion

        #region LinkDeleted

        public event LinkDeletedEventHandler LinkDeleted
        {
            add { AddEvent("LinkDeleted", value); }
            remove { RemoveEvent("LinkDeleted", value); }
        }

        #endregion

        /// <summary>
        /// Like LinkDeleted and LinkChanged, there is no exception handling here, so a throwing
        /// handler stops the rest and the exception reaches the caller.
        /// </summary>
        public void OnLinkCreated(Link link)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("LinkCreated"))
            {
                ((LinkCreatedEventhandler)ev).Invoke(link);
            }
        }

        public void OnLinkDeleted(Link link)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("LinkDeleted"))
            {
                ((LinkDeletedEventHandler)ev).Invoke(link);
            }
        }

        public void OnLinkChanged(Link link)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("LinkChanged"))
            {
                ((LinkChangedEventHandler)ev).Invoke(link);
            }
        }

        public event EventHandler ActiveSubQueryChanged
        {
            add { AddEvent("ActiveSubQueryChanged", value); }
            remove { RemoveEvent("ActiveSubQueryChanged", value); }
        }

        public void OnActiveSubQueryChanged(object sender, EventArgs e)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("ActiveSubQueryChanged"))
            {
                ((EventHandler)ev).Invoke(sender, e);
            }
        }


        #region DatasourceAdded

        public event DatasourceAddedEventHandler DatasourceAdded
        {
            add { AddEvent("DatasourceAdded", value); }
            remove { RemoveEvent("DatasourceAdded", value); }
        }

        public void OnDatasourceAdded(UnionSubQuery subQuery, DataSource addedobject)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("DatasourceAdded"))
            {
                ((DatasourceAddedEventHandler)ev).Invoke(subQuery, addedobject);
            }
        }

        #endregion
        #endregion Events

        #region preparsing data event

        /// <summary>
        /// All handlers share one args object, so a later handler sees the OutputData left by an
        /// earlier one, and the caller reads the final value.
        /// </summary>
        public class UserDataReceivedHandlerEventArgs : EventArgs
        {
            public object InputData;
            public object OutputData;
        }

        public delegate void UserDataReceivedHandler(QueryBuilder qb, UserDataReceivedHandlerEventArgs e);

        public event UserDataReceivedHandler UserDataReceived
        {
            add { AddEvent("UserDataReceived", value); }
            remove { RemoveEvent("UserDataReceived", value); }
        }

        public void OnUserDataReceived(QueryBuilder qb, UserDataReceivedHandlerEventArgs e)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("UserDataReceived"))
            {
                ((UserDataReceivedHandler)ev).Invoke(qb, e);
            }
        }

        #endregion

        #region QueryParamValueChanged

        public event QueryParamValuesChangedHandler QueryParamValuesChanged

        {
            add { AddEvent("QueryParamValuesChanged", value); }
            remove { RemoveEvent("QueryParamValuesChanged", value); }
        }

        #endregion QueryParamValueChanged


        /// <summary>
        /// Handlers receive the builder and args passed in, not this item's own QueryBuilder, so
        /// the caller decides which builder is reported.
        /// </summary>
        public void OnQueryParamValuesChanged(QueryBuilder qb, QueryParamValuesChangedHandlerEventArgs e)
        {
            if (designMode)
            {
                return;
            }
            foreach (var ev in GetEvents("QueryParamValuesChanged"))
            {
                ((QueryParamValuesChangedHandler)ev).Invoke(qb, e);
            }
        }

        #region propertyChanged event
        #endregion

        #endregion methods

        #endregion

        /// <summary>
        /// Does nothing before the first initialization or while one is running. Otherwise it
        /// forces Initialize on the existing builder, which reruns the Init handler and the
        /// metadata refresh but keeps the same builder instance.
        /// </summary>
        public void Reinit()
        {
            if (!_initialized || _initializeInProgress)
            {
                return;
            }

            Log.Debug("SessionStoreItem - Reinit");
            _initialized = false;
            Initialize();
        }

    }
}
