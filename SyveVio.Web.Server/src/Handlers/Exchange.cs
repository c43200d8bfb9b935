/*
 * Serves JSON requests from the browser-side query components. ProcessRequest selects a session
 * from the sessionId parameter, optionally compresses the output, and sends the action query
 * string to one of five handlers. Sync is the main path. It reads an ExchangeObject from the body
 * and applies the client's actions, layout, SQL, canvas, grid, parameters, context menu and
 * criteria changes to the session's QueryBuilder. It then builds a reply in which most parts are
 * rebuilt only when a Changes flag, a SyncOptions value or an import result asks for them.
 * One-shot state in the SessionStoreItem, such as messages, SQL flags and Exchange.Data, is copied
 * into the reply and reset. Failures travel as HttpException status codes that ProcessRequest
 * writes back.
 */
using System;
using System.IO;
using System.Web;
using System.Linq;
using System.Collections.Generic;
using System.Web.SessionState;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
    using CyviNix.SyveVio.Web.Server.Models;
    /// <summary>
    /// Data exchange between the visual components and server
    /// </summary>
    public class Exchange : IHttpHandler, IRequiresSessionState
    {
	    /// <summary>
	    /// Set at the start of ProcessRequest and read by every helper below, so none of the
	    /// helpers may run before ProcessRequest assigns them.
	    /// </summary>
	    internal HttpRequest Request;
	    internal HttpResponse Response;
        
        #region IHttpHandler Members
        /// <summary>
        /// Returning false stops ASP.NET from reusing the instance, so the Request and Response
        /// fields belong to a single request.
        /// </summary>
        public bool IsReusable => false;

        public void Init(HttpApplication app)
        {
            SessionStore.BindSession(app);
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                Request = context.Request;
                Response = context.Response;
                // The HttpRequest indexer searches the query string, form, cookies and server
                // variables, so the id may come from any of them. When it is present, it selects
                // the session before any action runs.
                var pSessionId = Request["sessionId"];
                if (!string.IsNullOrEmpty(pSessionId))
                {
                    SessionStore.SetSessionID(pSessionId);
                }
                // Must run before any Response.Write, because it replaces Response.Filter with a
                // compressing stream that wraps everything written afterwards.
                Setheaders();

                Response.ContentType = "application/json";
                // The action name is read from the query string only. A missing or unknown name
                // reaches the default case of DoAction and ends as a 404.
                DoAction(Request.QueryString["action"]);
                // Reached only when the action returned without throwing.
                CloseConnection();
            }
            catch (FileLoadException ex)
            {
                WriteLog("File not found", ex);
                // Clear drops whatever the action had already buffered, so the body holds just the
                // error text.
                Response.Clear();
                Response.StatusCode = 500;
                Response.Write(string.Format("File {0} not found.", ex.FileName));
            }
            catch (HttpException ex)
            {
                WriteLog("Http exception", ex);
                Response.Clear();
                // Keeps the code carried by the exception, for example 404 from DoAction, 409 from
                // ValidateExpression, 410 from GetCurrent or 400 from GetInputData.
                Response.StatusCode = ex.GetHttpCode();
                Response.Write(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception type is reported as 500, with its message appended to the
                // text.
                WriteLog("General request error", ex);
                Response.Clear();
                Response.StatusCode = 500;
                Response.Write(string.Format("Internal server error: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Acts only when the client sent Accept-Encoding and SessionStore.HttpCompressionEnabled
        /// is set. The header is upper-cased and searched for GZIP first, so a client sending
        /// "gzip, deflate" gets gzip. Deflate is used only when gzip is absent, and in every other
        /// case the output is left uncompressed. The Content-encoding header and the filter are set
        /// together so the client can decode the body.
        /// </summary>
        private void Setheaders()
        {
            var acceptEncoding = Request.Headers["Accept-Encoding"];
            if (acceptEncoding != null && SessionStore.HttpCompressionEnabled)
            {
                acceptEncoding = acceptEncoding.ToUpperInvariant();
                if (acceptEncoding.Contains("GZIP"))
                {
                    Response.AppendHeader("Content-encoding", "gzip");
                    Response.Filter = new System.IO.Compression.GZipStream(Response.Filter, System.IO.Compression.CompressionMode.Compress);
                }
                else if (acceptEncoding.Contains("DEFLATE"))
                {
                    Response.AppendHeader("Content-encoding", "deflate");
                    Response.Filter = new System.IO.Compression.DeflateStream(Response.Filter, System.IO.Compression.CompressionMode.Compress);
                }
            }
        }

        /// <summary>
        /// Matches names exactly and with case sensitivity, so "Sync" or "ping " fall through to
        /// the 404 branch. A null name also lands there.
        /// </summary>
        private void DoAction(string name)
        {
            switch (name)
            {
                case "sync":
                    Sync();
                    break;
                case "GetTreeNode":
                    GetTreeNode();
                    break;
                case "ping":
                    Ping();
                    break;
                case "validateExpression":
                    ValidateExpression();
                    break;
                case "resource":
                    GetResource();
                    break;
                default:
                    throw new HttpException(404, "Action not found");
            }
        }

        private void WriteLog(string message, Exception e)
        {
            Logger.Error(message, e);
        }

        private void GetResource()
        {
            // The body comes entirely from ResourceHandler.GetContent, which receives the whole
            // request.
            Response.Write(ResourceHandler.GetContent(Request));
        }

        /// <summary>
        /// Reads the body as a ValidateExpressionObject and parses Expression and Condition, each
        /// only when non-empty, against the session's SQL context. If both are empty, the call
        /// succeeds without parsing anything. Any parser exception becomes a 409 carrying the
        /// parser's message. Success writes a fixed JSON object.
        /// </summary>
        private void ValidateExpression()
        {
            var json = new StreamReader(Request.InputStream).ReadToEnd();
            var data = (ValidateExpressionObject) JsonConvert.DeserializeObject(json, typeof (ValidateExpressionObject));
            // Looked up outside the try block, so an unknown session keeps its 410 status instead
            // of being rewrapped as a 409.
            var qb = GetCurrent(data.SessionID).QueryBuilder;
            try
            {
                if (!string.IsNullOrEmpty(data.Expression))
                {
                    qb.SQLContext.ParseExpression(data.Expression);
                }

                if (!string.IsNullOrEmpty(data.Condition))
                {
                    var expr = qb.SQLContext.ParseLogicalExpression(data.Condition, false, true);
                    // A null result from the logical-expression parser counts as invalid. Throwing
                    // here sends it into the catch below, so it is reported as a 409 exactly like
                    // a parse exception.
                    if (expr == null)
                    {
                        throw new Exception("Invalid condition");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new HttpException(409, ex.Message);
            }

            Response.Write("{ \"Result\": \"OK\" }");
        }

        private void Ping()
        {
            // The reply is the JSON literal true or false, depending on whether SessionStore still
            // holds a session for the sessionID parameter. Request.Params searches the same
            // collections as the Request indexer.
            var data = JsonConvert.SerializeObject(SessionStore.GetCurrent(Request.Params["sessionID"]) != null);
            Response.Write(data);
        }

        /// <summary>
        /// Runs after each successful action and closes the metadata connection of the current
        /// session's QueryBuilder. It returns early when the session is missing or disposed, or
        /// when PersistentConnection is set. Errors are only logged, so a failed close never
        /// changes the response already produced.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                // This is the session chosen earlier by SessionStore.SetSessionID, either in
                // ProcessRequest or inside the action.
                var current = SessionStore.Current;
                if (current == null || current.IsDisposed())
                {
                    return;
                }

                if (current.PersistentConnection)
                {
                    return;
                }

                var qb = current.QueryBuilder;
                // The provider is skipped by comparing the simple type name as a string, so any
                // class named EventMetadataProvider, in any namespace, keeps its connection open.
                if (qb != null && qb.MetadataProvider != null && qb.MetadataProvider.GetType().Name != "EventMetadataProvider" && qb.MetadataProvider.Connection != null)
                {
                    Logger.Debug("Close connection");
                    qb.MetadataProvider.Connection.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Close connection exception", ex);
            }
        }

        /// <summary>
        /// Reads the request body and turns it into the ExchangeObject used by Sync.
        /// SessionStore.Locked stays true for the whole deserialization and is reset in the finally
        /// block, even on failure. A null result is reported as a 400 and rethrown unchanged after
        /// logging. Any other failure is logged together with the raw body and reported as a 500.
        /// </summary>
        private ExchangeObject GetInputData()
        {
            var requestBody = new StreamReader(Request.InputStream).ReadToEnd();
            SessionStore.Locked = true;
            try
            {
                // The text replacement turns JavaScript undefined tokens written into the JSON
                // into null before parsing. It works on the raw text, so matching words inside
                // string values are replaced as well.
                var result = DeserializeExchangeSyncObject(requestBody.Replace("Undefined", "null").Replace("undefined", "null"));

                if (result == null)
                {
                    throw new HttpException(400, "Invalid request body");
                }

                return result;
            }
            catch (HttpException ex)
            {
                Logger.Error("Can't deserialize request\n" + requestBody, ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error("Can't deserialize request\n" + requestBody, ex);
                throw new HttpException(500, "Can't deserialize request");
            }
            finally
            {
                SessionStore.Locked = false;
            }
        }

        private ExchangeObject DeserializeExchangeSyncObject(string json)
        {
            // NullValueHandling.Ignore leaves members whose JSON value is null at their
            // constructed defaults. JsonIntConverter handles integer values. TypeNameHandling.All
            // lets a $type property choose the concrete type, and OwnAssemblyBinder decides which
            // type names resolve.
            return (ExchangeObject) JsonConvert.DeserializeObject(json, typeof(ExchangeObject),
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    Converters = new List<JsonConverter> { new JsonIntConverter() },
                    TypeNameHandling = TypeNameHandling.All,
                    Binder = new OwnAssemblyBinder()
                });
        }

        /// <summary>
        /// Restricts type names in request bodies to types of this assembly
        /// </summary>
        private sealed class OwnAssemblyBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// The assemblyName argument is ignored, and typeName is looked up in the assembly that
            /// contains Exchange. A name that resolves to no type throws
            /// JsonSerializationException, which GetInputData logs and reports as a 500.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = typeof(Exchange).Assembly.GetType(typeName);
                if (type == null)
                {
                    throw new JsonSerializationException("Type is not allowed: " + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// Runs one round trip with the client: it reads the input, binds it to its session,
        /// derives SyncOptions, applies queued actions and the active-subquery switch, and imports
        /// the client DTOs between BeginUpdate and EndUpdate. It then rebuilds the reply parts that
        /// the options, the Changes flags or the import results call for, hands over one-shot
        /// session state, raises events and writes the JSON. HttpException passes through
        /// unchanged. Any other exception is logged and rethrown, and ProcessRequest reports it as
        /// a 500.
        /// </summary>
        public void Sync()
        {
            Logger.Debug("Sync");
            try
            {
                var inputData = GetInputData();
                // GetCurrent runs before SetSessionID, so an unknown id throws 410 before
                // SessionStore's current session is switched.
                var current = GetCurrent(inputData.SessionID);
                SessionStore.SetSessionID(inputData.SessionID);
                SetClientData(current, inputData);

                // Created before any import, so ImportSQL and ImportQueryProperties can write
                // messages, editor errors and properties into it.
                var outputData = new ExchangeObject(current.SessionID, current.Guid) { NeedRebindUserInit = current.NeedRebindUserInit, DisablePageReload = current.DisablePageReload };
                var qb = current.QueryBuilder;
                // This snapshot is compared with qb.SQL near the end, so OnClientSQLUpdated fires
                // only when this request actually changed the SQL text.
                var sqlBeforeSync = qb.SQL;
                var requestId = inputData.RequestID;

                var syncOptions = GetSyncOptions(current, inputData.Actions, inputData.Tree);
                // GetSyncOptions sets Command to "get" for reconnect, update, fullUpdate and sync.
                // For any other action list, the default of SyncOptions is passed on.
                inputData.Metadata.Command = syncOptions.Command;

                var changes = Changes.Nothing;
                // Both checks run before BeginUpdate and only OR bits into changes; neither one
                // clears a flag set earlier.
                CheckActionsChanges(qb, inputData, ref changes);
                CheckActiveUnionSubQueryChanges(inputData, current, ref changes);

                qb.BeginUpdate();

                if (inputData.Canvas != null)
                {
                    // The client's active layout entries are applied before any SQL or canvas
                    // import.
                    ImportLayout(current, inputData.Canvas.Layout);
                }

                // Only "reconnect" sets Reinit, and it also sets FirstSync. The SQL is therefore
                // imported here once and skipped by the FirstSync check further down.
                if (syncOptions.Reinit && inputData.SQL != null)
                {
                    ImportSQL(inputData.SQL, outputData, current);
                }

                // Syntax provider data is sent with every sync reply, whatever the change flags
                // say.
                GenerateSyntaxProviderData(outputData, qb);

                var updateGridRows = new List<GridRowDto>();
                var importGridResult = false;
                var importCanvasResult = false;
                var queryParamsResult = false;
                var queryPropertiesResult = false;
                var isClientSqlExported = false;

                try
                {
                    // обработка изменения SQL
                    if (current.ClientSQLUpdatedFlag)
                    {
                        // Returns true when the stored ClientSQL could not be applied and was
                        // echoed back as-is. In that case isClientSqlExported keeps GenerateSQL
                        // from overwriting it below.
                        isClientSqlExported = SetSqlFromClientSql(current, outputData, current, ref changes);
                        current.ClientSQLUpdatedFlag = false;
                    }
                    else
                    {
                        // The three branches exclude each other. While either SQL flag is set, the
                        // canvas, grid, parameters, context menu and properties sent in this
                        // request are not imported.
                        if (current.SQLUpdatedFlag)
                        {
                            changes |= Changes.SQL;
                            current.SQLUpdatedFlag = false;
                        }
                        else
                        {
                            // обработка изменения canvas'а
                            if (inputData.SQL != null && !syncOptions.FirstSync)
                            {
                                // With FirstSync set (reconnect, update, fullUpdate or sync), the
                                // client's SQL is not imported here. Of those actions, only
                                // reconnect imports it, through the Reinit step above.
                                if (ImportSQL(inputData.SQL, outputData, current))
                                {
                                    changes |= Changes.SQL;
                                }
                            }

                            // A true result later forces canvas, grid, SQL, subquery and
                            // navigation output.
                            importCanvasResult = ImportCanvas(current, inputData.Canvas);

                            // обработка grid'а
                            importGridResult = ImportGrid(current, inputData.Grid, updateGridRows);

                            // импорт query params
                            queryParamsResult = ImportQueryParams(inputData.QueryParams, current);

                            // контекстное меню
                            if (ImportContextMenu(inputData.ContextMenu, current))
                            {
                                changes |= Changes.SQL;
                            }

                            // When properties arrive, this also fills outputData.QueryProperties
                            // with the values reloaded from the query.
                            queryPropertiesResult = ImportQueryProperties(inputData.QueryProperties, outputData, qb);

                        }
                    }
                }
                catch (HttpException)
                {
                    // HttpException keeps its status code. Any other import failure is logged and
                    // swallowed, so export continues from whatever state the imports reached.
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.Error("Error import dto", ex);
                }

                // Импорт данных с CriteriaBuilder'а
                if (inputData.CriteriaBuilder != null)
                {
                    // ReSharper disable once InconsistentNaming
                    var cb = inputData.CriteriaBuilder;
                    // The deserialized criteria DTO receives the session's QueryTransformer before
                    // Update applies it. This block runs even when the flag branches above skipped
                    // the DTO imports, and it always marks SQL as changed.
                    cb.QueryTransformer = current.QueryTransformer;
                    cb.Update();
                    current.OnCriteriaBuilderChanged();
                    changes |= Changes.SQL;
                }

                // Closes the BeginUpdate opened before the imports.
                qb.EndUpdate();

                if (syncOptions.Reinit)
                {
                    // A reconnect forces every SQL-dependent part of the reply to be exported.
                    changes |= Changes.SQL;
                }
                try
                {
                    // export returning data
                    if (syncOptions.Refresh || (changes & (Changes.SQL | Changes.SubQuery)) != 0 || importCanvasResult || importGridResult)
                    {
                        // Regenerated on refresh, on a SQL or SubQuery change, or after a canvas
                        // or grid import.
                        outputData.Canvas = GenerateCanvas(qb.ActiveSubQuery.ActiveUnionSubquery, current);
                    }

                    if (syncOptions.Refresh || (changes & (Changes.SQL | Changes.SubQuery)) != 0 || importCanvasResult || updateGridRows.Count > 0)
                    {
                        // Unlike the canvas, this condition uses the changed-row list instead of
                        // importGridResult. A grid import that returns true without changing any
                        // rows refreshes the canvas but not the grid.
                        outputData.Grid = GenerateGrid(qb.ActiveSubQuery.ActiveUnionSubquery);
                    }

                    // обновление данных дерева структуры БД
                    if (current.TreePathChanged)
                    {
                        // A tree path changed elsewhere forces metadata output even when no action
                        // asked for it.
                        syncOptions.GenerateMetadata = true;
                    }

                    if (syncOptions.GenerateMetadata)
                    {
                        // GenerateMetadata clears TreePathChanged again once the tree has been
                        // built.
                        GenerateMetadata(inputData, current, outputData);
                    }

                    if (!isClientSqlExported)
                    {
                        if (syncOptions.Refresh || (changes & Changes.SQL) != 0 || importCanvasResult || importGridResult || queryPropertiesResult)
                        {
                            // Skipped when the stored client SQL was echoed, so that text reaches
                            // the client unchanged.
                            outputData.SQL = GenerateSQL(current);
                        }
                    }

                    // The layout is reparsed against the active subquery on every sync.
                    current.CurrentLayout.ParseQuery(qb.ActiveSubQuery);
                    if (current.LayoutToSend != null)
                    {
                        // LayoutToSend is one-shot: it is applied to CurrentLayout, the active
                        // union is reparsed, and then it is cleared so later syncs send
                        // CurrentLayout alone.
                        current.CurrentLayout.UpdateLayout(current.LayoutToSend);
                        current.CurrentLayout.ParseActive(qb.ActiveSubQuery.ActiveUnionSubquery);
                        outputData.Canvas.Layout = current.CurrentLayout;
                        current.LayoutToSend = null;
                    }
                    else
                    {
                        outputData.Canvas.Layout = current.CurrentLayout;
                    }

                    if (current.QueryTransformer != null)
                    {
                        outputData.QueryTransformerSQL = current.QueryTransformer.Sql;
                    }

                    // export subqueries
                    if (syncOptions.Refresh || (changes & Changes.SQL) != 0 || (changes & Changes.SubQuery) != 0 || importCanvasResult || importGridResult || queryPropertiesResult)
                    {
                        // Uses the same trigger set as the NavBar below, so the structure and the
                        // navigation bar are refreshed together.
                        GenerateSubQueries(current, outputData);
                    }

                    // Built on every sync, with a canvas and grid for each union subquery in the
                    // query.
                    GenerateQueryStructureContainer(current, outputData);

                    if (syncOptions.Refresh || (changes & Changes.SQL) != 0)
                    {
                        // When ImportQueryProperties has already filled QueryProperties and SQL
                        // also changed, this call replaces that value with properties read through
                        // GetQueryProperties.
                        outputData.QueryProperties = GetQueryProperties(qb);
                    }

                    // Appends one DTO per builder parameter to the list held by outputData.
                    GenerateQueryParams(qb, outputData.QueryParams);

                    // добавление в ответ описания контекстного меню

                    new ContextMenuGenerator(current).GenerateContextMenu(outputData);

                }
                catch (Exception ex)
                {
                    Logger.Error("Error export dto", ex);
                    // Export failures reach the client only as this generic 500. The details go to
                    // the log.
                    throw new HttpException(500, "Unexpected error has occurred.");
                }
               
                if (syncOptions.Refresh || (changes & Changes.SQL) != 0 || (changes & Changes.SubQuery) != 0 || importCanvasResult || importGridResult || queryPropertiesResult)
                {
                    // Built from the QueryBuilder after all imports, using the same conditions as
                    // the subquery export.
                    outputData.NavBar = new UnionNavBar(qb);
                }
                outputData.Message.Type = current.Message.Type;
                outputData.Message.Text = current.Message.Text;
                // The message is cleared after copying, so each server message is delivered in
                // exactly one reply.
                current.Message.Clear();
                // Server data queued in Exchange.Data is copied here and nulled below, so it is
                // also sent once. FireUserDataReceived may still replace it.
                outputData.Data = current.Exchange.Data;

                if (current.SqlErrorEventArgs != null)
                {
                    // Another one-shot value: after being sent it is reset to null, so the next
                    // reply omits it.
                    outputData.SqlErrorEventArgs = current.SqlErrorEventArgs;
                    current.SqlErrorEventArgs = null;
                }

                // The server flag is copied and then reset. SQLUpdatedFlag is reset as well, so a
                // flag raised during this request does not trigger the SQLUpdatedFlag branch on
                // the next sync.
                outputData.SQLUpdatedServerFlag = current.SQLUpdatedServerFlag;
                current.SQLUpdatedServerFlag = false;
                current.SQLUpdatedFlag = false;

                current.Exchange.Data = null;
                if (inputData.Data != null)
                {
                    // Fires only when the client sent Data of its own.
                    FireUserDataReceived(current, inputData, outputData);
                }

                // Null when the session has no QueryTransformer, and the serializer then omits the
                // field.
                outputData.CriteriaBuilder = GenerateCriteriaBuilder(current.QueryTransformer);

                outputData.RootQuery = current.HashStore.GetGuid(qb.Query.FirstSelect());
                // Read again because processing may have changed the value captured in the
                // constructor call above.
                outputData.NeedRebindUserInit = current.NeedRebindUserInit;
                outputData.MultipleQueriesPerSession = SessionStore.MultipleQueriesPerSession;
                // Echoed back so the client can match this reply to its request.
                outputData.RequestID = requestId;

                // For example, a canvas import that adds a column changes qb.SQL, and handlers are
                // told once the reply is ready.
                if (qb.SQL != sqlBeforeSync)
                {
                    current.OnClientSQLUpdated(this, new EventArgs());
                }

                if (queryParamsResult)
                {
                    // Handlers receive the full ClientQueryParams list, not only the entries that
                    // changed.
                    current.OnQueryParamValuesChanged(qb, new QueryParamValuesChangedHandlerEventArgs { Params = current.ClientQueryParams });
                }

                if (current.EnableUserFields)
                {
                    outputData.UserObjectsSQL = current.UserObjectsSQL;
                }
                Logger.Debug("Sync end");
                // Serialization errors inside SendOutputData are only logged. In that case the
                // response stays empty but the request is still treated as successful.
                SendOutputData(outputData);
                Logger.Debug("Sync finish");
            }
            catch (HttpException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error("Error sync with client", ex);
                throw;
            }
        }

        /// <summary>
        /// Handlers see the client's Data and may set OutputData. A non-null OutputData replaces
        /// the Exchange.Data copied into the reply earlier, and a null one leaves that value in
        /// place.
        /// </summary>
        private static void FireUserDataReceived(SessionStoreItem current, ExchangeObject inputData, ExchangeObject outputData)
        {
            var sourceArgs = new SessionStoreItem.UserDataReceivedHandlerEventArgs { InputData = inputData.Data };
            current.OnUserDataReceived(current.QueryBuilder, sourceArgs);
            if (sourceArgs.OutputData != null)
            {
                outputData.Data = sourceArgs.OutputData;
            }
        }

        private static void SetClientData(SessionStoreItem current, ExchangeObject inputData)
        {
            // Запоминаем Url клиента
            current.ClientData.Url = inputData.Url;
            // These values overwrite whatever the previous sync stored, so ClientData always
            // reflects the latest request.
            current.ClientData.SessionID = inputData.SessionID;
            current.ClientData.Data = inputData.Data;
        }

        /// <summary>
        /// Returns false when no menu was sent or its Action is empty. Otherwise it returns the
        /// result of ContextMenuAction.Action, and in Sync a true result marks SQL as changed.
        /// </summary>
        private bool ImportContextMenu(ContextMenu menu, SessionStoreItem current)
        {
            if (menu == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(menu.Action))
            {
                return false;
            }

            var contextMenu = new ContextMenuAction(current);
            return contextMenu.Action(menu.Action, menu.Data, menu.ClientData);
        }
        
        private SyncOptions GetSyncOptions(SessionStoreItem current, List<string> actions, ExchangeTreeDto tree)
        {
            // Each action name is checked on its own and only ever sets flags, so combinations add
            // up. For example, ["refresh"] sets just Refresh, while ["reconnect", "refresh"] sets
            // FirstSync, Reinit, GenerateMetadata and Refresh, with Command "get". Repeated names
            // have no further effect.
            var result = new SyncOptions();

            if (actions.Contains("reconnect"))
            {
                result.FirstSync = true;
                result.Reinit = true;
                result.GenerateMetadata = true;
                result.Command = "get";
            }
            if (actions.Contains("update"))
            {
                result.Command = "get";
                result.Refresh = true;
                result.FirstSync = true;
                result.GenerateMetadata = true;
            }
            if (actions.Contains("fullUpdate"))
            {
                result.Command = "get";
                result.Refresh = true;
                result.FirstSync = true;
                result.GenerateMetadata = true;
                // fullUpdate is the only action that clears the session's TempStore.
                current.TempStore.Clear();
            }
            if (actions.Contains("sync"))
            {
                result.Refresh = true;
                result.FirstSync = true;
                result.Command = "get";
                result.GenerateMetadata = true;
            }
            if (actions.Contains("refresh"))
            {
                result.Refresh = true;
            }
            if (tree != null)
            {
                // A non-null tree in the request always causes metadata to be regenerated.
                result.GenerateMetadata = true;
            }

            return result;
        }

        /// <summary>
        /// Runs each queued client action in order and ORs every result into changes. The first
        /// exception stops the remaining actions and is only logged. Flags gathered before it stay
        /// set, because changes is passed by ref.
        /// </summary>
        private void CheckActionsChanges(QueryBuilder queryBuilder, ExchangeObject inputData, ref Changes changes)
        {
            try
            {
                Changes actionResult;
                foreach (var action in inputData.Actions1)
                {
                    action.DoAction(queryBuilder, out actionResult);
                    changes |= actionResult;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Actions changes exception", ex);
            }
        }

        /// <summary>
        /// Maps the client's guid through HashStore. Only a UnionSubQuery with a non-null
        /// SQLContext is activated: its RootQuery becomes the active subquery, it becomes that
        /// subquery's active union, and the SubQuery flag is set. An unknown guid or any other
        /// object type is ignored.
        /// </summary>
        private void CheckActiveUnionSubQueryChanges(ExchangeObject inputData, SessionStoreItem current, ref Changes changes)
        {
            if (inputData.ActiveUnionSubQuery.HasValue)
            {
                var activeUnionSubQuery = current.HashStore.GetObject(inputData.ActiveUnionSubQuery) as UnionSubQuery;
                if (activeUnionSubQuery != null)
                {
                    try
                    {
                        if (activeUnionSubQuery.SQLContext != null)
                        {
                            current.QueryBuilder.ActiveSubQuery = activeUnionSubQuery.RootQuery;
                            current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = activeUnionSubQuery;
                            changes |= Changes.SubQuery;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("ActiveUnionSubQuery expception", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the client's tree request against the stored TreePath and stores the resulting
        /// path for the next sync. It then builds the tree view from the root path "/". Errors are
        /// only logged, so the reply may lack Tree or TreeView.
        /// </summary>
        private void GenerateMetadata(ExchangeObject inputData, SessionStoreItem current, ExchangeObject outputData)
        {
            try
            {
                var mt = new MetadataTree(current);
                outputData.Tree = mt.TreeSelectProcess(inputData.Tree, current.TreePath);
                current.TreePath = outputData.Tree.Path;
                current.TreePathChanged = false;

                outputData.TreeView = MetadataTreeView.GetDto("/", current);
            }
            catch (Exception ex)
            {
                Logger.Error("Generate Metadata exception", ex);
            }
        }

        private void SendOutputData(ExchangeObject outputData)
        {
            try
            {
                // Members holding null are omitted, and object reference loops are dropped instead
                // of throwing, which keeps replies smaller.
                var json = JsonConvert.SerializeObject(outputData, Formatting.None,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                    });
                Response.Write(json);
            }
            catch (Exception ex)
            {
                Logger.Error("Error serialize response", ex);
            }
        }
        
        /// <summary>
        /// Returns tree-view data for one path. An empty Filter returns the node at Path, and a
        /// non-empty one returns the tree filtered from that path. A request without TreeView gets
        /// a reply carrying only the session id and guid. Errors are logged and rethrown.
        /// </summary>
        public void GetTreeNode()
        {
            try
            {
                var input = DeserializeExchangeNextNodeObject(Request.InputStream);
                var current = GetCurrent(input.SessionID);
                var output = new ExchangeObject(current.SessionID, current.Guid);
                
                if (input.TreeView != null)
                {
                    if (string.IsNullOrEmpty(input.TreeView.Filter))
                    {
                        output.TreeView = MetadataTreeView.GetDto(input.TreeView.Path, current);
                    }
                    else
                    {
                        output.TreeView = MetadataTreeView.GetFilteredTree(input.TreeView.Filter, current, input.TreeView.Path);
                    }
                }

                SendOutputData(output);
            }
            catch (Exception ex)
            {
                Logger.Error("Error get node", ex);
                throw;
            }
        }

        /// <summary>
        /// Tries two deserializations while SessionStore.Locked is held, and the finally block
        /// always releases it. The first attempt uses the raw body with type names and
        /// OwnAssemblyBinder. If it throws for any reason, the second replaces undefined tokens
        /// with null and uses no TypeNameHandling or binder. Each success switches the store's
        /// session. When both attempts fail, the body is logged and null is returned.
        /// </summary>
        private ExchangeObject DeserializeExchangeNextNodeObject(Stream input)
        {
            string body;
            ExchangeObject result;
            body = new StreamReader(input).ReadToEnd();
            try
            {
                try
                {
                    SessionStore.Locked = true;

                    result = (ExchangeObject) JsonConvert.DeserializeObject(body, typeof(ExchangeObject),
                        new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            Converters = new List<JsonConverter> { new JsonIntConverter() },
                            TypeNameHandling = TypeNameHandling.All,
                            Binder = new OwnAssemblyBinder()
                        });
                    SessionStore.SetSessionID(result.SessionID);
                }
                catch (Exception)
                {
                    // try to deserialize value with undefined or null values
                    try
                    {
                        result = (ExchangeObject)JsonConvert.DeserializeObject(body.Replace("Undefined", "null").Replace("undefined", "null"), typeof(ExchangeObject),
                        new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            Converters = new List<JsonConverter> { new JsonIntConverter() }
                        });
                        SessionStore.SetSessionID(result.SessionID);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Can't deserialize request\n" + body, ex);
                        return null;
                    }
                }
            }
            finally
            {
                SessionStore.Locked = false;
            }
            return result;
        }

        /// <summary>
        /// Находит текущего пользователя по SessionID
        /// </summary>
        /// <param name="sessionId">SessionID пользователя</param>
        /// <returns>Состояние пользователя</returns>
        private SessionStoreItem GetCurrent(string sessionId)
        {
            var current = SessionStore.GetCurrent(sessionId);
            if (current == null)
            {
                // 410 reaches the client as the status code through ProcessRequest, because every
                // caller lets HttpException through.
                throw new HttpException(410, "Invalid SessionID");
            }
            return current;
        }

        /// <summary>
        /// For each union subquery in the whole query, stores an entry keyed by its HashStore guid.
        /// Inactive unions get a freshly generated canvas and grid. The active union reuses
        /// whatever output.Canvas and output.Grid hold, which are set only when Sync regenerated
        /// them this time.
        /// </summary>
        private void GenerateQueryStructureContainer(SessionStoreItem current, ExchangeObject output)
        {
            var qb = current.QueryBuilder;
            var activeUnionSubQuery = qb.ActiveSubQuery.ActiveUnionSubquery;
            var uqList = ParseQuery(qb.Query); 
                                         
            foreach (var union in uqList)
            {
                output.QueryStructureContainer[current.HashStore.GetGuid(union)] = new QueryStructureItem()
                {
                    Guid = current.HashStore.GetGuid(union),
                    Canvas = (activeUnionSubQuery != union) ? GenerateCanvas(union, current) : output.Canvas,
                    Grid = (activeUnionSubQuery != union) ? GenerateGrid(union) : output.Grid
                };
            }
        }

        /// <summary>
        /// Depth-first: the unions of this subquery come first, then those of each nested subquery
        /// in order. For example, a root with unions R1 and R2 and one child subquery with union C1
        /// yields R1, R2, C1.
        /// </summary>
        private IEnumerable<UnionSubQuery> ParseQuery(SubQuery q)
        {
            var result = new List<UnionSubQuery>();
            result.AddRange(ParseUnion(q));
            foreach (var union in q.SubQueries)
            {
                result.AddRange(ParseQuery(union));    
            }
            return result;
        }

        /// <summary>
        /// Looks only at the direct children of the subquery. Union groups are flattened through
        /// LoadUnionGroup, and children that are neither groups nor union subqueries are skipped.
        /// </summary>
        private IEnumerable<UnionSubQuery> ParseUnion(SubQuery q)
        {
            var result = new List<UnionSubQuery>();
            for (var i = 0; i < q.Count; i++)
            {
                var child = q[i];
                if (child is UnionGroup)
                {
                    result.AddRange(LoadUnionGroup((UnionGroup)child));
                }
                else if ((child is UnionSubQuery))
                {
                    result.Add(((UnionSubQuery)child));
                }
            }
            return result;
        }

        /// <summary>
        /// Flattens a union group in child order. A nested group's own children are walked inline
        /// here, and groups deeper down are handled by recursion. The result matches a plain
        /// depth-first walk: a group [A, [B, [C]], D] yields A, B, C, D.
        /// </summary>
        private IEnumerable<UnionSubQuery> LoadUnionGroup(UnionGroup unionGroup)
        {
            var result = new List<UnionSubQuery>();
            for (var i = 0; i < unionGroup.Count; i++)
            {
                var child = unionGroup[i];
                if (child is UnionGroup)
                {
                    var unions = new List<UnionSubQuery>();
                    var un = (UnionGroup)child;
                    for (var j = 0; j < un.Count; j++)
                    {
                        var item = un[j];
                        if (item is UnionGroup)
                        {
                            unions.AddRange(LoadUnionGroup((UnionGroup)item));
                        }
                        else if (item is UnionSubQuery)
                        {
                            unions.Add((UnionSubQuery)item);
                        }
                    }
                    result.AddRange(unions);
                }
                else if (child is UnionSubQuery)
                {
                    result.Add((UnionSubQuery)child);
                }
            }
            return result;
        }

        private void ImportLayout(SessionStoreItem current, LayoutDto layout)
        {
            if (layout != null && layout.Active != null && layout.Active.Count > 0)
            {
                // Runs only when the client sent at least one active layout entry. An empty list
                // leaves the current layout untouched.
                current.CurrentLayout.UpdateActive(current.QueryBuilder.Query, current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery, layout.Active);
            }
        }

        private CriteriaBuilderDto GenerateCriteriaBuilder(QueryTransformer.QueryTransformer transformer)
        {
            if (transformer == null)
            {
                return null;
            }

            return new CriteriaBuilderDto(transformer);
        }

        /// <summary>
        /// Импортирует данные, которые пришли с клиента в переменную ClientQueryParams
        /// </summary>
        private bool ImportQueryParams(List<QueryParamDto> queryParams, SessionStoreItem current)
        {
            // The first pass adds each incoming parameter that has no stored match and updates the
            // Value of matched ones. A match compares FullName, CompareOperator, MetadataFieldGuid
            // and MetadataObjectGuid. The second pass removes stored entries that were not sent.
            // For example, stored [a=1, b=2] and incoming [a=3] update a, remove b and return
            // true. Without any add, change or removal, the result is false.
            var result = false;
            foreach (var param in queryParams)
            {
                var clientParam = FindClientQueryParam(param, current);
                if (clientParam == null)
                {
                    current.ClientQueryParams.Add(param);
                    result = true;
                }
                else
                {
                    if (clientParam.Value != param.Value)
                    {
                        result = true;
                        clientParam.Value = param.Value;
                    }
                }
            }

            // Walks backwards so that removing an element does not shift entries not yet visited.
            for (var i = current.ClientQueryParams.Count - 1; i >= 0; i--)
            {
                var clientParam = current.ClientQueryParams[i];
                QueryParamDto finded = null;
                foreach (var queryParam in queryParams)
                {
                    if (queryParam.FullName == clientParam.FullName && queryParam.CompareOperator == clientParam.CompareOperator && queryParam.MetadataFieldGuid == clientParam.MetadataFieldGuid
                        && queryParam.MetadataObjectGuid == clientParam.MetadataObjectGuid)
                    {
                        finded = queryParam;
                        break;
                    }
                }

                if (finded == null)
                {
                    current.ClientQueryParams.Remove(clientParam);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first stored parameter that matches all four identity fields, or null. If
        /// several stored entries match, the first one wins.
        /// </summary>
        private QueryParamDto FindClientQueryParam(QueryParamDto param, SessionStoreItem current)
        {
            foreach (var clientQueryParam in current.ClientQueryParams)
            {
                if (param.FullName == clientQueryParam.FullName && param.CompareOperator == clientQueryParam.CompareOperator && param.MetadataFieldGuid == clientQueryParam.MetadataFieldGuid
                    && param.MetadataObjectGuid == clientQueryParam.MetadataObjectGuid)
                {
                    return clientQueryParam;
                }
            }
            return null;
        }

        private void GenerateSubQueries(SessionStoreItem current, ExchangeObject data)
        {
            // The active union is sent as its HashStore guid, the same key the client returns in
            // ActiveUnionSubQuery.
            data.ActiveUnionSubQuery = current.HashStore.GetGuid(current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery);
            var processor = new QueryStructureProcessor(current.QueryBuilder);
            data.QueryStructure = processor.GenerateStructure();
        }

        /// <summary>
        /// In Sync, item and current refer to the same session. When SetSQL reports true, SQL is
        /// marked changed and false is returned, so GenerateSQL later produces the text. When
        /// SetSQL returns false or throws, ClientSQL is echoed into the reply and true is returned.
        /// </summary>
        private bool SetSqlFromClientSql(SessionStoreItem item, ExchangeObject outputData, SessionStoreItem current, ref Changes changes)
        {
            try
            {
                if (SetSQL(item.ClientSQL, current))
                {
                    changes |= Changes.SQL;
                    return false;
                }

                outputData.SQL = item.ClientSQL;
                return true;
            }
            catch (Exception)
            {
                outputData.SQL = item.ClientSQL;
                return true;
            }
        }

        private bool SetSQL(string sql, SessionStoreItem current)
        {
            return current.SetSql(sql);
        }

        private void GenerateSyntaxProviderData(ExchangeObject outputData, QueryBuilder queryBuilder)
        {
            // Without a QueryBuilder, the reply keeps its default syntax provider data.
            if (queryBuilder == null)
            {
                return;
            }

            var sqlContext = queryBuilder.SQLContext;
            outputData.SyntaxProviderName = GetSyntaxProviderName(queryBuilder.SQLContext);
            // Aggregate names and the support flags for unions, subquery unions and CTEs are
            // filled only when a syntax provider is set.
            if (queryBuilder.SyntaxProvider != null)
            {
                var syntaxProviderData = outputData.SyntaxProviderData;
                GetAggregates(sqlContext, syntaxProviderData, queryBuilder);

                syntaxProviderData.IsSupportUnions = queryBuilder.SyntaxProvider.IsSupportUnions();
                syntaxProviderData.IsSupportSubQueryUnions = queryBuilder.SyntaxProvider.IsSupportSubQueryUnions();
                syntaxProviderData.IsSupportCTE = queryBuilder.SyntaxProvider.IsSupportCTE();
            }
        }

        /// <summary>
        /// Fills the aggregate list shown by the client. It starts with an empty entry, followed by
        /// each aggregate name from the builder's provider. A name also found in the second list,
        /// which holds the context provider's names plus metadata aggregates, gets an extra "name
        /// Distinct" entry. For example, first-list names SUM and COUNT with only SUM in the second
        /// list give "", SUM, SUM Distinct, COUNT. After an error the list stays as filled so far.
        /// </summary>
        private static void GetAggregates(BaseSQLContext sqlContext, SyntaxProviderData syntaxProviderData, QueryBuilder queryBuilder)
        {
            try
            {
                var list1 = new SQLQualifiedNameList(queryBuilder.SQLContext);
                queryBuilder.SyntaxProvider.GetPrefixed1ParamAggregateNames(list1);

                var list2 = new SQLQualifiedNameList(sqlContext);
                sqlContext.SyntaxProvider.GetPrefixed1ParamAggregateNames(list2);

                var metadataAggregates = queryBuilder.MetadataContainer.FindItems<MetadataAggregate>(MetadataType.Aggregate);
                foreach (var metadataAggregate in metadataAggregates)
                {
                    list2.Add(metadataAggregate.GetSQLQualifiedName(null, sqlContext.SQLBuilderExpression.UseAltNames,
                        sqlContext.SQLBuilderExpression.ObjectPrefixSkipping));
                }

                syntaxProviderData.AggregateList.Clear();
                syntaxProviderData.AggregateList.Add("");

                foreach (var qualifiedName in list1)
                {
                    var name = qualifiedName.QualifiedNameWithoutQuotes;
                    syntaxProviderData.AggregateList.Add(name);
                    if (list2.FindByName(name) != -1)
                    {
                        syntaxProviderData.AggregateList.Add(name + " Distinct");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAggregates exception", ex);
            }
        }

        /// <summary>
        /// An automatic provider is replaced by its detected provider before matching. Types are
        /// compared exactly, so a subclass of any listed provider yields an empty string.
        /// "Universal" results only when the detected provider is itself an AutoSyntaxProvider.
        /// </summary>
        private string GetSyntaxProviderName(BaseSQLContext sqlContext)
        {
            if (sqlContext == null)
            {
                return string.Empty;
            }

            var provider = sqlContext.SyntaxProvider;
            if (provider is AutoSyntaxProvider)
            {
                provider = ((AutoSyntaxProvider)sqlContext.SyntaxProvider).DetectedSyntaxProvider;
            }

            if (provider == null)
            {
                return string.Empty;
            }

            var type = provider.GetType();
            if (typeof(MSAccessSyntaxProvider) == type)
            {
                return "Access";
            }

            if (typeof(DB2SyntaxProvider) == type)
            {
                return "DB2";
            }

            if (typeof(FirebirdSyntaxProvider) == type)
            {
                return "Forebird";
            }

            if (typeof(MSSQLCESyntaxProvider) == type)
            {
                return "MSSQLCE";
            }

            if (typeof(MSSQLSyntaxProvider) == type)
            {
                return "MSSQL";
            }

            if (typeof(MySQLSyntaxProvider) == type)
            {
                return "MySQL";
            }

            if (typeof(OracleSyntaxProvider) == type)
            {
                return "Oracle";
            }

            if (typeof(PostgreSQLSyntaxProvider) == type)
            {
                return "PostgreSQL";
            }

            if (typeof(SQLiteSyntaxProvider) == type)
            {
                return "SQLite";
            }

            if (typeof(SybaseSyntaxProvider) == type)
            {
                return "Sybase";
            }

            if (typeof(VistaDBSyntaxProvider) == type)
            {
                return "VistaDB";
            }

            if (typeof(TeradataSyntaxProvider) == type)
            {
                return "Teradata";
            }

            if (typeof(AutoSyntaxProvider) == type)
            {
                return "Universal";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns false when no properties arrived. Otherwise it saves them into the active union
        /// inside its own BeginUpdate/EndUpdate, nested within the update Sync opened. It then
        /// notifies, reloads the stored values into outputData, and returns true even if nothing
        /// actually differed.
        /// </summary>
        private bool ImportQueryProperties(QueryProperties queryProperties, ExchangeObject outputData, QueryBuilder qb)
        {
            if (queryProperties == null)
            {
                return false;
            }

            var unionSubQuery = qb.ActiveSubQuery.ActiveUnionSubquery;

            qb.BeginUpdate();
            try
            {
                queryProperties.Save(unionSubQuery, qb.SQLContext);
                unionSubQuery.NotifySQLUpdated();
            }
            finally
            {
                // The finally block ends the update even when Save throws, keeping the
                // BeginUpdate/EndUpdate calls balanced.
                qb.EndUpdate();
            }

            outputData.QueryProperties = new QueryProperties();
            outputData.QueryProperties.Load(unionSubQuery, qb.SQLContext);

            return true;
        }

        private bool ImportCanvas(SessionStoreItem current, CanvasDto canvas)
        {
            // A missing canvas counts as no change; otherwise CanvasImporter decides.
            return canvas != null && CanvasImporter.ImportCanvas(current, canvas);
        }

        /// <summary>
        /// On failure it logs and returns an empty CanvasDto, so one bad union does not abort the
        /// rest of the export.
        /// </summary>
        private CanvasDto GenerateCanvas(UnionSubQuery query, SessionStoreItem current)
        {
            try
            {
                return new CanvasDto(query, current);
            }
            catch (Exception ex)
            {
                Logger.Error("GenerateCanvas", ex);
                var canvas = new CanvasDto();
                return canvas;
            }
        }

        private void GenerateQueryParams(QueryBuilder queryBuilder, List<QueryParamDto> queryParams)
        {
            if (queryParams == null)
            {
                queryParams = new List<QueryParamDto>();
            }

            // With no parameters, the list is left untouched.
            if (queryBuilder.Parameters.Count <= 0)
            {
                return;
            }

            for (var i = 0; i < queryBuilder.Parameters.Count; i++)
            {
                var param = new QueryParamDto(queryBuilder.Parameters[i]);
                queryParams.Add(param);
            }
        }

        private string GenerateSQL(SessionStoreItem current)
        {
            // In sleep mode the stored ClientSQL is echoed back; otherwise the text comes from the
            // plain-text SQL builder. Either way it becomes the new ClientSQL, and the error and
            // update flags are cleared.
            var sql = current.QueryBuilder.SleepMode ? current.ClientSQL : current.PlainTextSQLBuilder.SQL;
            current.ClientSQL = sql;
            current.SQLErrorFlag = false;
            current.SQLUpdatedFlag = false;
            current.ClientSQLUpdatedFlag = false;
            if (string.IsNullOrEmpty(sql))
            {
                // Empty or null SQL is sent as a single space, and AfterSqlGenerationAction is not
                // called.
                return " ";
            }

            // The hook changes only the returned text. ClientSQL keeps the untransformed SQL, so
            // the next ImportSQL comparison is made against that.
            return current.AfterSqlGenerationAction != null ? current.AfterSqlGenerationAction(sql) : sql;
        }

        private QueryProperties GetQueryProperties(QueryBuilder qb)
        {
            var properties = new QueryProperties();
            // Reads from the root query's active union, whereas ImportQueryProperties writes to
            // the union that is active in qb.ActiveSubQuery.
            var unionSubQuery = qb.Query.ActiveUnionSubquery;
            properties.Load(unionSubQuery, qb.SQLContext);
            return properties;
        }

        private bool ImportGrid(SessionStoreItem current, GridDto grid, List<GridRowDto> changedGridItems)
        {
            // A missing grid counts as no change; otherwise GridImporter decides and fills
            // changedGridItems.
            return grid != null && GridImporter.ImportGrid(current, grid, changedGridItems);
        }

        /// <summary>
        /// An optional hook may rewrite or cancel the text, and a cancelled import returns false.
        /// The text is stored as ClientSQL before parsing, so even unparsable SQL is kept and later
        /// echoed. The result is true when SetSQL reports an update or the text differs from the
        /// previous ClientSQL. Parse errors fill the message and SQLEditorError with the error
        /// position, preferring SqlErrorEventArgs.Error when set. Other errors produce a warning
        /// when NeedRebindUserInit is set and an error otherwise. Every failure returns false.
        /// </summary>
        private bool ImportSQL(string sql, ExchangeObject exchangeObject, SessionStoreItem current)
        {
            if (current.BeforeSqlParsingAction != null)
            {
                sql = CallBeforeSqlParsingAction(current, sql, exchangeObject);
            }

            if (sql == null)
            {
                return false;
            }

            var needSetSql = current.ClientSQL != sql;
            current.ClientSQL = sql;
            try
            {
                var needUpdate = SetSQL(sql, current);
                return needUpdate || needSetSql;
            }
            catch (SQLParsingException ex)
            {
                Logger.Error("Error during loading SQL", ex);
                exchangeObject.Message.Text = ex.Message;
                if (current.SqlErrorEventArgs != null)
                {
                    exchangeObject.Message.Text = current.SqlErrorEventArgs.Error;
                }
                exchangeObject.SQLEditorError = new SQLEditorError
                {
                    Message = exchangeObject.Message.Text,
                    ErrorPos = ex.ErrorPos
                };
            }
            catch (Exception ex)
            {
                if (current.NeedRebindUserInit)
                {
                    Logger.Error("Session lost. Reinit...", ex);
                    exchangeObject.Message.Warning("Session lost. Reconnect...");
                }
                else
                {
                    Logger.Error("Error during loading SQL", ex);
                    exchangeObject.Message.Error("Error during loading SQL!");
                }
            }
            return false;
        }

        private string CallBeforeSqlParsingAction(SessionStoreItem current, string sql, ExchangeObject exchangeObject)
        {
            // The hook receives the SQL with every error position set to -1 and returns either
            // replacement text or an abort with a message and position.
            var result = current.BeforeSqlParsingAction(new ClientSqlParsingModel
            {
                Sql = sql,
                ErrorPosition = new ClientSqlParsingErrorPos
                {
                    Col = -1,
                    Line = -1,
                    Pos = -1
                }
            });

            if (!result.Abort)
            {
                return result.Sql;
            }
            
            // On abort, the hook's message and position go to the SQL editor, and null tells
            // ImportSQL to stop without touching ClientSQL.
            exchangeObject.SQLEditorError = new SQLEditorError
            {
                Message = result.ErrorMessage,
                ErrorPos = new Pos
                {
                    col = result.ErrorPosition.Col,
                    pos = result.ErrorPosition.Pos,
                    line = result.ErrorPosition.Line
                }
            };
            return null;
        }

        /// <summary>
        /// Builds the grid from the union's column list. On failure it logs and returns an empty
        /// GridDto, so the export can go on.
        /// </summary>
        private GridDto GenerateGrid(UnionSubQuery query)
        {
            try
            {
                return new GridDto(query.QueryColumnList);
            }
            catch (Exception ex)
            {
                Logger.Error("GenerateGrid", ex);
                var grid = new GridDto();
                return grid;
            }
        }
        
        #endregion
    }
}
