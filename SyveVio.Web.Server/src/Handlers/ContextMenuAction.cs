/*
 * Carries out context-menu commands against the active union subquery that was captured when the
 * handler was built: adding derived tables and CTEs, creating or copying union branches,
 * bracketing and removal. Action normalizes the command name and dispatches to one method per
 * command. The methods that add data sources then position them from optional client coordinates
 * through UpdateLayout. Structural changes are wrapped in BeginUpdate/EndUpdate pairs on the
 * affected query parts. New aliases are made unique against the active union subquery before an
 * object is added.
 */
using CyviNix.SyveVio;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
    using CyviNix.SyveVio.Web.Server.Models;
    /// <summary>
    /// JSON shape of the client payload carrying an optional menu position.
    /// </summary>
    public class ContextMenuClientData
    {
        public class Position
        {
            public float? top;
            public float? left;
        }

        public Position position;
    }

    class ContextMenuAction
    {
        private readonly SessionStoreItem _current;
        private readonly QueryBuilder _queryBuilder;
        private BaseSQLContext SQLContext;
        private UnionSubQuery unionSubQuery;

        /// <summary>
        /// Captures the union subquery active at construction time. Later actions work on that
        /// snapshot, even if a command changes which subquery is active.
        /// </summary>
        public ContextMenuAction(SessionStoreItem current)
        {
            _current = current;
            _queryBuilder = _current.QueryBuilder;
            SQLContext = _queryBuilder.SQLContext;
            unionSubQuery = _queryBuilder.ActiveSubQuery.ActiveUnionSubquery;
        }

        /// <summary>
        /// Returns true for recognized commands, including "add-object", which does nothing, and
        /// false for unknown or empty ones.
        /// </summary>
        public bool Action(string action, string data, object clientData)
        {
            if (string.IsNullOrEmpty(action))
                return false;

            var result = true;
            // The target object is looked up in SessionStore.Current's HashStore, not in the
            // captured session item's HashStore.
            var obj = SessionStore.Current.HashStore.GetObject(data);
            // Lowercases the command and strips a trailing "-digits" suffix, so "Remove-3"
            // dispatches as "remove".
            var actionName = Regex.Replace(action.ToLower(), @"-\d+$", "");
            switch (actionName)
            {
                case "add-derived-table":
                    AddSubQuery(clientData);
                    break;

                case "add-cte-new":
                    AddNewCTEEvent(clientData);
                    break;

                case "add-cte-query":
                    AddExistingCTEEvent(obj, clientData);
                    break;

                case "new-union-sub-query":
                    NewEvent();
                    break;

                case "copy-union-sub-query":
                    CopyToNewEvent();
                    break;

                case "enclose-with-brackets":
                    BracketsEvent();
                    break;

                case "remove":
                    // remove
                    var parentQuery = unionSubQuery.ParentQuery;
                    var rootQuery = unionSubQuery.RootQuery;
                    unionSubQuery.Dispose();
                    // An emptied parent group is disposed too, so no empty bracket group is left
                    // behind.
                    if (parentQuery.Count == 0)
                        parentQuery.Dispose();
                    rootQuery.RequestAlignUnionNavbar();
                    break;

                case "add-object":
                    break;

                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Appends an empty union branch to the current branch's parent and makes it the active
        /// one.
        /// </summary>
        protected void NewEvent()
        {
            unionSubQuery.ParentQuery.BeginUpdate();
            try
            {
                unionSubQuery.RootQuery.ActiveUnionSubquery = unionSubQuery.ParentQuery.Add();
            }
            finally
            {
                unionSubQuery.ParentQuery.EndUpdate();
            }
        }

        /// <summary>
        /// Duplicates the current union branch as a new sibling: the SQL is copied through the AST,
        /// and the canvas layout is copied through an XML round trip.
        /// </summary>
        protected void CopyToNewEvent()
        {
            unionSubQuery.ParentQuery.BeginUpdate();
            try
            {
                var newUnionSubQuery = unionSubQuery.ParentQuery.Add();
                var ast = unionSubQuery.ResultQueryAST;

                // restore queryColumnPrefixes in select items
                ast.RestoreColumnPrefixRecursive(true);

                var fixupContext = new ArrayList();
                var orderByFixupContext = new ArrayList();

                // The fix-up context is gathered from the source branch and applied to the AST
                // before it is loaded into the new branch.
                unionSubQuery.GatherPrepareAndFixupContext(fixupContext, orderByFixupContext, false);
                ast.PrepareAndFixupRecursive(fixupContext, orderByFixupContext, true);

                newUnionSubQuery.LoadFromAST(ast);

                var xmlDoc = new XmlDocument();

                var dom = xmlDoc.CreateElement("root");
                var SQLBuilder = new SQLBuilderFast(null);
                try
                {
                    SQLBuilder.Assign(SQLContext.SQLBuilderExpressionForServer);
                    SQLBuilder.ExpandVirtualFields = false;
                    SQLBuilder.ExpandVirtualObjects = false;
                    // The layout is saved under a temporary root element, and its first child
                    // holds the branch layout that is loaded into the copy.
                    unionSubQuery.SaveLayout(xmlDoc, dom, SQLBuilder);
                    var childNode = dom.FirstChild;
                    newUnionSubQuery.LoadLayout((XmlElement)childNode, SQLBuilder);
                }
                finally
                {
                    SQLBuilder.Dispose();
                }

                unionSubQuery.RootQuery.ActiveUnionSubquery = newUnionSubQuery;
            }
            finally
            {
                unionSubQuery.ParentQuery.EndUpdate();
            }
        }

        /// <summary>
        /// Inserts a new group at the current branch's position and reparents the branch into it.
        /// The group takes over the branch's union operator, so the expression connects to siblings
        /// as before.
        /// </summary>
        protected void BracketsEvent()
        {
            unionSubQuery.BeginUpdate();
            try
            {
                var q = unionSubQuery.ParentQuery.AddGroup();
                unionSubQuery.ParentQuery.Move(unionSubQuery.ParentQuery.IndexOf(q), unionSubQuery.ParentQuery.IndexOf(unionSubQuery));
                unionSubQuery.ParentQuery = q;
                q.UnionOperatorFull = unionSubQuery.UnionOperatorFull;
            }
            finally
            {
                unionSubQuery.EndUpdate();
            }
        }

        /// <summary>
        /// Adds an existing CTE as a FROM object, but only when the target is a WITH-clause item. A
        /// unique alias is generated if the CTE name already appears as an alias.
        /// </summary>
        protected void AddExistingCTEEvent(object obj, object data)
        {
            if (!(obj is SQLWithClauseItem))
                return;

            // insert as select * from CTE
            var cteItem = (SQLWithClauseItem)obj;
            var cteName = cteItem.Name;
            var cteQualifiedName = new SQLQualifiedName(SQLContext);
            try
            {
                cteQualifiedName.Add(cteName.Clone(SQLContext));
                if (unionSubQuery.IsUniqueAlias(cteName))
                {
                    var ds = unionSubQuery.AddObject(cteQualifiedName);
                    UpdateLayout(data, ds);
                }
                else
                {
                    var baseName = cteItem.Name.GetSQL(SQLContext.SQLBuilderExpression);
                    var alias = unionSubQuery.CreateUniqueAlias(baseName);
                    try
                    {
                        var ds = unionSubQuery.AddObject(cteQualifiedName, alias);
                        UpdateLayout(data, ds);
                    }
                    finally
                    {
                        alias.Dispose();
                    }
                }

                _queryBuilder.UpdateVisibleSubQueries();
            }
            finally
            {
                cteQualifiedName.Dispose();
            }
        }

        /// <summary>
        /// Positions a data source from "position.top" and "position.left". Missing or unparsable
        /// values become 0, and the layout is updated only if both are positive. For top "120.5"
        /// and left "40", Y is 120 and X is 40, because the cast truncates.
        /// </summary>
        private void UpdateLayout(object data, DataSource dso)
        {
            var clientData = data as JObject;

            // get position
            double top = 0;
            double left = 0;
            if (clientData != null)
            {
                double.TryParse((string)clientData.SelectToken("position.top"), out top);
                double.TryParse((string)clientData.SelectToken("position.left"), out left);
            }

            if (top > 0 && left > 0)
            {
                try
                {
                    var layout = _current.CurrentLayout.HashStore;
                    var dsLt = new DataSourceLayoutDto(dso) { X = (int)left, Y = (int)top };
                    layout[_current.HashStore.GetGuid(dso)] = dsLt;
                    var activeQ = _current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
                    // Layout errors are logged and swallowed so the add itself stands.
                    _current.CurrentLayout.Active.ParseQuery(activeQ, _current.CurrentLayout.HashStore);
                }
                catch (Exception ex)
                {
                    Logger.Error("UpdateLayout error", ex);
                }
            }
        }

        /// <summary>
        /// Creates a CTE with a unique generated name, then adds it to the active union subquery as
        /// a FROM object, under a unique alias if the name clashes.
        /// </summary>
        protected void AddNewCTEEvent(object data)
        {
            // The CTE goes on the root query unless the syntax supports CTEs inside subqueries, in
            // which case the active subquery owns it.
            SubQuery cte_parent = _queryBuilder.Query;
            if (_queryBuilder.SyntaxProvider.IsSupportSubQueryCTE())
                cte_parent = _queryBuilder.ActiveSubQuery;

            var fromObjectName = new SQLQualifiedName(SQLContext);
            try
            {
                DataSource ds = null;

                var cteName = _queryBuilder.CreateUniqueSubQueryName();
                fromObjectName.Add(cteName);
                if (unionSubQuery.RootQuery.IsSubQueryCTE())
                {
                    // use parent subquery if have CTE syntax
                    int cte_index = unionSubQuery.RootQuery.GetSubQueryCTEIndex();
                    // new CTE after current
                    cte_parent.InsertNewCTE(cte_index, null, cteName);
                }
                else
                {
                    // new CTE
                    cte_parent.AddNewCTE(null, cteName);
                }

                if (unionSubQuery.IsUniqueAlias(cteName))
                    ds = unionSubQuery.AddObject(fromObjectName);
                else
                {
                    // else uniquify
                    var baseName = cteName.GetSQL(SQLContext.SQLBuilderExpression);
                    var alias = unionSubQuery.CreateUniqueAlias(baseName);
                    try
                    {
                        ds = unionSubQuery.AddObject(fromObjectName, alias);
                    }
                    finally
                    {
                        alias.Dispose();
                    }
                }

                if (ds != null)
                {
                    // and then (can be) move to dto.position.top,dto.position.left
                    UpdateLayout(data, ds);
                }
            }
            finally
            {
                fromObjectName.Dispose();
            }
        }

        /// <summary>
        /// Builds an empty derived table, a SELECT with no items and no FROM, under a unique
        /// subquery name. It adds this as a DataSourceQuery inside a FromClause update.
        /// </summary>
        private void AddSubQuery(object data)
        {
            _queryBuilder.ActiveSubQuery.ActiveUnionSubquery.FromClause.BeginUpdate();

            try
            {
                SQLFromSource fromSource;

                // create a new table alias in the from clause 
                fromSource = new SQLFromQuery(this._queryBuilder.SQLContext);
                fromSource.Alias = new SQLAliasObjectAlias(this._queryBuilder.SQLContext);
                fromSource.Alias.Alias = this._queryBuilder.CreateUniqueSubQueryName();

                ((SQLFromQuery)fromSource).SubQuery = new SQLSubSelectStatement(this._queryBuilder.SQLContext);
                var AST = new SQLSubQuerySelectExpression(this._queryBuilder.SQLContext);
                ((SQLFromQuery)fromSource).SubQuery.Add(AST);

                AST.SelectItems = new SQLSelectItems(_queryBuilder.SQLContext);
                AST.From = new SQLFromClause(this._queryBuilder.SQLContext);

                var ds = AddDatasourceHelper(fromSource, typeof(DataSourceQuery));
                UpdateLayout(data, ds);
            }
            finally
            {
                _queryBuilder.ActiveSubQuery.ActiveUnionSubquery.FromClause.EndUpdate();
            }
        }

        /// <summary>
        /// Prepares a from-source, gives it a unique alias, and wraps it in a data source of the
        /// given type inside a FromClause update. It returns null when no syntax provider is set.
        /// </summary>
        protected DataSource AddDatasourceHelper(SQLFromSource fromSource, System.Type datasourceClass)
        {
            DataSource Result;
            var FixupContext = new ArrayList();
            var OrderByFixupContext = new ArrayList();
            AstTokenIdentifier Alias;
            string AliasBase;
            var q = _queryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            bool CancelFlag = false;

            if (_queryBuilder.SyntaxProvider == null)
                return null;

            // The first fix-up pass puts the source into a state that GetFromSourceBaseName can
            // read for the alias base.
            fromSource.RestoreColumnPrefixRecursive(true);
            q.GatherPrepareAndFixupContext(FixupContext, OrderByFixupContext, false);
            fromSource.PrepareAndFixupRecursive(FixupContext, OrderByFixupContext, true);

            Alias = this.GetFromSourceBaseName(fromSource);
            try
            {
                // A source without a usable name gets the base "Object", and otherwise the
                // metadata alternate name is preferred over the token. For example, base "Orders"
                // with "Orders" already taken gets a new name from CreateUniqueAlias.
                if (Alias == null || !q.IsUniqueAlias(Alias))
                {
                    if (Alias != null)
                    {
                        if ((fromSource.MetadataObject != null) &&
                            !string.IsNullOrEmpty(fromSource.MetadataObject.AltName))
                            AliasBase = fromSource.MetadataObject.AltName;
                        else
                            AliasBase = Alias.Token;
                    }
                    else
                        AliasBase = "Object";

                    var NewAlias = q.CreateUniqueAlias(AliasBase);

                    if (fromSource.Alias != null)
                    {
                        fromSource.Alias.Dispose();
                        fromSource.Alias = null;
                    }

                    fromSource.Alias = new SQLAliasObjectAlias(SQLContext);
                    fromSource.Alias.Alias = NewAlias;
                }

                try
                {
                    if (!CancelFlag)
                    {
                        // Fix-up runs again because the alias may have just been replaced.
                        FixupContext = new ArrayList();
                        OrderByFixupContext = new ArrayList();
                        fromSource.RestoreColumnPrefixRecursive(true);
                        q.GatherPrepareAndFixupContext(FixupContext, OrderByFixupContext, false);
                        fromSource.PrepareAndFixupRecursive(FixupContext, OrderByFixupContext, true);
                    }

                    if (!CancelFlag)
                    {
                        q.FromClause.BeginUpdate();
                        try
                        {
                            // The new data source type is created through reflection and must have
                            // a constructor taking two from-clause arguments and the query
                            // builder.
                            Result = (DataSource)Activator.CreateInstance(datasourceClass, new object[] { q.FromClause, q.FromClause, this._queryBuilder });
                            Result.LoadFromAST(fromSource);
                            // Nulling the local hands the from-source to the new data source, so
                            // the later Helpers.Free call receives null instead of the loaded
                            // object.
                            fromSource = null;
                        }
                        finally
                        {
                            q.FromClause.EndUpdate();
                        }

                        if (q.ControlsCreated && Result.CanCreateControls())
                            Result.CreateControls();
                    }
                    else
                        Result = null;
                }
                finally
                {
                    Helpers.Free(ref fromSource);
                }
            }
            finally
            {
                Helpers.Free(ref Alias);
            }

            return Result;
        }

        /// <summary>
        /// Picks the alias base in priority order: the existing alias, the first part of the
        /// metadata object's qualified name, the CTE name, and then the first part of the object
        /// name. It returns null when none applies.
        /// </summary>
        private AstTokenIdentifier GetFromSourceBaseName(SQLFromSource fromSource)
        {
            var Result = new AstTokenIdentifier(SQLContext);

            if (fromSource.Alias != null && fromSource.Alias.Alias != null)
                Result.Assign(fromSource.Alias.Alias);
            else if (fromSource.MetadataObject != null)
            {
                var m = fromSource.MetadataObject;
                using (var qualifiedName = m.GetSQLQualifiedName(m.Parent))
                {
                    Result.Assign(qualifiedName[0]);
                }
            }
            else if (fromSource is SQLFromObject && ((SQLFromObject)fromSource).CTEObject != null && ((SQLFromObject)fromSource).CTEObject.Name != null)
                Result.Assign(((SQLFromObject)fromSource).CTEObject.Name);
            else if (fromSource is SQLFromObject && !Helpers.IsQualifiedNameEmpty(((SQLFromObject)fromSource).Name))
                Result.Assign(((SQLFromObject)fromSource).Name[0]);
            else
                Result = null;

            return Result;
        }
    }
}
