/*
 * Carries out server-side context-menu commands on a query-builder model. Action maps a
 * lower-cased command string to a handler that adds derived tables or CTE references, or adds,
 * copies, brackets or removes union parts. Most handlers work on the union subquery that was
 * active when the instance was built, while AddSubQuery and its helper read the active one again
 * at call time. Before a handler runs, the data string is resolved through the current session's
 * hash store into the object the command may need. Edits to union groups and FROM clauses sit
 * between BeginUpdate and EndUpdate, with EndUpdate in a finally block so an exception cannot
 * leave an update open.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Xml;
using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
    class ContextMenuAction
    {
        private QueryBuilder queryBuilder;
        private QueryBuilder QueryBuilder;
        private BaseSQLContext SQLContext;
        private UnionSubQuery unionSubQuery;

        public ContextMenuAction(QueryBuilder queryBuilder)
        {
            this.queryBuilder = queryBuilder;
            this.QueryBuilder = this.queryBuilder;
            this.SQLContext = this.queryBuilder.SQLContext;
            // Captured once here and never reassigned, so if another union part becomes active
            // later, the handlers that use this field still edit the one active at construction.
            this.unionSubQuery = queryBuilder.ActiveSubQuery.ActiveUnionSubquery;
        }

        /// <summary>
        /// Returns false for a null or empty command and for an unknown command, and true
        /// otherwise. Matching ignores case because the command is lower-cased first, so "Remove"
        /// and "remove" both select the remove branch.
        /// </summary>
        public bool Action(string action, string data)
        {
            if (string.IsNullOrEmpty(action))
                return false;

            bool result = true;
            // Looked up for every command, but only add-cte-query reads the result.
            object obj = SessionStore.Current.HashStore.GetObject(data);
            switch (action.ToLower())
            {
                case "add-derived-table":
                    AddSubQuery();
                    break;

                case "add-cte-new":
                    AddNewCTEEvent();
                    break;

                case "add-cte-query":
                    AddExistingCTEEvent(obj);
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
                    // The parent group is disposed as well when removing this part leaves it with
                    // no items. The root query is then asked to realign its union navbar to the
                    // new set of parts.
                    unionSubQuery.Dispose();
                    if (unionSubQuery.ParentQuery.Count == 0)
                        unionSubQuery.ParentQuery.Dispose();
                    unionSubQuery.RootQuery.RequestAlignUnionNavbar();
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
        /// Appends a new union part to the current part's parent group and makes it the active
        /// union subquery of the root query.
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
        /// Duplicates the current union part in two steps. Its result AST is loaded into a new
        /// sibling, then its layout is copied through a temporary XML document, and the new part
        /// becomes active.
        /// </summary>
        protected void CopyToNewEvent()
        {
            unionSubQuery.ParentQuery.BeginUpdate();
            try
            {
                UnionSubQuery newUnionSubQuery = unionSubQuery.ParentQuery.Add();
                SQLSubQuerySelectExpression activeASTClone = unionSubQuery.ResultQueryAST;
                // Column prefixes are reset and the AST is prepared again against the context
                // gathered from the source part before the new part loads it.
                activeASTClone.RestoreColumnPrefixRecursive(true);
                ArrayList list = new ArrayList();
                ArrayList demandInfos = new ArrayList();
                unionSubQuery.GatherPrepareAndFixupContext(list, demandInfos, false);
                activeASTClone.PrepareAndFixupRecursive(list, demandInfos);

                newUnionSubQuery.LoadFromAST(activeASTClone);
                    
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("root");
                // The layout is written with a builder based on the server expression settings,
                // with virtual fields and objects left unexpanded. The same builder reads it back,
                // so both sides use the same settings.
                using (var builder = new SQLBuilderFast(null))
                {
                    builder.Assign(SQLContext.SQLBuilderExpressionForServer);
                    builder.ExpandVirtualFields = false;
                    builder.ExpandVirtualObjects = false;
                    unionSubQuery.SaveLayout(document, root, builder);
                    // SaveLayout places the part's element under the temporary root, and that
                    // first child is what the new part loads.
                    XmlElement element = (XmlElement)root.FirstChild;
                    newUnionSubQuery.LoadLayout(element, builder);
                }

                unionSubQuery.RootQuery.ActiveUnionSubquery = newUnionSubQuery;
            }
            finally
            {
                unionSubQuery.ParentQuery.EndUpdate();
            }
        }

        /// <summary>
        /// Wraps the current union part in brackets. A new group is added to the parent and moved
        /// to the part's position, the part is re-parented into it, and the group takes over the
        /// part's union operator.
        /// </summary>
        protected void BracketsEvent()
        {
            unionSubQuery.BeginUpdate();
            try
            {
                UnionGroup newGroup = this.unionSubQuery.ParentQuery.AddGroup();
                this.unionSubQuery.ParentQuery.Move(this.unionSubQuery.ParentQuery.Items.IndexOf(newGroup), this.unionSubQuery.ParentQuery.Items.IndexOf(this.unionSubQuery));

                this.unionSubQuery.ParentQuery = newGroup;
                newGroup.UnionOperatorFull = this.unionSubQuery.UnionOperatorFull;
            }
            finally
            {
                unionSubQuery.EndUpdate();
            }
        }

        /// <summary>
        /// Adds a reference to an existing CTE, given as the SQLWithClauseItem resolved from the
        /// menu data. Any other object, including null, makes this a no-op.
        /// </summary>
        protected void AddExistingCTEEvent(object obj)
        {
            if (!(obj is SQLWithClauseItem))
                return;

            SQLWithClauseItem withClauseItem = (SQLWithClauseItem)obj;
            AstTokenIdentifier alias = withClauseItem.Name;
            using (SQLQualifiedName name = new SQLQualifiedName(SQLContext))
            {
                name.Add((AstToken)alias.Clone(this.SQLContext));
                // If the CTE name is already used as an alias in this union part, a unique alias
                // is built from the name's SQL text and the object is added under that alias
                // instead.
                if (this.unionSubQuery.IsUniqueAlias(alias))
                    this.unionSubQuery.AddObject(name);
                else
                {
                    String aliasName = withClauseItem.Name.SimpleSQL(this.SQLContext.SQLBuilderExpression);
                    using (AstTokenIdentifier newAlias = this.unionSubQuery.CreateUniqueAlias(aliasName))
                        this.unionSubQuery.AddObject(name, newAlias);
                }
                this.queryBuilder.UpdateVisibleSubQueries();
            }
        }

        /// <summary>
        /// Creates a new CTE with a unique query name, then adds a reference to it in the current
        /// union part, using the same unique-alias fallback as AddExistingCTEEvent.
        /// </summary>
        protected void AddNewCTEEvent()
        {
            SubQuery queryRoot = this.QueryBuilder.Query;
            using (SQLQualifiedName name = new SQLQualifiedName(this.SQLContext))
            {
                AstTokenIdentifier alias = this.QueryBuilder.CreateUniqueQueryName();
                name.Add(alias);
                // When the root query is itself a CTE, the new one is inserted at that CTE's index
                // instead of being appended.
                if (unionSubQuery.RootQuery.IsSubQueryCTE())
                {
                    int index = unionSubQuery.RootQuery.GetSubQueryCTEIndex();
                    queryRoot.InsertNewCTE(index, null, alias);
                }
                else
                    queryRoot.AddNewCTE(null, alias);

                if (this.unionSubQuery.IsUniqueAlias(alias))
                    this.unionSubQuery.AddObject(name);
                else
                {
                    String aliasName = alias.SimpleSQL(this.SQLContext.SQLBuilderExpression);
                    using (AstTokenIdentifier newAlias = this.unionSubQuery.CreateUniqueAlias(aliasName))
                        this.unionSubQuery.AddObject(name, newAlias);
                }
            }
        }

        /// <summary>
        /// Builds the AST of a derived table and hands it to AddDatasourceHelper as a
        /// DataSourceQuery. The AST is an aliased FROM subquery holding one select expression with
        /// an empty select list and an empty FROM clause.
        /// </summary>
        private void AddSubQuery()
        {
            queryBuilder.ActiveSubQuery.ActiveUnionSubquery.FromClause.BeginUpdate();
            try
            {
                // подзапрос
                SQLFromQuery sqlFromQuery = new SQLFromQuery(queryBuilder.SQLContext);
                sqlFromQuery.Alias = new SQLAliasObjectAlias(queryBuilder.SQLContext);
                // Starts from a unique query name. AddDatasourceHelper still replaces the alias if
                // that name is already used as an alias in the union part.
                sqlFromQuery.Alias.Alias = queryBuilder.CreateUniqueQueryName();
        
                sqlFromQuery.SubQuery = new SQLSubSelectStatement(queryBuilder.SQLContext);
                var select = new SQLSubQuerySelectExpression(queryBuilder.SQLContext);
                sqlFromQuery.SubQuery.Add(select);
                select.SelectItems = new SQLSelectItems(queryBuilder.SQLContext);
                select.From = new SQLFromClause(queryBuilder.SQLContext);
                
                AddDatasourceHelper(sqlFromQuery, typeof(DataSourceQuery));
            }
            finally
            {
                queryBuilder.ActiveSubQuery.ActiveUnionSubquery.FromClause.EndUpdate();
            }
        }

        #region Helper methods
        /// <summary>
        /// Turns a FROM-source AST into a DataSource of the given type in the active union part's
        /// FROM clause and returns it. When no syntax provider is set, it returns null before
        /// touching anything. datasourceClass needs a constructor that accepts the two FROM-clause
        /// arguments and the query builder passed to Activator.
        /// </summary>
        protected DataSource AddDatasourceHelper(SQLFromSource fromSource, Type datasourceClass)
        {
            DataSource ds;
            UnionSubQuery unionSubQuery = queryBuilder.ActiveSubQuery.ActiveUnionSubquery;

            if (queryBuilder.SyntaxProvider == null)
                return null;

            //  Clean column prefixes
            fromSource.RestoreColumnPrefixRecursive(true);

            ArrayList list = new ArrayList();
            ArrayList demandInfos = new ArrayList();
            unionSubQuery.GatherPrepareAndFixupContext(list, demandInfos, false);
            fromSource.PrepareAndFixupRecursive(list, demandInfos);

            System.String baseName;
            using (var token = GetFromSourceBaseName(fromSource))
            {
                // The alias is replaced when no base name is found or the found one is already
                // used in this union part. The new base name is the metadata object's AltName if
                // set, else the token's text, else the word Object.
                if (token == null || !unionSubQuery.IsUniqueAlias(token))
                {
                    if (token != null)
                    {
                        if (fromSource.MetadataObject != null && !String.IsNullOrEmpty(fromSource.MetadataObject.AltName))
                        {
                            baseName = fromSource.MetadataObject.AltName;
                        }
                        else
                        {
                            baseName = token.Token;
                        }
                    }
                    else
                        baseName = "Object";

                    var uniqueToken = unionSubQuery.CreateUniqueAlias(baseName);
                    if (fromSource.Alias != null)
                    {
                        fromSource.Alias.Dispose();
                        fromSource.Alias = null;
                    }

                    fromSource.Alias = new SQLAliasObjectAlias(queryBuilder.SQLContext);
                    fromSource.Alias.Alias = uniqueToken;
                }

                try
                {
                    // The fix-up runs a second time with freshly gathered context, because the
                    // alias may have changed since the first pass.
                    list.Clear();
                    demandInfos.Clear();
                    fromSource.RestoreColumnPrefixRecursive(true);
                    unionSubQuery.GatherPrepareAndFixupContext(list, demandInfos, false);
                    fromSource.PrepareAndFixupRecursive(list, demandInfos);

                    unionSubQuery.FromClause.BeginUpdate();
                    try
                    {
                        ds = (DataSource)Activator.CreateInstance(datasourceClass, unionSubQuery.FromClause, unionSubQuery.FromClause, queryBuilder);
                        ds.LoadFromAST(fromSource);
                        // Clearing the local after LoadFromAST hands the AST over to the data
                        // source. If creation or loading throws first, the finally below still
                        // passes the AST to Helpers.Free.
                        fromSource = null;
                    }
                    finally
                    {
                        unionSubQuery.FromClause.EndUpdate();
                    }
                    // Controls are built only when the union part already has its controls and the
                    // data source reports that it can create them.
                    if (unionSubQuery.ControlsCreated && ds.CanCreateControls())
                        ds.CreateControls();
                }
                finally
                {
                    Helpers.Free(ref fromSource);
                }
            }
            return ds;
        }

        /// <summary>
        /// Finds the name to base an alias on, in this order: the existing alias, the metadata
        /// object's name, the CTE object's name, then the first token of the FROM object's
        /// qualified name. It returns null when none of these applies. A non-null result is a new
        /// token, which AddDatasourceHelper disposes.
        /// </summary>
        private AstTokenIdentifier GetFromSourceBaseName(SQLFromSource fromSource)
        {

            AstTokenIdentifier name = new AstTokenIdentifier(queryBuilder.SQLContext);
            if ((fromSource.Alias != null) && (fromSource.Alias.Alias != null))
                name.Assign(fromSource.Alias.Alias);
            else if (fromSource.MetadataObject != null)
                name.Assign(fromSource.MetadataObject.Name);
            else if (fromSource is SQLFromObject && ((SQLFromObject)fromSource).CTEObject != null && ((SQLFromObject)fromSource).CTEObject.Name != null)
                name.Assign(((SQLFromObject)fromSource).CTEObject.Name);
            else if (fromSource is SQLFromObject && !Helpers.IsQualifiedNameEmpty((SQLQualifiedName)((SQLFromObject)fromSource).FromObj))
            {
                name.Assign(((AstTokenList)((SQLFromObject)fromSource).FromObj)[0]);
            }
            else
                name = null;
            return name;
        }
        #endregion
    }
}
