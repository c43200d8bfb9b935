/*
 * Serves a JSON exchange endpoint for a query-builder client. When the query string asks for
 * "sync", it reads a JSON ExchangeObject from the request body and applies the client's edits to
 * the session's query builder: SQL text, canvas data sources and links, grid rows, query
 * parameters, context-menu actions and query properties. It then writes back a freshly generated
 * ExchangeObject. All state lives in SessionStore.Current, which holds the query builder, a hash
 * store mapping objects to Guids, flags and messages, and every helper reads the active union
 * subquery from it. Sync runs all imports first, then regenerates only the parts the collected
 * change flags mark, and the connection is closed afterward unless the session keeps it
 * persistent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.SessionState;
using CyviNix.SyveVio.Web.Server.Models;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
    /// <summary>
    /// This HTTP Handler implements exchanging user parameters, 
    /// such as query properties or selected field list.
    /// </summary>
    public class Exchange : IHttpHandler, IRequiresSessionState
    {
        private const bool SUBQUERY_ENABLED = true;

        /// <summary>
        /// Represents the performing process of an active query.
        /// </summary>
        private QueryBuilder queryBuilder => SessionStore.Current.QueryBuilder;

        /// <summary>
        /// Reassigned at the start of every ProcessRequest. IsReusable is false, so each instance
        /// serves one request and these fields hold only that request.
        /// </summary>
        internal HttpRequest Request;
        internal HttpResponse Response;
        internal HttpSessionState Session;

        /// <summary>
        /// Gets a value indicating whether another request can use the instance of the 
        /// <see cref="Exchange"/> class.
        /// </summary>
        public bool IsReusable => false;

        /// <summary>
        /// Not a member of IHttpHandler, so it runs only when the application calls it itself; it
        /// passes the application to SessionStore.BindSession.
        /// </summary>
        public void Init(HttpApplication app)
        {
            SessionStore.BindSession(app);
        }

        /// <summary>
        /// Enables processing of HTTP Web requests by the <see cref="Exchange"/> class.
        /// </summary>
        /// <param name="context">An <see cref="HttpContext"/> object that provides references to the 
        /// intrinsic server objects (for example, Request, Response, Session, and Server) 
        /// used to service HTTP requests.</param>
        public void ProcessRequest(HttpContext context)
        {
            // Captured into fields so the helper methods, which take no context parameter, can
            // reach the request, response and session of this one request.
            Request = context.Request;
            Response = context.Response;
            Session = context.Session;

            // Compression is negotiated from the Accept-Encoding header and only when the session
            // enables it. Gzip wins when both gzip and deflate are listed, because it is tested
            // first; with neither, the response goes out uncompressed.
            var acceptEncoding = Request.Headers["Accept-Encoding"];
            if(!String.IsNullOrEmpty(acceptEncoding) && SessionStore.Current.HttpCompressionEnabled)
            {
                // Upper-casing makes both substring checks case-insensitive, so "gzip", "GZip" and
                // "GZIP" all match.
                acceptEncoding = acceptEncoding.ToUpperInvariant();

                if(acceptEncoding.Contains("GZIP"))
                {
                    // The header must agree with the filter: wrapping Response.Filter compresses
                    // everything written afterward, including the JSON written by Sync.
                    Response.AppendHeader("Content-encoding", "gzip");
                    Response.Filter = new GZipStream(Response.Filter, CompressionMode.Compress);
                }
                else if(acceptEncoding.Contains("DEFLATE"))
                {
                    Response.AppendHeader("Content-encoding", "deflate");
                    Response.Filter = new DeflateStream(Response.Filter, CompressionMode.Compress);
                }
            }

            // Set before the action check, so even a request that skips Sync returns an empty body
            // typed as JSON.
            Response.ContentType = "application/json";

            // Any other action value, or none, skips Sync and goes straight to closing the
            // connection.
            if(Request.QueryString["action"] == "sync")
                Sync();

            // Runs after Sync in every case, including when Sync returned early on a body that
            // could not be parsed.
            CloseConnection();
        }

        private void CloseConnection()
        {
            // With a persistent connection the database connection is left open for the next
            // request of the session.
            if(SessionStore.Current.PersistentConnection)
                return;

            // Each link of the chain is tested, so a session without a query builder, metadata
            // provider or connection simply skips the close.
            if(SessionStore.Current != null &&
                SessionStore.Current.QueryBuilder != null &&
                SessionStore.Current.QueryBuilder.MetadataProvider != null &&
                SessionStore.Current.QueryBuilder.MetadataProvider.Connection != null)
            {
                Logger.Debug("Close connection");
                SessionStore.Current.QueryBuilder.MetadataProvider.Connection.Close();
            }
        }

        /// <summary>
        /// Synchronize client query objects.
        /// </summary>
        public void Sync()
        {
            // if there is sync data in POST then process sync data
            try
            {
                ExchangeObject inputData;
                // The body is read as text once; the same string feeds the first parse, the
                // fallback parse and the error log.
                var requestText = new StreamReader(Request.InputStream).ReadToEnd();
                try
                {
                    // Locked is raised around deserialization and SetSessionID and lowered in
                    // finally, so it is cleared on success, on the fallback path and on the early
                    // return alike.
                    SessionStore.Locked = true;
                    // JsonIntConverter is registered for integer handling and null JSON values are
                    // skipped, so members sent as null keep the values the model gives them.
                    // SetSessionID then hands the client's session ID to SessionStore before any
                    // later use of SessionStore.Current.
                    inputData = (ExchangeObject)JsonConvert.DeserializeObject(requestText, typeof(ExchangeObject),
                        new JsonSerializerSettings()
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            Converters = new List<JsonConverter>() { new JsonIntConverter() }
                        });
                    SessionStore.SetSessionID(inputData.SessionID);
                }
                catch(Exception)
                {
                    try
                    {
                        // Retry after replacing the words Undefined and undefined with null, so a
                        // body carrying an unquoted undefined value can parse. Every occurrence in
                        // the text is replaced, wherever it appears.
                        var safeText = requestText.Replace("Undefined", "null").Replace("undefined", "null");
                        inputData = (ExchangeObject)JsonConvert.DeserializeObject(safeText, typeof(ExchangeObject),
                            new JsonSerializerSettings()
                            {
                                NullValueHandling = NullValueHandling.Ignore,
                                Converters = new List<JsonConverter>() { new JsonIntConverter() }
                            });
                        SessionStore.SetSessionID(inputData.SessionID);
                    }
                    catch(Exception e)
                    {
                        // When both attempts fail, the raw body is logged and nothing is written,
                        // so the client receives an empty response.
                        Logger.Error("Can't deserialize request\n"+requestText, e);
                        return;
                    }
                }
                finally
                { 
                    SessionStore.Locked = false;
                }

                // These flags come from the client's action names and steer which parts of the
                // reply get regenerated further down.
                var needInitAllFormData = false;
                var changes = Changes.Nothing;
                var needContext = false;
                var hasChanges = false;
                var reconnected = false;

                // reconnect calls Reinit on the session item and forces a full reply: metadata
                // command "get", the metadata tree, the client's SQL re-imported below, and an SQL
                // change flag added after the imports.
                if(inputData.Actions.Contains("reconnect"))
                {
                    SessionStore.Current.Reinit();

                    needInitAllFormData = true;
                    needContext = true;
					// Forcing Command to "get" makes ExportMetadata later send the sorted metadata
					// object list and the query properties.
					inputData.Metadata.Command = "get";
                    reconnected = true;
                }

                // A tree in the request only asks for the metadata tree; it does not mark any
                // other change.
                if(inputData.Tree != null)
                    needContext = true;

                // fullUpdate and sync set the same flags here; fullUpdate additionally resends the
                // stored canvas layout when no pending server layout exists.
                if(inputData.Actions.Contains("fullUpdate"))
                {
                    hasChanges = true;
                    needInitAllFormData = true;
                    inputData.Metadata.Command = "get";
                    needContext = true;
                }

                if(inputData.Actions.Contains("sync"))
                {
                    hasChanges = true;
                    needInitAllFormData = true;
                    inputData.Metadata.Command = "get";
                    needContext = true;
                }

                try
                {
                    // Each item applies itself to the query builder and reports the Changes it
                    // caused; the flags are OR-ed, so one SQL-changing item is enough. An
                    // exception stops the remaining items but keeps the flags already gathered.
                    foreach(var item in inputData.Actions1)
                    {
                        Changes actionChanges;
                        item.DoAction(queryBuilder, out actionChanges);
                        changes |= actionChanges;
                    }
                }
                catch(Exception)
                {
                }

                // refresh forces regeneration of canvas, grid, SQL, subqueries and properties
                // without any data having changed.
                if(inputData.Actions.Contains("refresh"))
                    hasChanges = true;

                // The client names the union subquery it is viewing by its hash-store Guid. The
                // builder's active subquery becomes that item's root query, then the union part
                // within it is made active. An unknown Guid or an object that is not a
                // UnionSubQuery is ignored.
                if(inputData.ActiveUnionSubQuery != null)
                {
                    var itemFromHashStore = SessionStore.Current.HashStore.GetObject(inputData.ActiveUnionSubQuery) as UnionSubQuery;
                    if(itemFromHashStore != null)
                        try
                        {
                            SessionStore.Current.QueryBuilder.ActiveSubQuery = itemFromHashStore.RootQuery;
                            SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = itemFromHashStore;
                            hasChanges = true;
                        }
                        catch(Exception)
                        {
                        }
                }

                // A missing or empty layout leaves the stored layout untouched.
                if(inputData.Canvas != null && inputData.Canvas.Layout != null && inputData.Canvas.Layout.Count > 0)
                    SessionStore.Current.CurrentLayout = inputData.Canvas.Layout;
                    
                // The reply carries the current session's ID and Guid, whichever session
                // SetSessionID selected.
                var outputData = new ExchangeObject(SessionStore.Current.SessionID, SessionStore.Current.Guid);

                // After reconnect the client's SQL is parsed into the reinitialized builder first,
                // so the canvas and grid generated below reflect it.
                if(reconnected && !String.IsNullOrEmpty(inputData.SQL))
                    ImportSQL(inputData.SQL, outputData);

                // Syntax-provider data goes out with every reply, not only on change.
                GenerateSyntaxProviderData(outputData);

                // A pending server-side layout takes priority and is sent exactly once, then
                // cleared; otherwise only fullUpdate resends the current layout.
                if(SessionStore.Current.LayoutToSend != null)
                {
                    outputData.Canvas.Layout = SessionStore.Current.LayoutToSend;
                    SessionStore.Current.LayoutToSend = null;
                }
                else if (inputData.Actions.Contains("fullUpdate"))
                    outputData.Canvas.Layout = SessionStore.Current.CurrentLayout;

                // Results of the import phase. ImportGrid fills gridInsertedRows with the criteria
                // items it newly added, and changedGridItems with the rows it applied.
                var canvasChanged = false;
                var gridChanged = false;
                List<CriteriaItem> gridInsertedRows;
                List<GridRowDto> changedGridItems = null;
                var gridUpdatedServer = false;
                var queryParamsUpdated = false;
                var queryPropertiesUpdated = false;
                // Exactly one of three SQL sources is honoured per request: SQL set for the client
                // on the server side, a server-side SQL change, or the client's own edits together
                // with its canvas, grid, parameter, menu and property changes.
                try
                {
                    // if a client query has been changed then set the client query to the server object
                    if(SessionStore.Current.ClientSQLUpdatedFlag)
                    {
                        try
                        {
                            // If the stored client SQL parses, the change counts as an SQL change;
                            // if not, the text is echoed back unparsed so the client still shows
                            // what was set.
                            if(SetSQL(SessionStore.Current.ClientSQL))
                                changes |= Changes.SQL;
                            else
                                outputData.SQL = SessionStore.Current.ClientSQL;
                        }
                        catch(Exception)
                        {
                        }
                        // Cleared even when SetSQL throws, so the same client SQL is not retried
                        // on the next sync.
                        SessionStore.Current.ClientSQLUpdatedFlag = false;
                    }
                    // if the server object for client query has been changed then get the server query 
                    else if(SessionStore.Current.SQLUpdatedFlag)
                        changes |= Changes.SQL;
                    else
                    {
                        // Client SQL is imported when it is non-empty, or always when no full init
                        // is pending. Trace: SQL "" with no full init still reaches SetSQL("");
                        // SQL null returns false from ImportSQL; during fullUpdate or sync with
                        // empty SQL the step is skipped.
                        if((!String.IsNullOrEmpty(inputData.SQL) || !needInitAllFormData) && ImportSQL(inputData.SQL, outputData))
                            changes |= Changes.SQL;

                        // Canvas, grid, parameters, context menu and properties are imported in
                        // this order, each against the active union subquery.
                        canvasChanged = ImportCanvas(inputData.Canvas);

                        // gridChanged is true whenever the client sent at least one row, even if
                        // no row differs from the server state.
                        gridChanged = ImportGrid(
                            inputData.Grid,
                            out gridInsertedRows,
                            out changedGridItems
                            );

                        if(ImportQueryParams(inputData.QueryParams))
                            queryParamsUpdated = true;

                        // A context-menu action that reports success is treated as an SQL change,
                        // which triggers full regeneration below.
                        if(ImportContextMenu(inputData.ContextMenu))
                            changes |= Changes.SQL;

                        // Properties are saved into the builder and reloaded into outputData
                        // inside this call.
                        if(ImportQueryProperties(inputData.QueryProperties, outputData))
                            queryPropertiesUpdated = true;
                    }

                }
                catch(Exception e)
                {
                    // An import failure is logged and the reply is still built from whatever state
                    // the builder reached.
                    Logger.Error("Error import dto", e);
                }
                // changedGridItems stays null only when ImportGrid never ran. Trace: a grid edit
                // that only deleted rows gives gridChanged true but an empty list, so
                // gridUpdatedServer is false.
                gridUpdatedServer = changedGridItems != null && changedGridItems.Count > 0;

                // Reconnect always counts as an SQL change, whatever the import branch did.
                if(reconnected)
                    changes |= Changes.SQL;

                try
                {
                    // The canvas is also rebuilt on grid edits, since each data source's
                    // AllFieldsSelected in the canvas DTO is derived from the criteria list.
                    if(hasChanges || (changes & Changes.SQL) != 0 || canvasChanged || gridChanged)
                        GenerateCanvas(outputData.Canvas);

                    // The grid is rebuilt on gridUpdatedServer rather than gridChanged, so
                    // deletions alone do not by themselves resend the grid.
                    if(hasChanges || (changes & Changes.SQL) != 0 || canvasChanged || gridUpdatedServer)
                        GenerateGrid(outputData.Grid);

                    if(needContext)
                    {
                        try
                        {
                            // The tree is built fresh from the query builder and shaped by the
                            // client's tree state; a failure leaves outputData.Tree as it was.
                            var metadataTree = new MetadataTree(queryBuilder);
                            outputData.Tree = metadataTree.TreeSelectProcess(inputData.Tree, true);
                        }
                        catch(Exception)
                        {
                        }
                    }

                    // Property updates also regenerate SQL and subqueries, because
                    // ImportQueryProperties calls NotifySQLUpdated on the subquery it changed.
                    if (hasChanges || (changes & Changes.SQL) != 0 || canvasChanged || gridChanged || queryPropertiesUpdated)
                        GenerateSQL(out outputData.SQL);

                    if (hasChanges || (changes & Changes.SQL) != 0 || canvasChanged || gridChanged || queryPropertiesUpdated)
                        GenerateSubQueries(outputData);

                    // Properties are reloaded here only on SQL changes; ExportMetadata may load
                    // them again when a metadata command is present.
                    if(hasChanges || ((changes & Changes.SQL) != 0))
                        outputData.QueryProperties = GetQueryProperties();

                    // Parameters, context menus and metadata export run on every sync, regardless
                    // of the change flags.
                    GenerateQueryParams(outputData.QueryParams);

                    GenerateContextMenu(outputData);

                    // Only exports when the client's metadata command is set, which reconnect,
                    // fullUpdate and sync force to "get".
                    ExportMetadata(inputData.Metadata, outputData);

                }
                catch(Exception e)
                {
                    Logger.Error("Error export dto", e);
                }
                // The union navigation bar is built under the same conditions as the SQL text,
                // outside the export try, so a failing export does not prevent it.
                if(hasChanges || ((changes & Changes.SQL) != 0) || canvasChanged || gridChanged || queryPropertiesUpdated)
                    outputData.NavBar = new UnionNavBar(queryBuilder);

                // The pending message is copied and then cleared, so each message reaches the
                // client once.
                outputData.Message.Type = SessionStore.Current.Message.Type;
                outputData.Message.Text = SessionStore.Current.Message.Text;
                SessionStore.Current.Message.Clear();

                // Starts from the session's stored exchange data; a user-data handler below may
                // replace it for this reply.
                outputData.Data = SessionStore.Current.Exchange.Data;

                // SQL error details are sent once and then cleared.
                if(SessionStore.Current.SqlErrorEventArgs != null)
                {
                    outputData.SqlErrorEventArgs = SessionStore.Current.SqlErrorEventArgs;
                    SessionStore.Current.SqlErrorEventArgs = null;
                }

                // The flag is handed to the client and reset, so it reports only server-side SQL
                // updates since the previous sync.
                outputData.SQLUpdatedServerFlag = SessionStore.Current.SQLUpdatedServerFlag;
                SessionStore.Current.SQLUpdatedServerFlag = false;

                if(inputData.Data != null)
                {
                    // When the client sent custom data, the UserDataReceived handler runs and may
                    // supply reply data, which then replaces the stored exchange data.
                    var eventArgs = new SessionStoreItem.UserDataReceivedHandlerEventArgs
                    {
                        InputData = inputData.Data
                    };
                    SessionStore.Current.OnUserDataReceived(SessionStore.Current.QueryBuilder, eventArgs);
                    if(eventArgs.OutputData != null)
                        outputData.Data = eventArgs.OutputData;
                }

                // Null members are left out of the JSON, so parts not regenerated in this request
                // are absent from the reply rather than sent as null.
                var updateSerializedOutput = JsonConvert.SerializeObject(outputData, Formatting.None, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                Response.Write(updateSerializedOutput);

                // The parameter-change event fires only after the reply is written, so handler
                // work cannot alter this response.
                if(queryParamsUpdated)
                    SessionStore.Current.OnQueryParamValuesChanged(SessionStore.Current.QueryBuilder,
                        new QueryParamValuesChangedHandlerEventArgs()
                        {
                            Params = SessionStore.Current.ClientQueryParams
                        });
            }
            catch(Exception e)
            {
                // A failure before Response.Write leaves the body empty; the error is only logged.
                Logger.Error("Error sync with client", e);
            }
        }

        /// <summary>
        /// Mirrors the client's parameter list into ClientQueryParams and reports whether anything
        /// was added, changed or removed, matching by FullName plus field and object Guids.
        /// Example: stored {A=1, B=2}, received {A=5, C=3}: A becomes 5, C is added, B is removed,
        /// result true.
        /// </summary>
        private bool ImportQueryParams(List<QueryParamDto> queryParams)
        {
            var changes = false;

            foreach(var queryParamDto in queryParams)
            {
                var clientQueryParam = FindClientQueryParam(queryParamDto);
                if(clientQueryParam == null)
                {
                    SessionStore.Current.ClientQueryParams.Add(queryParamDto);
                    changes = true;
                }
                else if(clientQueryParam.Value != queryParamDto.Value)
                {
                    changes = true;
                    clientQueryParam.Value = queryParamDto.Value;
                }
            }

            // Walks backward so removing an entry does not shift indexes still to be visited.
            // Entries just added by the first loop always find their match and stay.
            for(var i = SessionStore.Current.ClientQueryParams.Count - 1; i >= 0; i--)
            {
                var clientQueryParam = SessionStore.Current.ClientQueryParams[i];
                QueryParamDto serverQueryParam = null;
                foreach(var queryParamDto in queryParams)
                    if(queryParamDto.FullName == clientQueryParam.FullName &&
                       queryParamDto.MetadataFieldGuid == clientQueryParam.MetadataFieldGuid &&
                       queryParamDto.MetadataObjectGuid == clientQueryParam.MetadataObjectGuid)
                        serverQueryParam = queryParamDto;
                if(serverQueryParam == null)
                {
                    SessionStore.Current.ClientQueryParams.Remove(clientQueryParam);
                    changes = true;
                }
            }

            return changes;
        }

        /// <summary>
        /// Linear search with the same three-part key as the removal loop; returns the first match
        /// or null.
        /// </summary>
        private QueryParamDto FindClientQueryParam(QueryParamDto param)
        {
            foreach(var queryParamDto in SessionStore.Current.ClientQueryParams)
                if(param.FullName == queryParamDto.FullName &&
                   param.MetadataFieldGuid == queryParamDto.MetadataFieldGuid &&
                   param.MetadataObjectGuid == queryParamDto.MetadataObjectGuid)
                    return queryParamDto;
            return null;
        }

        /// <summary>
        /// Returns the first builder parameter whose FullName matches, or null when none does.
        /// </summary>
        private Parameter FindQueryParam(string fullName)
        {
            for(var i = 0; i < queryBuilder.Parameters.Count; i++)
                if(queryBuilder.Parameters[i].FullName == fullName)
                    return queryBuilder.Parameters[i];
            return null;
        }

        /// <summary>
        /// A missing menu or empty action means nothing was requested. Otherwise ContextMenuAction
        /// runs the action with its data against the query builder, and its boolean result decides
        /// whether Sync treats it as an SQL change.
        /// </summary>
        private bool ImportContextMenu(ContextMenu menu)
        {
            if(menu == null)
                return false;
            if(string.IsNullOrEmpty(menu.Action))
                return false;
            var processor = new ContextMenuAction(queryBuilder);
            return processor.Action(menu.Action, menu.Data);
        }

        /// <summary>
        /// Rebuilt on every sync, because which entries appear depends on the active subquery and
        /// on the syntax provider's capabilities.
        /// </summary>
        private void GenerateContextMenu(ExchangeObject outputData)
        {
            outputData.ContextMenu.Add = GenerateMenuAdd(true);
            outputData.ContextMenu.CanvasLink = GenerateMenuCanvasLink();
            outputData.ContextMenu.Table = GenerateMenuTable();
            outputData.ContextMenu.Grid = GenerateMenuGrid();
            // The canvas menu is built with onlyAdd false, so its union submenu may include
            // remove; a separator and a properties entry are appended after it.
            outputData.ContextMenu.Canvas = GenerateContextMenuAdd(false);
            outputData.ContextMenu.Canvas.AddItem("---------", "setarator-properties");
            outputData.ContextMenu.Canvas.AddItem(SessionStore.Current.Localizer.Strings.Properties, "properties");
            
        }

        /// <summary>
        /// The delete and properties entries, each preceded or followed by a separator, appear only
        /// when link manipulation is allowed; the two select-all entries always appear, each with
        /// an empty strong element after the label.
        /// </summary>
        private ContextMenuDto GenerateMenuCanvasLink()
        {
            var menu = new ContextMenuDto();
            if(SessionStore.Current.AllowLinkManipulations == LinkManipulations.Allow)
            {
                menu.AddItem(SessionStore.Current.Localizer.Strings.Delete, "delete");
                menu.AddItem("------", "separator");
            }
            menu.AddItem(SessionStore.Current.Localizer.Strings.SelectAllRowsFrom + " <strong></strong>", "all-from");
            menu.AddItem(SessionStore.Current.Localizer.Strings.SelectAllRowsFrom + " <strong></strong>", "all-to");
            if(SessionStore.Current.AllowLinkManipulations == LinkManipulations.Allow)
            {
                menu.AddItem("------", "separator");
                menu.AddItem(SessionStore.Current.Localizer.Strings.Properties, "properties");
            }
            return menu;
        }

        /// <summary>
        /// Fixed five-entry menu: check all, uncheck all, delete, a separator, then properties.
        /// </summary>
        private ContextMenuDto GenerateMenuTable()
        {
            var menu = new ContextMenuDto();
            menu.AddItem(SessionStore.Current.Localizer.Strings.CheckAll, "check");
            menu.AddItem(SessionStore.Current.Localizer.Strings.UncheckAll, "uncheck");
            menu.AddItem(SessionStore.Current.Localizer.Strings.Delete, "delete");
            menu.AddItem("------", "separator");
            menu.AddItem(SessionStore.Current.Localizer.Strings.Properties, "properties");
            return menu;
        }

        /// <summary>
        /// Fixed five-entry menu: move up, move down, a separator, remove and insert empty item.
        /// </summary>
        private ContextMenuDto GenerateMenuGrid()
        {
            var menu = new ContextMenuDto();
            menu.AddItem(SessionStore.Current.Localizer.Strings.MoveUp, "move-up");
            menu.AddItem(SessionStore.Current.Localizer.Strings.MoveDown, "move-down");
            menu.AddItem("------", "separator");
            menu.AddItem(SessionStore.Current.Localizer.Strings.RemoveItem, "row-delete");
            menu.AddItem(SessionStore.Current.Localizer.Strings.InsertEmptyItem, "row-insert");
            return menu;
        }

        /// <summary>
        /// Builds the add menu from capabilities of the root query of the active subquery. Union
        /// entries come first when unions are supported for this query kind; with no syntax
        /// provider the menu holds nothing more.
        /// </summary>
        public ContextMenuDto GenerateMenuAdd(bool onlyAdd)
        {
            var menu = new ContextMenuDto();
            var subQuery = queryBuilder.ActiveSubQuery.RootQuery;

            // If syntax provider supports UNIONs:
            if(queryBuilder.SyntaxProvider != null)
                if(subQuery.IsSubQuery ? queryBuilder.SyntaxProvider.IsSupportSubQueryUnions() : queryBuilder.SyntaxProvider.IsSupportUnions())
                {
                    menu.AddItem(SessionStore.Current.Localizer.Strings.strNewUnionSubQuery, "new-union-sub-query");
                    menu.AddItem(SessionStore.Current.Localizer.Strings.strCopyToNewUnionSubQuery, "copy-union-sub-query");
                    menu.AddItem("------", "separator");
                }

            // Do nothing if SyntaxProvider is not ready.
            if(queryBuilder.SyntaxProvider == null)
                return menu;

            // Derived-table support is checked separately for the main query and for subqueries.
            if(subQuery.IsMainQuery ? queryBuilder.SyntaxProvider.IsSupportDerivedTables() : queryBuilder.SyntaxProvider.IsSupportSubQueryDerivedTables())
            {
                // Add new derived table.
                menu.AddItem(SessionStore.Current.Localizer.Strings.strAddSubQuery, "add-derived-table");
            }

            if(queryBuilder.SyntaxProvider.IsSupportCTE())
            {
                // Add new CTE.
                menu.AddItem(SessionStore.Current.Localizer.Strings.strAddNewCTE, "add-cte-new");

                // Select CTE items.
                var allWithItems = ((SubQuery)queryBuilder.Query).SubQueryAST.WithClause;
                // CTE entries come from the WITH clause of the top-level query. Outside a CTE
                // every WITH item is offered; inside a CTE only items up to that CTE's own index.
                if(allWithItems != null)
                {
                    var maxIndex = allWithItems.Count - 1;
                    if(subQuery.IsSubQueryCTE())
                    {
                        // Example: with five WITH items and the active CTE at index 2, maxIndex is
                        // 2; it drops to 1 when recursive CTEs are unsupported or when the CTE's
                        // first SELECT is active, leaving the CTE itself out.
                        maxIndex = subQuery.GetSubQueryCTEIndex();

                        if(!queryBuilder.SQLContext.SyntaxProvider.IsSupportRecursiveCTE() ||
                           (queryBuilder.ActiveSubQuery.ActiveUnionSubquery == subQuery.FirstSelect()))
                            maxIndex--;
                    }
                    // Runs zero times when maxIndex is -1, such as for the first CTE after the
                    // decrement.
                    for(var itemIndex = 0; itemIndex <= maxIndex; itemIndex++)
                    {
                        var subQueryCTE = (SQLWithClauseItem)allWithItems[itemIndex];
                        var subQueryCTENameStr = subQueryCTE.Name.SimpleSQL(queryBuilder.SQLContext.SQLBuilderExpression);
                        // The WITH item travels with the entry so the chosen item is identified;
                        // the label is a literal Add prefix plus the quoted CTE name.
                        menu.Items.Add(new ContextMenuItemDto("Add \"" + subQueryCTENameStr + "\"",
                            "add-cte-query",
                            subQueryCTE));
                    }
                }
            }
            return menu;
        }

        /// <summary>
        /// Uses the same capability checks as GenerateMenuAdd, but nests CTE choices in a submenu
        /// labelled by name only, and appends the union entries last as a submenu built by
        /// CreateUnionContextMenu.
        /// </summary>
        public ContextMenuDto GenerateContextMenuAdd(bool onlyAdd)
        {
            var menu = new ContextMenuDto();
            var subQuery = queryBuilder.ActiveSubQuery.RootQuery;

            if(queryBuilder.SyntaxProvider != null)
            {
                if(subQuery.IsMainQuery ? queryBuilder.SyntaxProvider.IsSupportDerivedTables() : queryBuilder.SyntaxProvider.IsSupportSubQueryDerivedTables())
                    menu.AddItem(SessionStore.Current.Localizer.Strings.strAddSubQuery, "add-derived-table");

                if(queryBuilder.SyntaxProvider.IsSupportCTE())
                {
                    // AddItem returns the new entry, which then serves as the submenu container.
                    var subMenu = menu.AddItem(SessionStore.Current.Localizer.Strings.strAddCTE, "add-cte");

                    subMenu.AddItem(SessionStore.Current.Localizer.Strings.strAddNewCTE,
                        "add-cte-new"
                        );

                    var allWithItems = ((SubQuery)queryBuilder.Query).SubQueryAST.WithClause;
                    if(allWithItems != null)
                    {
                        var maxIndex = allWithItems.Count - 1;
                        if(subQuery.IsSubQueryCTE())
                        {
                            maxIndex = subQuery.GetSubQueryCTEIndex();

                            if(!queryBuilder.SQLContext.SyntaxProvider.IsSupportRecursiveCTE() ||
                               (queryBuilder.ActiveSubQuery.ActiveUnionSubquery == subQuery.FirstSelect()))
                                maxIndex--;
                        }
                        for(var itemIndex = 0; itemIndex <= maxIndex; itemIndex++)
                        {
                            var subQueryCTE = (SQLWithClauseItem)allWithItems[itemIndex];
                            var subQueryCTENameStr = subQueryCTE.Name.SimpleSQL(queryBuilder.SQLContext.SQLBuilderExpression);
                            subMenu.Items.Add(new ContextMenuItemDto(subQueryCTENameStr, "add-cte-query", subQueryCTE));
                        }
                    }
                }
            }

            menu.AddItem(CreateUnionContextMenu(onlyAdd));

            return menu;
        }

        /// <summary>
        /// Union submenu: new and copy entries when unions are allowed, enclose-with-brackets when
        /// brackets in unions are allowed, and remove only when onlyAdd is false and the root query
        /// has more than one plain union part, so the last part is never offered for removal.
        /// </summary>
        protected ContextMenuItemDto CreateUnionContextMenu(bool onlyAdd)
        {
            var menu = new ContextMenuItemDto(SessionStore.Current.Localizer.Strings.strUnionSubMenu, "union");

            var subQuery = queryBuilder.ActiveSubQuery.RootQuery;

            if (queryBuilder.SyntaxProvider != null)
            {
                if(subQuery.IsSubQuery ? queryBuilder.SyntaxProvider.IsSupportSubQueryUnions() : queryBuilder.SyntaxProvider.IsSupportUnions())
                {
                    // "New Union SubQuery".
                    menu.AddItem(SessionStore.Current.Localizer.Strings.strNewUnionSubQuery,
                        "new-union-sub-query");

                    // "Copy to New Union SubQuery".
                    menu.AddItem(SessionStore.Current.Localizer.Strings.strCopyToNewUnionSubQuery,
                        "copy-union-sub-query");
                }

                if(subQuery.IsSubQuery ? queryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions() : queryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
                {
                    // "Enclose With Brackets".
                    menu.AddItem(SessionStore.Current.Localizer.Strings.strEncloseWithBrackets,
                        "enclose-with-brackets");

                }
            }
            if(!onlyAdd && subQuery.PlainUnionSubQueries.Count > 1)
                menu.AddItem(SessionStore.Current.Localizer.Strings.strRemove, "remove");
            return menu;
        }


        /// <summary>
        /// Sends the hash-store Guid of the active union part, which the client can return as
        /// ActiveUnionSubQuery on the next sync, plus a structure parsed from the whole query.
        /// </summary>
        private void GenerateSubQueries(ExchangeObject data)
        {
            data.ActiveUnionSubQuery = SessionStore.Current.HashStore.GetGuid(queryBuilder.ActiveSubQuery.ActiveUnionSubquery);
            var processor = new QueryStructureProcessor(queryBuilder);
            data.QueryStructure = processor.ParseQuery(queryBuilder.Query);
        }

        /// <summary>
        /// Assigning SyncSQL hands the text to the builder. Success means no exception and
        /// SQLErrorFlag still false afterward; the flag is reset first so an earlier error does not
        /// count. Query-builder objects are then cleared from the hash store.
        /// </summary>
        private bool SetSQL(string sql)
        {
            var success = true;
            try
            {
                // Perform exchange.
                SessionStore.Current.SQLErrorFlag = false;
                SessionStore.Current.QueryBuilder.SyncSQL = sql;
                SessionStore.Current.HashStore.Clear(HashStoreType.QueryBuilderObjects);
                success = !SessionStore.Current.SQLErrorFlag;
            }
            catch(Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns early without a builder. Clearing first keeps repeated calls from duplicating
        /// entries; the list starts with one space entry, followed by the provider's prefixed
        /// one-parameter aggregate names.
        /// </summary>
        private void GenerateSyntaxProviderData(ExchangeObject outputData)
        {
            if(SessionStore.Current.QueryBuilder == null)
                return;

            outputData.SyntaxProviderName = GetSyntaxProviderName(
                SessionStore.Current.QueryBuilder.SQLContext);

            if(SessionStore.Current.QueryBuilder.SyntaxProvider != null)
            {
                // Get prefixed 1 param aggregate list.
                var mainList = new SQLQualifiedNameList(SessionStore.Current.QueryBuilder.SQLContext);
                SessionStore.Current.QueryBuilder.SyntaxProvider.GetPrefixed1ParamAggregateNames(
                    mainList);

                outputData.SyntaxProviderData.AggregateList.Clear();
                outputData.SyntaxProviderData.AggregateList.Add(" ");
                foreach(SQLQualifiedName item in mainList)
                    outputData.SyntaxProviderData.AggregateList.Add(item.QualifiedName);
            }
        }

        /// <summary>
        /// An auto-detecting provider is unwrapped to the provider it detected, and an undetected
        /// one yields an empty name. The comparisons use exact types, so a subclass of a listed
        /// provider also yields an empty name.
        /// </summary>
        private string GetSyntaxProviderName(BaseSQLContext sqlContext)
        {
            if(sqlContext == null ||
                SessionStore.Current.QueryBuilder.SyntaxProvider == null)
                return String.Empty;

            var syntaxProviderName = string.Empty;

            var tmpSyntaxProvider = sqlContext.SyntaxProvider;

            if(tmpSyntaxProvider is AutoSyntaxProvider)
                tmpSyntaxProvider = ((AutoSyntaxProvider)sqlContext.SyntaxProvider).DetectedSyntaxProvider;

            if(tmpSyntaxProvider == null)
                return String.Empty;

            if(typeof(MSAccessSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "Access";
            else if(typeof(DB2SyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "DB2";
            else if(typeof(FirebirdSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "Forebird";
            else if(typeof(MSSQLCESyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "MSSQLCE";
            else if(typeof(MSSQLSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "MSSQL";
            else if(typeof(MySQLSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "MySQL";
            else if(typeof(OracleSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "Oracle";
            else if(typeof(PostgreSQLSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "PostgreSQL";
            else if(typeof(SQLiteSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "SQLite";
            else if(typeof(SybaseSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "Sybase";
            else if(typeof(VistaDBSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "VistaDB";
            else if(typeof(TeradataSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "Teradata";
            else if(typeof(UniversalSyntaxProvider) == tmpSyntaxProvider.GetType())
                syntaxProviderName = "Universal";

            return syntaxProviderName;
        }

        /// <summary>
        /// Saves the client's properties into the active union part of the top-level Query and
        /// notifies it of the SQL update, then reloads them into outputData so the client sees what
        /// the builder kept. EndUpdate sits in finally so the update bracket closes even if Save
        /// throws.
        /// </summary>
        private bool ImportQueryProperties(
            QueryProperties queryProperties,
            ExchangeObject outputData)
        {
            if(queryProperties == null)
                return false;

            // This local shadows the queryBuilder property; both read
            // SessionStore.Current.QueryBuilder.
            var queryBuilder = SessionStore.Current.QueryBuilder;

            var activeSubQuery = ((SubQuery)queryBuilder.Query).ActiveUnionSubquery;

            queryBuilder.BeginUpdate();
            try
            {
                queryProperties.Save(activeSubQuery, queryBuilder.SQLContext);
                activeSubQuery.NotifySQLUpdated();
            }
            finally
            {
                queryBuilder.EndUpdate();
            }

            outputData.QueryProperties = new QueryProperties();
            outputData.QueryProperties.Load(activeSubQuery, queryBuilder.SQLContext);

            
            return true;
        }

        /// <summary>
        /// Each import call sits left of the OR, so it always runs; written the other way round, a
        /// true hasChanges would short-circuit and skip the link import.
        /// </summary>
        private bool ImportCanvas(CanvasDto canvas)
        {
            if(canvas == null)
                return false;

            var hasChanges = false;
            hasChanges = ImportCanvasObjects(canvas.DataSources) || hasChanges;
            hasChanges = ImportCanvasLinks(canvas, canvas.Links) || hasChanges;

            return hasChanges;
        }

        /// <summary>
        /// Each link DTO is matched to an existing link by its two field Guids; a match flagged
        /// deleted is disposed, and anything else goes to AddOrUpdateLink. Every DTO counts as a
        /// change, even when nothing differs.
        /// </summary>
        private bool ImportCanvasLinks(CanvasDto canvas, List<DataSourceLinkDto> links)
        {
            var hasChanges = false;
            var currentGroup = queryBuilder.ActiveSubQuery.ActiveUnionSubquery.FromClause;
            var unionSubQuery = queryBuilder.ActiveSubQuery.ActiveUnionSubquery;

            foreach(var linkDto in links)
            {
                var item = FindLink(currentGroup, linkDto);

                // A deleted DTO with no matching link falls to AddOrUpdateLink, which does nothing
                // unless IsNew is set.
                if(item != null && linkDto.IsDeleted == true)
                    DeleteLink(item);
                else
                    AddOrUpdateLink(linkDto, item, unionSubQuery);
                hasChanges = true;
            }
            return hasChanges;
        }

        /// <summary>
        /// New links are created between data sources and field names resolved from hash-store
        /// Guids, and the link-created event fires. Join types and an optional custom expression
        /// are then applied to the new or existing link.
        /// </summary>
        private void AddOrUpdateLink(DataSourceLinkDto linkDto, Link existingLink, UnionSubQuery q)
        {
            if(linkDto.IsNew == true)
            {
                existingLink = q.AddLink(FindDataSource(linkDto.Left.DatasourceGuid), FindDataSourceField(linkDto.Left.FieldGuid).NameStr,
                                 FindDataSource(linkDto.Right.DatasourceGuid), FindDataSourceField(linkDto.Right.FieldGuid).NameStr);
                SessionStore.Current.OnLinkCreated(existingLink);
            }
            if(existingLink != null)
            {
                existingLink.LeftType = linkDto.Left.Type;
                existingLink.RightType = linkDto.Right.Type;

                if(!String.IsNullOrEmpty(linkDto.LinkExpression))
                {
                    // The parsed expression is prepared against the lists the link gathers about
                    // itself before it is assigned as the link expression.
                    var exp = existingLink.SQLContext.ParseLogicalExpression(linkDto.LinkExpression, true);
                    var usedList = new ArrayList();
                    var validateContexts = new ArrayList();
                    existingLink.GatherPrepareAndFixupContext(usedList, validateContexts, true);
                    exp.PrepareAndFixupRecursive(usedList, validateContexts);
                    existingLink.LinkExpression = exp;
                }
            }
        }

        /// <summary>
        /// Removal is done by disposing the link.
        /// </summary>
        private void DeleteLink(Link link)
        {
            link.Dispose();
        }



        /// <summary>
        /// Checks only links held directly by the given group, comparing hash-store Guids of each
        /// link's left and right fields with the DTO's; a DTO without field Guids never matches,
        /// and links in nested groups are not searched.
        /// </summary>
        private Link FindLink(DatasourceGroup q, DataSourceLinkDto linkDto)
        {
            var linkCount = q.LinkCount;
            for(var i = 0; i < linkCount; i++)
            {
                var link = q.Links[i];
                var dataSource1LeftGuid =
                    SessionStore.Current.HashStore.GetGuid(FindField(link.LeftDatasource, link.LeftField));
                if((linkDto.Left.FieldGuid != null) &&
                    (dataSource1LeftGuid == linkDto.Left.FieldGuid))
                {
                    var dataSource2RightGuid =
                        SessionStore.Current.HashStore.GetGuid(FindField(link.RightDatasource, link.RightField));
                    if((linkDto.Right.FieldGuid != null) &&
                        (dataSource2RightGuid == linkDto.Right.FieldGuid))
                        return link;
                }
            }
            return null;
        }

        /// <summary>
        /// A null Guid returns null; a Guid mapped to an object that is not a DataSource makes the
        /// cast throw.
        /// </summary>
        private DataSource FindDataSource(Guid? guid)
        {
            if(guid == null)
                return null;

            var item = (DataSource)SessionStore.Current.HashStore.GetObject(guid);
            return item;
        }

        private MetadataField FindDataSourceField(Guid? guid)
        {
            if(guid == null)
                return null;

            var item = (MetadataField)SessionStore.Current.HashStore.GetObject(guid);
            return item;
        }

        /// <summary>
        /// IsDeleted is checked before IsNew, so a DTO flagged both is deleted. Any DTO in the list
        /// counts as a change.
        /// </summary>
        private bool ImportCanvasObjects(IEnumerable<DataSourceDto> sources)
        {

            var hasChanges = false;
            foreach(var dto in sources)
            {
                if(dto.IsDeleted)
                {
                    DeleteItemFromCanvas(dto);
                }
                else if (dto.IsNew)
                {
                    AddObject(dto);
                }    
                else
                    UpdateObject(dto);
                    
                
                hasChanges = true;
            }
            return hasChanges;
        }

        /// <summary>
        /// The DTO's Guid names a metadata object; anything else is ignored. The additions run
        /// between BeginUpdate and EndUpdate on the union part, and the data-source-added event
        /// fires only after EndUpdate.
        /// </summary>
        private void AddObject(DataSourceDto dto)
        {
            var unionSubQuery = SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            if(unionSubQuery == null)
                return;
            var item = SessionStore.Current.HashStore.GetObject(dto.Guid);

            if(item == null || !(item is MetadataObject))
                return;

            unionSubQuery.BeginUpdate();
            DataSource canvasObject;
            try
            {
                canvasObject = unionSubQuery.AddObject(item as MetadataObject);
                // The client's TempId is stored under the new data source's Guid, so later lookups
                // can tie client temp IDs to server objects.
                if(dto.Guid != null && dto.TempId != null)
                    SessionStore.Current.TempStore[SessionStore.Current.HashStore.GetGuid(canvasObject)] = dto.TempId.Value;

                // Linked objects and relation-based links are added only when the link options ask
                // for them.
                if(SessionStore.Current.QueryBuilder.LinkOptions.AddLinkedObjects)
                    unionSubQuery.AddLinkedObjectsFor(canvasObject);

                if(SessionStore.Current.QueryBuilder.LinkOptions.CreateLinksFromRelations)
                    unionSubQuery.AddFKLinksForObject(canvasObject);

                // Only fields the client marked selected become criteria items, each set to be
                // output.
                foreach(var field in dto.Fields)
                {
                    if(field.IsSelected)
                    {
                        var criteriaItem = unionSubQuery.CriteriaList.AddField(canvasObject, field.NameStr);
                        criteriaItem.Select = true;
                    }
                }
            }
            finally
            {
                unionSubQuery.EndUpdate();
            }
            SessionStore.Current.OnDatasourceAdded(unionSubQuery, canvasObject);
        }

        /// <summary>
        /// Copies the alias; when a DataSourceObject's current FROM-source text differs from the
        /// DTO's object text, its CTE is renamed to the parsed identifier, quoted if needed and
        /// disposed afterward. Returns true whenever the Guid is set, even if no data source was
        /// found.
        /// </summary>
        private bool UpdateObject(DataSourceDto dto)
        {
            if(dto == null || dto.Guid == null)
                return false;

            var curDS = FindDataSource(dto.Guid);
            if(curDS != null)
            {
                curDS.Alias = dto.Alias;
                var curSqlString = curDS.FromSource.GetSimpleExpression(curDS.SQLContext.SQLBuilderExpression);

                if(curDS is DataSourceObject && curSqlString != dto.Object)
                {
                    var newName = curDS.SQLContext.ParseIdentifierQuoteIfNeed(dto.Object);
                    try
                    {
                        ((DataSourceObject)curDS).SubQueryCTE.RenameCTE(newName);
                    }
                    finally
                    {
                        newName.Dispose();
                    }
                }
                
            }
            return true;
        }

        /// <summary>
        /// Only a DataSource found in the hash store is removed, by disposing it; the active union
        /// part must merely exist.
        /// </summary>
        private void DeleteItemFromCanvas(DataSourceDto dto)
        {
            var unionSubQuery = SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            var item = SessionStore.Current.HashStore.GetObject(dto.Guid);

            if(unionSubQuery != null && item != null && item is DataSource)
            {
                var ds = item as DataSource;

                ds.Dispose();

            }
        }

        /// <summary>
        /// Objects are generated before links; an exception in either can leave the canvas DTO
        /// partly filled.
        /// </summary>
        private void GenerateCanvas(CanvasDto canvas)
        {
            try
            {
                GenerateCanvasObjects(canvas);
                GenerateCanvasLinks(canvas);


            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Appends one DTO per builder parameter to the reply's list; with no parameters the list
        /// is left unchanged.
        /// </summary>
        private void GenerateQueryParams(List<QueryParamDto> queryParams)
        {
            if(queryParams == null)
                queryParams = new List<QueryParamDto>();
            // Add new items
            if(queryBuilder.Parameters.Count <= 0)
                return;
            for(var i = 0; i < queryBuilder.Parameters.Count; i++)
            {

                var qpDto = new QueryParamDto(queryBuilder.Parameters[i]);
                queryParams.Add(qpDto);
            }
        }

        /// <summary>
        /// In sleep mode the stored client SQL is echoed; otherwise the text comes from the
        /// plain-text SQL builder. The result is saved as ClientSQL, while an empty result is sent
        /// as one space, so ClientSQL keeps the empty value. Clearing both flags marks the SQL as
        /// synchronized.
        /// </summary>
        private void GenerateSQL(out string sql)
        {
            sql = SessionStore.Current.QueryBuilder.SleepMode ?
                       SessionStore.Current.ClientSQL :
                       SessionStore.Current.PlainTextSQLBuilder.SQL;
            SessionStore.Current.ClientSQL = sql;
            if(string.IsNullOrEmpty(sql))
                sql = " ";

            SessionStore.Current.SQLUpdatedFlag = false;
            SessionStore.Current.ClientSQLUpdatedFlag = false;
        }

        /// <summary>
        /// Loads properties from the active union part of the top-level Query into a new DTO.
        /// </summary>
        private QueryProperties GetQueryProperties()
        {
            var queryProperties = new QueryProperties();

            var queryBuilder = SessionStore.Current.QueryBuilder;
            var activeSubQuery = ((SubQuery)queryBuilder.Query).ActiveUnionSubquery;

            queryProperties.Load(activeSubQuery, queryBuilder.SQLContext);

            return queryProperties;
        }

        

        /// <summary>
        /// Applies client grid rows to the active union part's criteria list. Deleted rows remove
        /// their match; other rows update a match or add a new item and are collected in
        /// changedGridItems. Returns true whenever any rows arrived.
        /// </summary>
        private bool ImportGrid(GridDto grid,
            out List<CriteriaItem> items,
            out List<GridRowDto> changedGridItems)
        {
            items = new List<CriteriaItem>();
            changedGridItems = new List<GridRowDto>();

            if((grid == null) || (grid.Rows == null) || (grid.Rows.Count <= 0))
                return false;

            // Arrival positions are recorded because List.Sort is not stable; RowSorter uses them
            // to keep unordered rows in arrival order.
            for(int i = 0; i < grid.Rows.Count; i++)
                grid.Rows[i].internalSortOrder = i;

            grid.Rows.Sort(RowSorter);

            foreach(var dto in grid.Rows)
            {
                var item = FindItemInGrid(dto);
                if(dto.IsDeleted)
                {
                    if(item != null)
                        DeleteItemFromGrid(item);
                }
                else
                {
                    if(item == null)
                    {
                        items.Add(AddRowToGrid(dto));
                    }
                    else
                    {
                        dto.UpdateObject(item);

                        // For an updated row, a selected column whose name clashes and has no
                        // alias only produces a warning; new rows instead get an automatic alias
                        // via CheckColumnConflict.
                        if(item.Select && item.IsColumnNamesConflict() && item.Alias == null)
                            SessionStore.Current.OnUserMessage(SessionStore.Current.QueryBuilder,
                                new UserMessageEventArgs(UserMessageId.None, SessionStore.Current.Localizer.Strings.strColumnNameAlreadyUsed));
                    }
                    changedGridItems.Add(dto);
                }
            }
            return true;
        }

        /// <summary>
        /// Order: null rows last, rows with SortOrder before rows without, SortOrder ascending,
        /// unordered rows by arrival. Example: rows arriving as (none, 2, 1) sort as 1, 2, then the
        /// unordered row. Equal SortOrder values compare as 0, leaving their order to Sort.
        /// </summary>
        private int RowSorter(GridRowDto a, GridRowDto b)
        {
            if((a == null) && (b == null))
                return 0;

            if(a == null)
                return 1;

            if(b == null)
                return -1;

            if(!a.SortOrder.HasValue && !b.SortOrder.HasValue)
                return a.internalSortOrder - b.internalSortOrder;

            if(!a.SortOrder.HasValue)
                return 1;

            if(!b.SortOrder.HasValue)
                return -1;

            var sortOrder1 = a.SortOrder.Value;
            var sortOrder2 = b.SortOrder.Value;
            return sortOrder1 - sortOrder2;
        }

        /// <summary>
        /// Without a command nothing is exported; with any command, the full sorted metadata object
        /// list and the query properties are sent. The command's value itself is not examined.
        /// </summary>
        private bool ExportMetadata(MetaDataDto metadata, ExchangeObject outputData)
        {
            if(metadata == null || metadata.Command == null)
                return false;

            outputData.Metadata = GetMetadataDto();
            outputData.QueryProperties = GetQueryProperties();

            return true;
        }

        /// <summary>
        /// Data source and field are captured before Dispose so the removal event can still report
        /// them; the union part comes from the data source, or is null for a row without one.
        /// </summary>
        private void DeleteItemFromGrid(CriteriaItem row)
        {
            var curDS = row.ExpressionDatasource;
            var field = row.ExpressionField;

            row.Dispose();
            UnionSubQuery unionSubQuery = null;
            if(curDS != null)
                unionSubQuery = curDS.Query;
            SessionStore.Current.OnDatasourceFieldRemoved(unionSubQuery, curDS, field);
        }

        /// <summary>
        /// Rows with neither Guid nor TempId never match. For each criteria item, a Guid match
        /// wins; otherwise the item's Guid is looked up in TempStore and its stored temp ID
        /// compared with the row's.
        /// </summary>
        private CriteriaItem FindItemInGrid(GridRowDto gridRowDto)
        {
            if(gridRowDto.Guid == null && gridRowDto.TempId == null)
                return null;

            var unionSubQuery = SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            for(int i = 0; i < unionSubQuery.CriteriaList.Count; i++)
            {
                var item = unionSubQuery.CriteriaList[i];
                var itemGuid = SessionStore.Current.HashStore.GetGuid(item);
                if(gridRowDto.Guid != null && itemGuid == gridRowDto.Guid)
                    return item;
                int tmpID = -1;

                if(gridRowDto.TempId != null && SessionStore.Current.TempStore.TryGetValue(itemGuid, out tmpID) && tmpID == gridRowDto.TempId)
                    return item;
            }
            return null;
        }

        private DataSource FindCanvasObject(DataSourceDto dataSourceDto)
        {
            return null;
        }

        /// <summary>
        /// Adds the expression to the criteria list and writes the new item's Guid into the DTO, so
        /// the row in changedGridItems carries it. Client alias and Select are applied, conflicts
        /// resolved, the resulting alias copied back, the DTO applied, and only then may an
        /// alternate-name alias replace the alias.
        /// </summary>
        private CriteriaItem AddRowToGrid(GridRowDto dto)
        {
            var unionSubQuery = SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            var item = unionSubQuery.CriteriaList.AddExpression(dto.Expression);

            dto.Guid = SessionStore.Current.HashStore.GetGuid(item);

            if(!string.IsNullOrEmpty(dto.Alias))
                item.AliasStringUI = dto.Alias;
            item.Select = dto.Select;

            CheckColumnConflict(item);

            dto.Alias = item.AliasString;
            dto.UpdateObject(item);

            // Create auto alias from the field's alternate name.

            if(item.ExpressionField != null && SessionStore.Current.QueryBuilder.CriteriaListOptions.CreateColumnAliasesFromAltNames)
            {
                // CreateUniqueAlias makes the alternate name unique within the criteria list; the
                // returned name is disposed once its SQL text is taken.
                if(!string.IsNullOrEmpty(item.ExpressionField.AltName))
                {
                    var uniqueName = unionSubQuery.CriteriaList.CreateUniqueAlias(item.ExpressionField.AltName);
                    try
                    {
                        item.AliasString = uniqueName.SimpleSQL(unionSubQuery.CriteriaList.SQLContext.SQLBuilderExpression);
                    }
                    finally
                    {
                        uniqueName.Dispose();
                    }
                }
            }

            // The event reports the data source's own query, or null for a row without a data
            // source.
            unionSubQuery = null;
            if(item.ExpressionDatasource != null)
                unionSubQuery = item.ExpressionDatasource.Query;

            SessionStore.Current.OnDatasourceFieldAdded(unionSubQuery, item.ExpressionDatasource, item.ExpressionField, item);
            return item;
        }

        /// <summary>
        /// Acts only on selected rows with a name clash and no alias: an alias based on the row's
        /// base name is generated when the row supports aliases, otherwise the user is warned.
        /// </summary>
        private static void CheckColumnConflict(CriteriaItem row)
        {
            if(row.Select && row.IsColumnNamesConflict() && row.Alias == null)
            {
                if(row.IsSupportsAlias())
                {
                    var uniqueName = row.CriteriaList.CreateUniqueAlias(row.GetAliasBaseName());
                    try
                    {
                        row.AliasString = uniqueName.Token;
                    }
                    finally
                    {
                        uniqueName.Dispose();
                    }
                }
                else
                    SessionStore.Current.OnUserMessage(SessionStore.Current.QueryBuilder,
                        new UserMessageEventArgs(UserMessageId.None, SessionStore.Current.Localizer.Strings.strColumnNameAlreadyUsed));
            }
        }

        /// <summary>
        /// Stores the text as ClientSQL before parsing, so it is kept even when parsing fails, and
        /// returns SetSQL's result. An SQLError puts its message into the reply; other exceptions
        /// warn about a lost session when the session needs rebinding, or report a generic loading
        /// error.
        /// </summary>
        private bool ImportSQL(object data, ExchangeObject exchangeObject)
        {
            if(data == null)
                return false;
            // query changed
            var sql = (string)data;

            // Parse passed SQL.
            // Set QueryBuilder.SyncSQL property means send to Query.SQLParser parameter QueryBuilder.SyntaxProvider,
            // call Query.SQLParser.Parse, assign new elements of query with SQLBuilder.Clear.
            // Canvas, GridRows and QueueParam updated but QueryBuilder.SQLUpdated is false.

            SessionStore.Current.ClientSQL = sql;
            try
            {
                return SetSQL(sql);
            }
            catch(SQLError ee)
            {
                Logger.Error("Error during loading SQL", ee);
                exchangeObject.Message.Text = ee.Message;
            }
            catch(Exception e)
            {

                if(SessionStore.Current.NeedRebindUserInit)
                {
                    Logger.Error("Session lost. Reinit...", e);
                    exchangeObject.Message.Warning("Session lost. Reconnect...");
                }
                else
                {
                    Logger.Error("Error during loading SQL", e);
                    exchangeObject.Message.Error("Error during loading SQL!");
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the grid rows with one DTO per criteria item of the active union part, dropping
        /// items whose expression is empty.
        /// </summary>
        private void GenerateGrid(GridDto grid)
        {
            try
            {
                grid.Rows = new List<GridRowDto>();

                var unionSubQuery = SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
                for(int i = 0; i < unionSubQuery.CriteriaList.Count; i++)
                {
                    var item = unionSubQuery.CriteriaList[i];
                    var newRow = new GridRowDto(item);
                    if(!String.IsNullOrEmpty(newRow.Expression))
                        grid.Rows.Add(newRow);
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Lists every data source in the FROM clause, including those inside nested groups, as
        /// DTOs built with the session's field-list options.
        /// </summary>
        private void GenerateCanvasObjects(CanvasDto canvasDto)
        {
            canvasDto.DataSources = new List<DataSourceDto>();

            var unionSubQuery = SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            var dsList = GetAllDataSources(unionSubQuery.FromClause);

            foreach(var ds in dsList)
            {
                var item = new DataSourceDto(ds, SessionStore.Current.FieldListOptions);
                PostProcessDataSourceDto(item, ds, unionSubQuery);
                canvasDto.DataSources.Add(item);
            }
        }

        /// <summary>
        /// Depth-first: nested groups are flattened in place, so data sources appear in the groups'
        /// index order.
        /// </summary>
        private IEnumerable<DataSource> GetAllDataSources(DatasourceGroup f)
        {
            var dataSourceList = new List<DataSource>();
            for(int i = 0; i < f.Count; i++)
            {
                if(f[i] is DatasourceGroup)
                    dataSourceList.AddRange(GetAllDataSources(f[i] as DatasourceGroup));
                else if(f[i] is DataSource)
                    dataSourceList.Add(GetDataSource(f[i]));
                
            }
            return dataSourceList;
        }

        /// <summary>
        /// Marks a data source when some criteria item uses it with no column expression, and only
        /// when the syntax provider supports selecting all table fields; the first such item ends
        /// the scan.
        /// </summary>
        private void PostProcessDataSourceDto(DataSourceDto dto, DataSource ds, UnionSubQuery query)
        {
            if(SessionStore.Current.QueryBuilder.SQLContext.SyntaxProvider.IsSupportAllTableFieldsSelection())
                for(var i = 0; i < query.CriteriaList.Count; i++)
                {
                    var item = query.CriteriaList[i];
                    if(item.ExpressionDatasource == ds && item.ExpressionColumnAST == null)
                    {

                        dto.AllFieldsSelected = true;
                        break;
                    }
                }
        }

        /// <summary>
        /// Checks the data source and loads all the required information about it.
        /// </summary>
        /// <param name="dataSourceBase">The data source.</param>
        /// <returns></returns>
        private DataSource GetDataSource(DataSourceBase dataSourceBase)
        {
            var dataSource = (DataSource)dataSourceBase;

            // Fields are loaded through the metadata object only when not yet loaded and a
            // metadata object exists; otherwise the data source is returned as it is.
            if(!dataSource.Fields.Loaded)
                // Manually load fields for better performance.
                if(dataSource.MetadataObject != null)
                    dataSource.MetadataObject.LoadFields();

            return dataSource;
        }

        /// <summary>
        /// Collects links from all nested groups of the FROM clause through GetLinksRecursive,
        /// appending to any links already in the DTO.
        /// </summary>
        private void GenerateCanvasLinks(CanvasDto structure)
        {
            if(structure.Links == null)
                structure.Links = new List<DataSourceLinkDto>();

            var links = new ArrayList();

            SessionStore.Current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.FromClause.GetLinksRecursive(links);
            foreach(var item in links)
            {
                var dto = new DataSourceLinkDto((Link)item);
                structure.Links.Add(dto);
            }
        }

        /// <summary>
        /// Appends DTOs only for links held directly by one group, without descending into nested
        /// groups.
        /// </summary>
        private static void GenerateCanvasLinksRoutine(List<DataSourceLinkDto> links, DatasourceGroup f)
        {
            for(var j = 0; j < f.LinkCount; j++)
            {
                var lnk = f.Links[j];
                var dto = new DataSourceLinkDto(lnk);
                links.Add(dto);
            }
        }

        /// <summary>
        /// FindFieldByName gives a negative index when the name is absent, which maps to null.
        /// </summary>
        public static MetadataField FindField(DataSource dataSource, SQLQualifiedName fieldName)
        {
            int i = dataSource.Fields.FindFieldByName(fieldName);
            if(i >= 0)
                return dataSource.Fields[i];
            return null;
        }

        /// <summary>
        /// Sorts the session's metadata item list in place while holding a lock on the session
        /// item, so code locking the same item cannot sort or enumerate it meanwhile. A sorting
        /// type outside the three cases leaves the order unchanged.
        /// </summary>
        private static MetaDataDto GetMetadataDto()
        {
            var metadata = new MetaDataDto { Objects = new List<DataSourceDto>() };

            lock(SessionStore.Current)
            {
                var sortingType = SessionStore.Current.MetadataItemsSortingType;
                switch(sortingType)
                {
                    case ObjectsSortingType.Name:
                        SessionStore.Current.QueryBuilder.MetadataContainer.Items.Sort(new SortByNameCompare());
                        break;
                    case ObjectsSortingType.TypeName:
                        SessionStore.Current.QueryBuilder.MetadataContainer.Items.Sort(new SortByTypeNameCompare());
                        break;
                    case ObjectsSortingType.SchemaTypeName:
                        SessionStore.Current.QueryBuilder.MetadataContainer.Items.Sort(new SortBySchemaTypeNameCompare());
                        break;
                }

                foreach(var item in SessionStore.Current.QueryBuilder.MetadataContainer.Items)
                {
                    var metadataDataSourceDto = new DataSourceDto(item, SessionStore.Current.FieldListOptions);
                    metadata.Objects.Add(metadataDataSourceDto);
                }
            }
            return metadata;
        }
    }
}
