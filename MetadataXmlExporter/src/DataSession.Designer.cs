using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

[ToolboxItem(false)]
internal class DataSession : ChangeNotifier {
    private ControlModel _query;
    private NodeCursor _executor;
    private ControlModel _countQuery;
    private NodeCursor _countExecutor;
    private ControlBase _connection;
    private DbComponent _database;
    private EmitInfo _configuration;
    private TextEmitter _primarySlot;
    private TextEmitter _secondarySlot;
    private TextEmitter _tertiarySlot;
    private TextEmitter _readOnlySlot;
    private TextEmitter _hiddenSlot;
    private TextEmitter _sortSlot;
    private ClauseCollection2 _refreshList;
    private ClauseCollection2 _insertList;
    private ClauseCollection2 _updateList;
    private ClauseCollection2 _deleteList;
    private bool _pendingReset;

    internal event EventHandler StateChanged;

    protected ControlModel Query {
        get {
            return GetQuery();
        }
    }

    protected NodeCursor Executor {
        get {
            return GetExecutor();
        }
    }

    protected ControlModel CountQuery {
        get {
            return GetCountQuery();
        }
    }

    protected NodeCursor CountExecutor {
        get {
            return GetCountExecutor();
        }
    }

    internal ControlBase Connection {
        get {
            return _connection;
        }
        set {
            SetConnection(value);
        }
    }

    internal DbComponent Database {
        get {
            return _database;
        }
        set {
            SetDatabase(value);
        }
    }

    public EmitInfo Configuration {
        get {
            return _configuration;
        }
        set {
            SetConfiguration(value);
        }
    }

    internal TextEmitter PrimarySlot {
        get {
            return _primarySlot;
        }
        set {
            SetPrimarySlot(value);
        }
    }

    internal TextEmitter SecondarySlot {
        get {
            return _secondarySlot;
        }
        set {
            SetSecondarySlot(value);
        }
    }

    internal TextEmitter TertiarySlot {
        get {
            return _tertiarySlot;
        }
        set {
            SetTertiarySlot(value);
        }
    }

    internal TextEmitter ReadOnlySlot {
        get {
            return _readOnlySlot;
        }
        set {
            SetReadOnlySlot(value);
        }
    }

    internal TextEmitter HiddenSlot {
        get {
            return _hiddenSlot;
        }
        set {
            SetHiddenSlot(value);
        }
    }

    internal TextEmitter SortSlot {
        get {
            return _sortSlot;
        }
        set {
            SetSortSlot(value);
        }
    }

    private Hashtable _listeners = new Hashtable();

    public DataSession(ChangeNotifier owner) : base(owner) {
        _pendingReset = false;
        _connection = null;
        _database = null;
        _configuration = null;
        _primarySlot = new SilentEmitter(this);
        _secondarySlot = new SilentEmitter(this);
        _secondarySlot.Unit = Format.Compact;
        _tertiarySlot = new SilentEmitter(this);
        _tertiarySlot.Unit = Format.Default;
        _readOnlySlot = new SilentEmitter(this);
        _readOnlySlot.Enabled = false;
        _readOnlySlot.Bold = true;
        _readOnlySlot.Italic = true;
        _hiddenSlot = new SilentEmitter(this);
        _hiddenSlot.Enabled = false;
        _hiddenSlot.Bold = true;
        _hiddenSlot.Italic = true;
        _hiddenSlot.Unit = Format.Default;
        _sortSlot = new SilentEmitter(this);
        _sortSlot.Unit = Format.Default;
    }

    public override void Dispose() {
        if (_connection != null) {
            _connection.Disposed -= OnConnectionDisposed;
            _connection.Changed -= OnConnectionChanged;
        }
        if (_database != null) {
            _database.Opened -= OnDatabaseOpened;
        }
        _sortSlot.Dispose();
        _hiddenSlot.Dispose();
        _readOnlySlot.Dispose();
        _tertiarySlot.Dispose();
        _secondarySlot.Dispose();
        _primarySlot.Dispose();
        ClearRefreshList();
        ClearChangeLists();
        base.Dispose();
    }

    ~DataSession() {
    }

    internal void RegisterListener(ExtendableComponent listener) {
        _listeners[listener] = 0;
    }

    internal void UnregisterListener(ExtendableComponent listener) {
        _listeners.Remove(listener);
    }

    private ControlModel GetQuery() {
        if (_query == null) {
            _query = Connection.CreateModel();
        }
        return _query;
    }

    private NodeCursor GetExecutor() {
        if (_executor == null) {
            _executor = Connection.CreatePresenter(Query, this);
        }
        return _executor;
    }

    private ControlModel GetCountQuery() {
        if (_countQuery == null) {
            _countQuery = Connection.CreateModel();
        }
        return _countQuery;
    }

    private NodeCursor GetCountExecutor() {
        if (_countExecutor == null) {
            _countExecutor = Connection.CreatePresenter(CountQuery, this);
        }
        return _countExecutor;
    }

    private void SetConnection(ControlBase value) {
        if (ReferenceEquals(_connection, value)) {
            return;
        }
        AddSuspension();
        try {
            if (_connection != null) {
                _connection.Disposed -= OnConnectionDisposed;
                _connection.Changed -= OnConnectionChanged;
            }
            _connection = value;
            if (_connection != null) {
                _connection.Disposed += OnConnectionDisposed;
                _connection.Changed += OnConnectionChanged;
            }
            InvalidateLists();
        } finally {
            Resume();
        }
    }

    private void SetDatabase(DbComponent value) {
        if (ReferenceEquals(_database, value)) {
            return;
        }
        if (_database != null) {
            _database.Opened -= OnDatabaseOpened;
        }
        _database = value;
        if (_database != null) {
            _database.Opened += OnDatabaseOpened;
        }
        Suspend();
    }

    private void OnDatabaseOpened(object sender, EventArgs args) {
        if (_connection != null) {
            _connection.OnInitialize();
        }
    }

    private void SetConfiguration(EmitInfo value) {
        if (ReferenceEquals(_configuration, value)) {
            return;
        }
        _configuration = value;
        Suspend();
    }

    private void OnConnectionDisposed(object sender, EventArgs args) {
        Connection = null;
    }

    private void SetPrimarySlot(TextEmitter value) {
        if (ReferenceEquals(_primarySlot, value)) {
            return;
        }
        _primarySlot.OnSourceChanged(value);
        Suspend();
    }

    private void SetSecondarySlot(TextEmitter value) {
        if (ReferenceEquals(_secondarySlot, value)) {
            return;
        }
        _secondarySlot.OnSourceChanged(value);
        Suspend();
    }

    private void SetTertiarySlot(TextEmitter value) {
        if (ReferenceEquals(_tertiarySlot, value)) {
            return;
        }
        _tertiarySlot.OnSourceChanged(value);
        Suspend();
    }

    private void SetReadOnlySlot(TextEmitter value) {
        if (ReferenceEquals(_readOnlySlot, value)) {
            return;
        }
        _readOnlySlot.OnSourceChanged(value);
        Suspend();
    }

    private void SetHiddenSlot(TextEmitter value) {
        if (ReferenceEquals(_hiddenSlot, value)) {
            return;
        }
        _hiddenSlot.OnSourceChanged(value);
        Suspend();
    }

    private void SetSortSlot(TextEmitter value) {
        if (ReferenceEquals(_sortSlot, value)) {
            return;
        }
        _sortSlot.OnSourceChanged(value);
        Suspend();
    }

    internal DerivedNode SelectItem(string text) {
        if (Connection == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(text);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyHeader(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadHeader();
                }
                Cell cell = cursor.Depth != -1 ? model.GetToken(cursor.Depth) : null;
                throw new ResourceLoadException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58451), SqlHelpers.ParseError), cell);
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    internal BlockNode SelectItemList(string text) {
        if (Connection == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(text);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyOutline(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadOutline();
                }
                Cell cell = cursor.Depth != -1 ? model.GetToken(cursor.Depth) : null;
                throw new ResourceLoadException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58451), SqlHelpers.ParseError), cell);
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    public CasedTextNode LookupObjectName(string name) {
        if (Connection == null) {
            return new CasedTextNode(this, name, false);
        }
        if (string.IsNullOrEmpty(name)) {
            return null;
        }
        ControlModel model = Query;
        lock (model) {
            model.Tokenize(name);
            NodeCursor cursor = Executor;
            Node root = SqlHelpers.Nodes.CreateNode(null, 0);
            try {
                root.Enter();
                ItemList2 items = SqlHelpers.ItemLists.CreateList();
                try {
                    items.AddItem(root);
                    cursor.ApplyShadow(items);
                    cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                    if (items.Count != 0) {
                        cursor.Reset((Node)items[0]);
                        cursor.Next();
                        return cursor.ReadShadow();
                    }
                    return null;
                } finally {
                    SqlHelpers.ItemLists.ResetList(items);
                }
            } finally {
                root.Leave();
            }
        }
    }

    public CasedTextNode LookupObjectNameOrQualified(string name) {
        CasedTextNode result = LookupObjectName(name);
        if (result == null) {
            result = LookupObjectName(Connection.Title + name + Connection.Caption);
        }
        if (result == null) {
            result = LookupObjectName(SqlHelpers.QuoteWith(name, Connection.Title, Connection.Caption));
        }
        return result;
    }

    internal ClauseList2 LookupTable(string name) {
        if (Connection == null) {
            ClauseList2 list = new ClauseList2(this);
            list.AppendNamedTerm(name, false);
            return list;
        }
        if (string.IsNullOrEmpty(name)) {
            return null;
        }
        ControlModel model = CountQuery;
        lock (model) {
            model.Tokenize(name);
            NodeCursor cursor = CountExecutor;
            Node root = SqlHelpers.Nodes.CreateNode(null, 0);
            try {
                root.Enter();
                ItemList2 items = SqlHelpers.ItemLists.CreateList();
                try {
                    items.AddItem(root);
                    cursor.ApplyBody(items);
                    cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                    if (items.Count != 0) {
                        cursor.Reset((Node)items[0]);
                        cursor.Next();
                        return cursor.ReadBody();
                    }
                    return null;
                } finally {
                    SqlHelpers.ItemLists.ResetList(items);
                }
            } finally {
                root.Leave();
            }
        }
    }

    internal ClauseList2 LookupTableOrQualified(string name) {
        if (string.IsNullOrEmpty(name)) {
            return null;
        }
        ClauseList2 result = LookupTable(name);
        if (result == null) {
            result = LookupTable(Connection.Title + name + Connection.Caption);
        }
        return result;
    }

    internal TableReference LookupSource(string name) {
        if (Connection == null) {
            TableReference table = new TableReference(this);
            table.AppendNamedTerm(name, false);
            return table;
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(name);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyBody(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadBody();
                }
                return null;
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    internal TableReference LookupSourceOrQualified(string name) {
        if (string.IsNullOrEmpty(name)) {
            return null;
        }
        TableReference result = LookupSource(name);
        if (result == null) {
            result = LookupSource(Connection.Title + name + Connection.Caption);
        }
        return result;
    }

    internal SqlExpression SelectResultFor(string text) {
        if (Connection == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(text);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyFooter(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadFooter();
                }
                Cell cell = cursor.Depth != -1 ? model.GetToken(cursor.Depth) : null;
                throw new ResourceLoadException(StringDecoder.Decode("", 62890), cell);
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    internal SqlNode2 SelectFirst(string text) {
        if (Connection == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(text);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyBorder(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadBorder();
                }
                return null;
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    internal SqlExpression FindSelect(string text) {
        return FindSelectFull(text, true, false);
    }

    internal SqlExpression FindSelectWithFlag(string text, bool active) {
        return FindSelectFull(text, active, false);
    }

    internal SqlExpression FindSelectFull(string text, bool active, bool marked) {
        if (Connection == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(text);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        cursor.IsActive = active;
        cursor.IsMarked = marked;
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyMargin(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadMargin();
                }
                return null;
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    internal SqlNode SelectScalar(string text) {
        if (Connection == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
        }
        ControlModel model = Connection.CreateModel();
        model.Tokenize(text);
        NodeCursor cursor = Connection.CreatePresenter(model, this);
        Node root = SqlHelpers.Nodes.CreateNode(null, 0);
        try {
            root.Enter();
            ItemList2 items = SqlHelpers.ItemLists.CreateList();
            try {
                items.AddItem(root);
                cursor.ApplyPadding(items);
                cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                if (items.Count != 0) {
                    cursor.Reset((Node)items[0]);
                    cursor.Next();
                    return cursor.ReadPadding();
                }
                Cell cell = cursor.Depth != -1 ? model.GetToken(cursor.Depth) : null;
                throw new ResourceLoadException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61193), SqlHelpers.NameExpectedError), cell);
            } finally {
                SqlHelpers.ItemLists.ResetList(items);
            }
        } finally {
            root.Leave();
        }
    }

    internal ObjectReference CreateJoin(string tableName, string alias) {
        TableReference table = LookupSourceOrQualified(tableName);
        if (table == null) {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
        }
        ObjectReference reference = new ObjectReference(this);
        reference.FromObj = table;
        reference.FromObj.Source = reference;
        if (!string.IsNullOrEmpty(alias)) {
            reference.Alias = new ValueCheckExpression(this);
            reference.Alias.Alias = LookupObjectNameOrQualified(alias);
        }
        return reference;
    }

    internal ObjectReference CreateJoinOnTable(ClauseList2 items, CasedTextNode alias) {
        ObjectReference reference = new ObjectReference(this);
        reference.FromObj = new TableReference(this);
        if (items != null) {
            reference.FromObj.CopyFrom(items);
        }
        reference.FromObj.Source = reference;
        if (alias != null) {
            reference.Alias = new ValueCheckExpression(this);
            reference.Alias.Alias = alias.CloneCasedText(this);
        }
        return reference;
    }

    internal ObjectReference CreateJoinFromContext(ReportItem item, CasedTextNode alias) {
        ObjectReference reference = new ObjectReference(this);
        reference.FromObj = new TableReference(this);
        reference.FromObj.CopyFrom(item.Reference);
        reference.FromObj.Source = reference;
        reference.Source = item;
        if (alias != null) {
            reference.Alias = new ValueCheckExpression(this);
            reference.Alias.Alias = alias.CloneCasedText(this);
        }
        return reference;
    }

    internal void NotifyListChanged(ClauseCollection2 list) {
        if (Connection != null) {
            Connection.EmitTo(this, list);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyAdded(EmitInfo info, FilterRuleList rules, ClauseList2 items) {
        if (Connection != null) {
            Connection.EmitBinding(this, info, rules, items);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyRemoved(EmitInfo info, FilterRuleList rules, ClauseList2 items) {
        if (Connection != null) {
            Connection.EmitSummary(this, info, rules, items);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyMoved(EmitInfo info, ClauseList2 items) {
        if (Connection != null) {
            Connection.OnEmit(this, info, items);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyStructureChanged(ProcedureNode node) {
        if (Connection != null) {
            Connection.ProcessProcedure(this, node);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyDataChanged(FunctionNode node) {
        if (Connection != null) {
            Connection.ProcessTransaction(this, node);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyRowChanged(ParameterOwner owner) {
        if (Connection != null) {
            Connection.ProcessBatch(this, owner);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyIndexChanged(RecordSet records) {
        if (Connection != null) {
            Connection.ProcessStream(this, records);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal void NotifyAttributeChanged(string name, FieldDefinitionList fields) {
        if (Connection != null) {
            Connection.WriteNamed(this, name, fields);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
    }

    internal bool IsInInsertList(ClauseList2 item) {
        if (_insertList == null) {
            BuildChangeLists();
        }
        return _insertList.IndexOfClause(item) != -1;
    }

    internal bool IsInUpdateList(ClauseList2 item) {
        if (_updateList == null) {
            BuildChangeLists();
        }
        return _updateList.IndexOfClause(item) != -1;
    }

    internal bool IsInDeleteList(ClauseList2 item) {
        if (_deleteList == null) {
            BuildChangeLists();
        }
        return _deleteList.IndexOfClause(item) != -1;
    }

    internal bool IsInConfiguredList(ClauseList2 item) {
        ClauseCollection2 subquery = SqlHelpers.BuildSubquery(item);
        try {
            for (int x = 0; x < subquery.Count; x++) {
                if (Configuration.Children.IndexOfRecord(subquery[x]) != -1) {
                    return true;
                }
            }
        } finally {
            subquery.Dispose();
        }
        return false;
    }

    internal void ResolveRelatedItems(ClauseList2 item) {
        if (_deleteList == null) {
            BuildChangeLists();
        }
        int index = _insertList.IndexOfClause(item);
        if (index != -1) {
            item.CopyFrom(_insertList[index]);
            return;
        }
        index = _updateList.IndexOfClause(item);
        if (index != -1) {
            item.CopyFrom(_updateList[index]);
            return;
        }
        index = _deleteList.IndexOfClause(item);
        if (index != -1) {
            item.CopyFrom(_deleteList[index]);
            return;
        }
        if (Configuration.Children.Count > 0) {
            ClauseCollection2 subquery = SqlHelpers.BuildSubquery(item);
            try {
                for (int i = 0; i < subquery.Count; i++) {
                    int found = Configuration.Children.IndexOfRecord(subquery[i]);
                    if (found != -1) {
                        item.CopyFrom(Configuration.Children[found]);
                    }
                }
            } finally {
                subquery.Dispose();
            }
        }
    }

    internal bool IsInRefreshList(ClauseList2 item) {
        if (_refreshList == null) {
            BuildRefreshList();
        }
        return _refreshList.IndexOfClause(item) != -1;
    }

    internal void AttachRefreshItems(ClauseList2 item) {
        if (_refreshList == null) {
            BuildRefreshList();
        }
        int index = _refreshList.IndexOfClause(item);
        if (index != -1) {
            item.CopyFrom(_refreshList[index]);
        }
    }

    internal bool ObjectExists(string name) {
        if (string.IsNullOrEmpty(name) || name.StartsWith(Connection.Title)) {
            return false;
        }
        ControlModel model = Query;
        lock (model) {
            model.Tracking = false;
            model.Silent = false;
            model.Tokenize(name);
            NodeCursor cursor = Executor;
            Node root = SqlHelpers.Nodes.CreateNode(null, 0);
            try {
                root.Enter();
                ItemList2 items = SqlHelpers.ItemLists.CreateList();
                try {
                    items.AddItem(root);
                    cursor.ApplyShadow(items);
                    cursor.PruneAndTrack(items, SqlHelpers.MaxDepth);
                    return items.Count != 0;
                } finally {
                    SqlHelpers.ItemLists.ResetList(items);
                }
            } finally {
                root.Leave();
            }
        }
    }

    internal bool TableExists(string name) {
        if (!Database.SchemaEnabled) {
            return false;
        }
        IDataReader reader = null;
        try {
            reader = Database.GetReader(StringDecoder.Decode("", 63298) + name + StringDecoder.Decode("", 62109), false);
            return true;
        } catch {
            return false;
        } finally {
            if (reader != null && !reader.IsClosed) {
                reader.Close();
            }
        }
    }

    private string GetComparableName(CasedTextNode node) {
        if (Connection == null) {
            return node.KeepCase ? node.Text : node.Text.ToUpper();
        }
        if (!Connection.HasActiveMode()) {
            return node.Text.ToUpper();
        }
        if (node.KeepCase) {
            return node.Text;
        }
        if (Connection.IsDefaultMode()) {
            return node.Text.ToUpper();
        }
        return node.Text.ToLower();
    }

    internal int CompareNames(CasedTextNode first, CasedTextNode second) {
        string firstName = GetComparableName(first);
        string secondName = GetComparableName(second);
        return string.Compare(firstName, secondName);
    }

    internal int CompareBaseNames(TextNode2 first, TextNode2 second) {
        CasedTextNode firstCased = first as CasedTextNode;
        if (firstCased != null && second is CasedTextNode) {
            return CompareNames(firstCased, (CasedTextNode)second);
        }
        return string.Compare(first.Text, second.Text, true);
    }

    internal int CompareItemLists(ClauseList2 first, ClauseList2 second) {
        ArrayList firstItems = new ArrayList();
        ArrayList secondItems = new ArrayList();
        first.CollectInto(firstItems);
        second.CollectInto(secondItems);
        if (firstItems.Count < secondItems.Count) {
            return -1;
        }
        if (firstItems.Count > secondItems.Count) {
            return 1;
        }
        if (firstItems.Count == 0 && secondItems.Count == 0) {
            return 0;
        }
        int result = 0;
        for (int index = firstItems.Count - 1; index >= 0; index--) {
            result = CompareBaseNames((TextNode2)firstItems[index], (TextNode2)secondItems[index]);
            if (result != 0) {
                return result;
            }
        }
        return result;
    }

    internal virtual int CompareItemSets(ClauseList2 first, ClauseList2 second) {
        ArrayList firstItems = new ArrayList();
        ArrayList secondItems = new ArrayList();
        first.CollectItems(firstItems);
        second.CollectItems(secondItems);
        if (firstItems.Count < secondItems.Count) {
            return -1;
        }
        if (firstItems.Count > secondItems.Count) {
            return 1;
        }
        if (firstItems.Count == 0 && secondItems.Count == 0) {
            return 0;
        }
        int result = 0;
        for (int index = firstItems.Count - 1; index >= 0; index--) {
            result = CompareBaseNames((TextNode2)firstItems[index], (TextNode2)secondItems[index]);
            if (result != 0) {
                return result;
            }
        }
        return result;
    }

    internal bool ItemsEqual(ClauseList2 first, ClauseList2 second) {
        if (ReferenceEquals(first, second)) {
            return true;
        }
        if (first == null && second.Count == 0 && second.DBLink == null || second == null && first.Count == 0 && first.DBLink == null) {
            return true;
        }
        if (first == null || second == null) {
            return false;
        }
        if (first.Count == 0 && second.Count == 0 && first.DBLink == null && second.DBLink == null) {
            return true;
        }
        if (first.Count != second.Count) {
            return false;
        }
        if (first.DBLink == null && second.DBLink == null && string.Compare(first[0].Text, second[0].Text, true) != 0) {
            return false;
        }
        return CompareItemLists(first, second) == 0;
    }

    internal bool AreItemListsEqual(ClauseList2 first, ClauseList2 second) {
        if (ReferenceEquals(first, second)) {
            return true;
        }
        if (first == null || second == null) {
            return false;
        }
        return CompareItemSets(first, second) == 0;
    }

    internal bool AreNamesEqual(CasedTextNode first, CasedTextNode second) {
        return ReferenceEquals(first, second) || CompareNames(first, second) == 0;
    }

    protected override void RaiseChanged() {
        if (_pendingReset) {
            _executor = null;
            _query = null;
            _countExecutor = null;
            _countQuery = null;
            if (StateChanged != null) {
                StateChanged(this, EventArgs.Empty);
            }
        }
        _pendingReset = false;
        object[] listeners = new object[_listeners.Keys.Count];
        _listeners.Keys.CopyTo(listeners, 0);
        foreach (object listener in listeners) {
            if (_listeners.ContainsKey(listener)) {
                ((ExtendableComponent)listener).OnChanged(this);
            }
        }
        base.RaiseChanged();
    }

    private void OnConnectionChanged(object sender, EventArgs args) {
        AddSuspension();
        try {
            InvalidateLists();
        } finally {
            Resume();
        }
    }

    private void InvalidateLists() {
        _pendingReset = true;
        ClearChangeLists();
        ClearRefreshList();
        Suspend();
    }

    internal override void OnSourceChanged(object source) {
        DataSession other = source as DataSession;
        if (other == null) {
            base.OnSourceChanged(source);
            return;
        }
        AddSuspension();
        try {
            Connection = other.Connection;
            Database = other.Database;
            PrimarySlot = other.PrimarySlot;
            SecondarySlot = other.SecondarySlot;
            TertiarySlot = other.TertiarySlot;
            ReadOnlySlot = other.ReadOnlySlot;
            HiddenSlot = other.HiddenSlot;
            SortSlot = other.SortSlot;
        } finally {
            Resume();
        }
    }

    private void ClearChangeLists() {
        SqlHelpers.DisposeAndClear(ref _insertList);
        SqlHelpers.DisposeAndClear(ref _updateList);
        SqlHelpers.DisposeAndClear(ref _deleteList);
    }

    private void BuildChangeLists() {
        _insertList = new ClauseCollection2(this);
        Connection.BuildDetails(_insertList);
        _updateList = new ClauseCollection2(this);
        Connection.BuildFooter(_updateList);
        _deleteList = new ClauseCollection2(this);
        Connection.BuildHeader(_deleteList);
    }

    private void ClearRefreshList() {
        SqlHelpers.DisposeAndClear(ref _refreshList);
    }

    private void BuildRefreshList() {
        _refreshList = new ClauseCollection2(this);
        Connection.BuildPreamble(_refreshList);
    }
}
