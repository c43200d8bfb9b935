/*
 * Walks a parsed SQL syntax tree and binds names to what they refer to. FROM sources are bound to
 * metadata objects from the metadata container or to an enclosing CTE, column and object
 * references are bound to the FROM source they come from, and parameters compared against columns
 * are annotated with that column's object, field and operator. GetNodeChildren reorders and
 * sometimes duplicates each node's children, so that WITH items and FROM sources are handled
 * before the expressions that use them. EnterIntoNode builds a VisitContext per node, and
 * ExitFromNode does most of the work after a node's children are done. Fixup runs one full walk
 * and then rewrites each bound source name to its metadata object's qualified name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

#pragma warning disable 1591
namespace CyviNix.SyveVio
#pragma warning restore 1591
{
    /// <summary>
    /// Represents the fixup method
    /// </summary>
    public class PrepareAndFixupVisitor : AstNodeVisitor
    {
        /// <summary>
        /// CTE items whose columns have already been built on their first pass. The list stays null
        /// until the first registration, and IsFirstInCte treats null as "none registered yet".
        /// </summary>
        private ArrayList _cteItems;
        /// <summary>
        /// Backing field of AllowVirtualObjects, read only when CalcMetadataWithoutReplace picks
        /// among metadata objects with matching names.
        /// </summary>
        private bool _virtualObjectsAllowed;

        /// <summary>
        /// Gets or sets a value indicating whether virtual metadata objects are preferred when resolving object names.
        /// </summary>
        public bool AllowVirtualObjects
        {
            get { return _virtualObjectsAllowed; }
            set { _virtualObjectsAllowed = value; }
        }

        /// <summary>
        /// FROM sources whose handling is finished; IsSourceUnprocessed tests membership in it.
        /// CalcMetadataWithReplace adds a source and RegisterSource adds it again, so the same
        /// source can occur twice here. FixSourceMetadataObjects iterates this list after Fixup.
        /// </summary>
        readonly IList<SQLFromSource> _sources = new List<SQLFromSource>();
        /// <summary>
        /// ORDER BY column names that match a select-list alias. FindDatasouceForColumn returns at
        /// once for these, so they are not bound to a FROM source.
        /// </summary>
        readonly IList<SQLQualifiedName> _fromColumns = new List<SQLQualifiedName>();
        /// <summary>
        /// GROUP BY column names that match a select-list alias, skipped by FindDatasouceForColumn
        /// in the same way as _fromColumns.
        /// </summary>
        readonly IList<SQLQualifiedName> _selectColumns = new List<SQLQualifiedName>();

        /// <summary>
        /// Strips enclosing brackets and returns the column name only when the expression is a
        /// plain column reference that has one; computed expressions, literals and parameters give
        /// null.
        /// </summary>
        private SQLObjectColumn GetObjectColumn(SQLExpressionItem expression)
        {
            var notBracedExpr1 = Helpers.ExpressionRemoveBrackets(expression);

            if (notBracedExpr1 is SQLExpressionColumn && ((SQLExpressionColumn) notBracedExpr1).Column != null)
                return ((SQLExpressionColumn) notBracedExpr1).Column;
            return null;
        }

        /// <summary>
        /// Appends one metadata field for a select-list expression item to the subquery's output
        /// metadata. A column reference whose source defines the field gets a clone of that field,
        /// keeping its name and type. A column without such a field gets a new field named after
        /// the column's own token. Any other expression gets a new unnamed field, which is typed
        /// only when the syntax provider can calculate the expression type. An alias, when present,
        /// then replaces the name.
        /// </summary>
        private void DoAlias(SQLSubQuerySelectExpression subQuerySelect,  SQLSelectItemExpression selectItem)
        {
            var objColumn = GetObjectColumn(selectItem.Expression);
            string name = null;
            MetadataField field;
            if (objColumn != null)
            {
                if (objColumn.Datasource != null)
                {
                    // Index 0 of a column name holds the column's own name, because the qualifiers
                    // are compared at the last index and RemoveFirstPrefix keeps removing until
                    // only this token is left. So for o.id the lookup is by "id".
                    var metadataField1 = objColumn.Datasource.Metadata.FindItem<MetadataField>(objColumn[0].Token);
                    if (metadataField1 != null)
                    {
                        field = metadataField1.Clone(subQuerySelect.Metadata);
                    }
                    else
                    {
                        field = new MetadataField(subQuerySelect.Metadata, MetadataType.Field);
                        name = objColumn[0].Token;
                    }
                }
                else
                {
                    field = new MetadataField(subQuerySelect.Metadata, MetadataType.Field);
                    name = objColumn[0].Token;
                }
                // A column reference yields an output field with empty expression text, whether
                // the field was cloned or created new; only the non-column branch leaves the new
                // field's expression as it was.
                field.Expression = string.Empty;
            }
            else
            {
                field = new MetadataField(subQuerySelect.Metadata, MetadataType.Field);
                if (selectItem.SQLContext.SyntaxProvider.CalcExpressionType(selectItem.Expression))
                {
                    field.FieldType = selectItem.Expression.DataType;
                    field.FieldTypeName = selectItem.Expression.DataTypeName;
                }
            }
            var aliasExpression = selectItem.Alias;
            if (aliasExpression != null && aliasExpression.Alias != null)
            {
                name = aliasExpression.Alias.Token;
                var identToken1 = aliasExpression.Alias as AstTokenIdentifier;
                if (identToken1 != null)
                {
                    // An unquoted alias is folded to the case the syntax provider stores
                    // identifiers in. For example, total becomes TOTAL under SensitiveUpperCase
                    // and total under SensitiveLowerCase; any other setting keeps the text as
                    // written. A case-sensitive (quoted) alias is never changed.
                    if (!identToken1.CaseSensitive)
                    {
                        switch (selectItem.SQLContext.SyntaxProvider.IdentCaseSens)
                        {
                            case IdentCaseSensitivity.SensitiveUpperCase:
                                name = name.ToUpper();
                                break;
                            case IdentCaseSensitivity.SensitiveLowerCase:
                                name = name.ToLower();
                                break;
                        }
                    }
                }
                else
                {
                    // A string-literal alias such as 'Order Total' is unquoted before it is used
                    // as the field name; any other token kind leaves name as the raw alias token.
                    if (aliasExpression.Alias is AstTokenString)
                        name = Helpers.SQLUnquoteString(((AstTokenString) aliasExpression.Alias).Token);
                }
            }
            // An empty or null name keeps the field's existing name, which is how a cloned field
            // without an alias keeps its source name.
            if (!string.IsNullOrEmpty(name))
                field.Name = name;
            subQuerySelect.Metadata.Add(field);
        }

        /// <summary>
        /// Copies each non-virtual field of one source into the subquery's output, in source order;
        /// this is the expansion of t.* and one step of expanding *.
        /// </summary>
        private void DoAllFromSource(SQLSubQuerySelectExpression subQuerySelect, SQLFromSource source)
        {
            foreach (var metadataField in source.Metadata.Fields)
            {
                if (metadataField.IsVirtual())
                    continue;
                subQuerySelect.Metadata.Add(metadataField.Clone(subQuerySelect.Metadata));
            }
        }

        /// <summary>
        /// Expands * across a FROM group in order and recurses into nested groups such as
        /// parenthesized joins, so the columns come out source by source as written.
        /// </summary>
        private void DoAllFromGroup(SQLSubQuerySelectExpression subQuerySelect, SQLFromGroup fromGroup)
        {
            for (var index = 0; index < fromGroup.Count; ++index)
            {
                var sqlFromSource = fromGroup[index];
                var fromGroup_ = sqlFromSource as SQLFromGroup;
                if (fromGroup_ != null)
                    DoAllFromGroup(subQuerySelect, fromGroup_);
                else
                    DoAllFromSource(subQuerySelect, sqlFromSource);
            }
        }

        /// <summary>
        /// Rebuilds the subquery's output columns from scratch, in select-list order, after its
        /// children were visited. A t.* item contributes only when its object name was bound to a
        /// source, and * only when a FROM list exists. Any other item kind adds nothing, so the
        /// output can have fewer fields than there are select items.
        /// </summary>
        private void AddColumns(SQLSubQuerySelectExpression subQuerySelect)
        {
            subQuerySelect.Metadata.Clear();
            if (subQuerySelect.SelectItems == null)
                return;
            for (var index = 0; index < subQuerySelect.SelectItems.Count; ++index)
            {
                var selectItem = subQuerySelect.SelectItems[index];
                var sqlSelectItemExpression = selectItem as SQLSelectItemExpression;
                if (sqlSelectItemExpression != null)
                {
                    DoAlias(subQuerySelect, sqlSelectItemExpression);
                }
                else
                {
                    var selectItemAllTableColumns = selectItem as SQLSelectItemAllTableColumns;
                    if (selectItemAllTableColumns != null && subQuerySelect.From != null &&
                        (selectItemAllTableColumns.DatabaseObject != null && selectItemAllTableColumns.DatabaseObject.Datasource != null))
                    {
                        DoAllFromSource(subQuerySelect, selectItemAllTableColumns.DatabaseObject.Datasource);
                    }
                    else if (selectItem is SQLSelectItemAllColumns && subQuerySelect.From != null)
                        DoAllFromGroup(subQuerySelect, subQuerySelect.From);
                }
            }
        }

        /// <summary>
        /// Builds a CTE's columns from the first part of its UNION chain and then reconciles them
        /// with the CTE's explicit column-name list, so that both end up with one entry per field.
        /// </summary>
        private void AddColumns(SQLWithClauseItem subQuerySelect)
        {
            // All metadata changes below happen inside one update region of the CTE's metadata,
            // which ends when the using block is left.
            using (subQuerySelect.Metadata.GetUpdateRegion())
            {
                subQuerySelect.Metadata.Clear();
                if (subQuerySelect.SubQuery != null)
                {
                    var firstUnionSubQuery = subQuerySelect.SubQuery.FirstUnionSubQuery();
                    subQuerySelect.Metadata.Assign(firstUnionSubQuery.Metadata);
                }
                var fieldList = new List<MetadataField>(subQuerySelect.Metadata.Fields);
                var aliasExpressionsList = subQuerySelect.ColumnNamesList;
                if (fieldList.Count > 0)
                {
                    // When the syntax provider requires CTE column names and none were written, an
                    // empty list is created here and filled with generated names further down.
                    if (aliasExpressionsList == null && subQuerySelect.SQLContext.SyntaxProvider.IsCteColumnNamesMandatory())
                    {
                        subQuerySelect.ColumnNamesList = new AstAliasExpressionsList(subQuerySelect.SQLContext);
                        aliasExpressionsList = subQuerySelect.ColumnNamesList;
                    }
                }
                else
                    Helpers.Free(ref subQuerySelect.ColumnNamesList);
                if (aliasExpressionsList != null)
                {
                    // Surplus names are deleted from the end. For example, three names over two
                    // fields delete the name at index 2.
                    for (var index = aliasExpressionsList.Count - 1; index >= fieldList.Count; --index)
                        aliasExpressionsList.Delete(index);
                    // The count is the number of names left after trimming; fields beyond it get
                    // generated names taken from AltName, or from Name when AltName is empty. For
                    // example, one written name over three fields adds names for fields 1 and 2.
                    var count = subQuerySelect.ColumnNamesList.Count;
                    for (var index = count; index < fieldList.Count; ++index)
                    {
                        var metadataField1 = fieldList[index];
                        var sqlAliasExpression = new SQLAliasExpression(subQuerySelect.SQLContext)
                        {
                            Alias = new AstTokenIdentifier(subQuerySelect.SQLContext, string.IsNullOrEmpty(metadataField1.AltName) ? metadataField1.Name : metadataField1.AltName)
                        };
                        subQuerySelect.ColumnNamesList.Add(sqlAliasExpression);
                    }
                    // The first count fields take the written names; fields whose entry has no
                    // alias token keep their own names.
                    for (var index = 0; index < count; ++index)
                    {
                        var metadataField = fieldList[index];
                        var alias = aliasExpressionsList[index].Alias;
                        if (alias != null)
                            metadataField.Name = alias.Token;
                    }
                    // A final pass gives every field the name from its list entry and clears its
                    // AltName, so that lookups only see the listed name. After the two steps
                    // above, the list has exactly one entry per field.
                    for (var index = 0; index < aliasExpressionsList.Count; ++index)
                    {
                        MetadataField metadataField;
                        if (index < fieldList.Count)
                        {
                            metadataField = fieldList[index];
                        }
                        else
                        {
                            metadataField = new MetadataField(subQuerySelect.Metadata, MetadataType.Field);
                            subQuerySelect.Metadata.Add(metadataField);
                        }
                        var sqlAliasExpression = aliasExpressionsList[index];
                        if (sqlAliasExpression.Alias != null)
                        {
                            metadataField.Name = sqlAliasExpression.Alias.Token;
                            metadataField.AltName = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has the source compute its own metadata from the CTE ancestors and the visible sources,
        /// then applies its column-alias list by position. Extra names add blank fields; for
        /// example, t(a, b, c) over a two-field subquery gains a third field named c. The source is
        /// then recorded as processed.
        /// </summary>
        private void CalcMetadataWithReplace(SQLFromSource rootNode, object param)
        {
            var ancestors = ((VisitContext) param).Ancestors;
            var children = ((VisitContext) param).Children;
            rootNode.CalcMetadata(ancestors, children);
            var aliasExpressionsList = rootNode.ColumnNamesList;
            if (aliasExpressionsList != null)
            {
                var metadataFieldList = new List<MetadataField>(rootNode.Metadata.Fields);
                var index = 0;
                while (index < aliasExpressionsList.Count)
                {
                    MetadataField metadataField;
                    if (index < metadataFieldList.Count)
                    {
                        metadataField = metadataFieldList[index];
                    }
                    else
                    {
                        metadataField = new MetadataField(rootNode.Metadata, MetadataType.Field);
                        rootNode.Metadata.Add(metadataField);
                    }
                    if (aliasExpressionsList[index].Alias != null)
                        metadataField.Name = aliasExpressionsList[index].Alias.Token;
                    ++index;
                }
            }
            _sources.Add(rootNode);
        }

        /// <summary>
        /// Resolves a FROM table reference. A single unqualified identifier is first matched
        /// against the CTE items in the context's Ancestors, newest first, so a CTE shadows a table
        /// of the same name. When no CTE matches, the metadata container is searched for tables,
        /// views, procedures, synonyms and user queries.
        /// </summary>
        private void CalcMetadataWithoutReplace(SQLFromObject rootNode, object param)
        {
            // The CTE link is reset first, so a repeated run cannot keep a stale CTE binding.
            rootNode.CTEObject = null;
            var container = rootNode.SQLContext.MetadataContainer;
            if (rootNode.Name != null && rootNode.Name.Count == 1 && (rootNode.Name[0] is AstTokenIdentifier))
            {
                for (var index = ((VisitContext)param).Ancestors.Count - 1; index >= 0; --index)
                {
                    // Each entry in Ancestors is cast to SQLWithClauseItem; ExitFromNode adds only
                    // WITH items to it.
                    if (rootNode.SQLContext.CompareIdentifiers(((SQLWithClauseItem)((VisitContext)param).Ancestors[index]).Name, (AstTokenIdentifier)rootNode.Name[0]) == 0)
                    {
                        rootNode.CTEObject = (SQLWithClauseItem)((VisitContext)param).Ancestors[index];
                        break;
                    }
                }
            }
            MetadataObject metadataObject;
            if (rootNode.CTEObject == null)
            {
                var objectList = container.FindItems<MetadataObject>(rootNode.Name, MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym | MetadataType.UserQuery);
                // With AllowVirtualObjects, the first virtual match is taken, or the first match
                // of any kind when none is virtual. Without it, only non-virtual matches count. No
                // match gives null.
                if (AllowVirtualObjects)
                {
                    var metadataObjectList = new List<MetadataObject>();
                    foreach (var metadataObject1 in objectList)
                    {
                        if (metadataObject1.IsVirtual())
                            metadataObjectList.Add(metadataObject1);
                    }
                    var objects = metadataObjectList.Count > 0 ? metadataObjectList : objectList;
                    metadataObject = objects.Count > 0 ? objects[0] : null;
                }
                else
                {
                    var metadataObjectList = new List<MetadataObject>();
                    foreach (var metadataObject1 in objectList)
                    {
                        if (!metadataObject1.IsVirtual())
                            metadataObjectList.Add(metadataObject1);
                    }
                    var objects = metadataObjectList;
                    metadataObject = objects.Count > 0 ? objects[0] : null;
                }
            }
            else
                metadataObject = null;
            rootNode.MetadataObject = metadataObject;
            // Metadata is computed only after MetadataObject or CTEObject is set, because the
            // source builds its fields from whichever of them was chosen.
            CalcMetadataWithReplace(rootNode, param);
            if (rootNode.Name != null)
                rootNode.Name.Datasource = rootNode;
        }

        /// <summary>
        /// Resolves a table-valued function by looking only for a procedure with that name; unlike
        /// table references, no CTE lookup is done.
        /// </summary>
        private void CalcMetadataWithoutReplace(SQLFromFunction rootNode, object param)
        {
            var container = rootNode.SQLContext.MetadataContainer;
            rootNode.MetadataObject = container.FindItem<MetadataObject>(rootNode.Name, MetadataType.Procedure);
            CalcMetadataWithReplace(rootNode, param);
            if (rootNode.Name != null)
                rootNode.Name.Datasource = rootNode;
        }

        /// <summary>
        /// Binds a database object reference, such as the qualifier of t.*, to one of the visible
        /// FROM sources, newest first. A reference that is already bound keeps its binding. This
        /// includes a source's own name, which DoFixupFrom links on entry.
        /// </summary>
        private void FindDatasource(SQLDatabaseObject databaseObject, object param)
        {
            if (databaseObject.Datasource != null)
                return;
            var sqlContext = databaseObject.SQLContext;
            var syntaxProvider = sqlContext.SyntaxProvider;
            // canClear becomes false only when the reference is a source's own Name node. Any
            // other reference that gets bound has its tokens cleared at the end.
            var canClear = true;
            databaseObject.Datasource = null;
            for (var index = ((VisitContext)param).Children.Count - 1; index >= 0; --index)
            {
                var fromSource = (SQLFromSource)((VisitContext)param).Children[index];
                var sqlFromObject = fromSource as SQLFromObject;
                var sqlFromFunction = fromSource as SQLFromFunction;
                if (fromSource is SQLFromObject && ((SQLFromObject)fromSource).Name == databaseObject)
                {
                    databaseObject.Datasource = fromSource;
                    canClear = false;
                }
                else if (fromSource is SQLFromFunction && ((SQLFromFunction)fromSource).Name == databaseObject)
                {
                    databaseObject.Datasource = fromSource;
                    canClear = false;
                }
                // Match rules, in order: the source's alias equals a one-part name; for an
                // unaliased source, the metadata object's AltName equals a one-part name; for an
                // unaliased table or function, the object names are equal. For example, t with
                // FROM Orders t matches by alias.
                if (databaseObject.Count == 1 && fromSource.Alias != null && databaseObject[0] is AstTokenIdentifier && (fromSource.Alias.Alias != null && sqlContext.CompareTokens(fromSource.Alias.Alias, databaseObject[0]) == 0))
                    databaseObject.Datasource = fromSource;
                else if (fromSource.Alias == null && databaseObject.Count == 1 && (databaseObject[0] is AstTokenIdentifier && fromSource.MetadataObject != null) && (!string.IsNullOrEmpty(fromSource.MetadataObject.AltName) && syntaxProvider.CompareNames(fromSource.MetadataObject.AltName, databaseObject[0]) == 0))
                    databaseObject.Datasource = fromSource;
                else if (sqlFromObject != null && fromSource.Alias == null && sqlContext.IsObjectNamesEqual(sqlFromObject.Name, databaseObject))
                    databaseObject.Datasource = fromSource;
                else if (sqlFromFunction != null && fromSource.Alias == null && sqlContext.IsObjectNamesEqual(sqlFromFunction.Name, databaseObject))
                    databaseObject.Datasource = fromSource;
                if (databaseObject.Datasource != null)
                    break;
            }
            // When nothing matched, a second scan compares full qualified names, this time without
            // regard to aliases, so a full name can still reach an aliased source.
            if (databaseObject.Datasource == null)
            {
                var number = ((VisitContext)param).Children.Count - 1;
                while (number >= 0)
                {
                    var fromSource = (SQLFromSource)((VisitContext)param).Children[number];
                    var sqlFromObject = fromSource as SQLFromObject;
                    var sqlFromFunction = fromSource as SQLFromFunction;
                    if (sqlFromObject != null && databaseObject.SQLContext.IsQualifiedNamesEqual(sqlFromObject.Name, databaseObject))
                        databaseObject.Datasource = fromSource;
                    else if (sqlFromFunction != null && databaseObject.SQLContext.IsQualifiedNamesEqual(sqlFromFunction.Name, databaseObject))
                        databaseObject.Datasource = fromSource;
                    if (databaseObject.Datasource != null)
                        break;
                    --number;
                }
            }
            if (databaseObject.Datasource != null & canClear)
                databaseObject.Clear();
        }

        /// <summary>
        /// Copies the column name, drops one part with RemoveLastName, looks up the rest as a
        /// metadata object and compares it with mdo. The temporary copy is disposed by the using
        /// block.
        /// </summary>
        private bool MetadataObjectEqual(SQLQualifiedName qname, MetadataObject mdo)
        {
            var sqlContext = qname.SQLContext;
            using (var qname1 = new SQLQualifiedName(sqlContext))
            {
                qname1.Assign(qname);
                qname1.RemoveLastName();
                var item = sqlContext.MetadataContainer.FindItem<MetadataObject>(qname1);
                return item == mdo;
            }
        }

        /// <summary>
        /// Binds a column reference to the FROM source that supplies it and rewrites the name to
        /// that field's qualified name. Names matched to a select-list alias in GROUP BY or ORDER
        /// BY are skipped. Visible sources are tried newest first against a fixed sequence of
        /// rules, and a second pass handles aliased sources named by their table.
        /// </summary>
        private void FindDatasouceForColumn(SQLObjectColumn objectColumn, object param)
        {
            if (IsFromIdent(
                objectColumn))
                return;
            if (IsColumnReferencedToFrom(
                objectColumn))
                return;
            objectColumn.Datasource = null;
            var sqlContext = objectColumn.SQLContext;
            var syntaxProvider = sqlContext.SyntaxProvider;
            var visitContext = (VisitContext)param;
            for (var index = visitContext.Children.Count - 1; index >= 0; --index)
            {
                var fromSource = (SQLFromSource)visitContext.Children[index];
                // An unqualified column stops searching as soon as it reaches a source with no
                // known fields, so an older source is never chosen past it. The column then stays
                // unbound unless the second pass binds it.
                if (objectColumn.Count == 1 & 0 == fromSource.Metadata.Fields.Count)
                    break;
                // The qualifier equals the source alias. For example, o.id with FROM Orders o
                // drops o and binds to that source.
                if (objectColumn.Count > 1 && fromSource.Alias != null && (objectColumn[objectColumn.Count - 1] is AstTokenIdentifier && sqlContext.CompareIdentifiers(fromSource.Alias.Alias, (AstTokenIdentifier) objectColumn[objectColumn.Count - 1]) == 0))
                {
                    objectColumn.RemoveFirstPrefix();
                    objectColumn.Datasource = fromSource;
                    break;
                }
                // For an unaliased source, the qualifier equals the AltName of its metadata
                // object.
                if (fromSource.Alias == null && objectColumn.Count > 1 && (objectColumn[objectColumn.Count - 1] is AstTokenIdentifier && fromSource.MetadataObject != null) && (!string.IsNullOrEmpty(fromSource.MetadataObject.AltName) && syntaxProvider.CompareNames(fromSource.MetadataObject.AltName, objectColumn[objectColumn.Count - 1]) == 0))
                {
                    objectColumn.RemoveFirstPrefix();
                    objectColumn.Datasource = fromSource;
                    break;
                }
                // A two-part name whose qualifier equals the first token of an unaliased table's
                // name. For example, with FROM dbo.Orders, the first token is Orders, the last
                // name part, so Orders.id binds.
                if (fromSource.Alias == null && fromSource is SQLFromObject && (((SQLFromObject)fromSource).Name != null && ((SQLFromObject)fromSource).Name.Count > 0) && (((SQLFromObject)fromSource).Name[0] is AstTokenIdentifier && objectColumn.Count == 2 && (objectColumn[objectColumn.Count - 1] is AstTokenIdentifier && sqlContext.CompareIdentifiers((AstTokenIdentifier) ((SQLFromObject) fromSource).Name[0], (AstTokenIdentifier) objectColumn[objectColumn.Count - 1]) == 0)))
                {
                    objectColumn.RemoveFirstPrefix();
                    objectColumn.Datasource = fromSource;
                    break;
                }
                if (fromSource.Alias == null && fromSource is SQLFromFunction && (((SQLFromFunction)fromSource).Name != null && ((SQLFromFunction)fromSource).Name.Count > 0) && (((SQLFromFunction)fromSource).Name[0] is AstTokenIdentifier && objectColumn.Count == 2 && (objectColumn[objectColumn.Count - 1] is AstTokenIdentifier && sqlContext.CompareIdentifiers((AstTokenIdentifier) ((SQLFromFunction) fromSource).Name[0], (AstTokenIdentifier) objectColumn[objectColumn.Count - 1]) == 0)))
                {
                    objectColumn.RemoveFirstPrefix();
                    objectColumn.Datasource = fromSource;
                    break;
                }
                // The qualifier names the same metadata object the source was resolved to. Then
                // every prefix and any DB link are dropped, leaving only the column token.
                if (objectColumn.Count > 1 && fromSource.MetadataObject != null && (fromSource.Alias == null && MetadataObjectEqual(objectColumn, fromSource.MetadataObject)))
                {
                    while (objectColumn.Count > 1)
                        objectColumn.RemoveFirstPrefix();
                    Helpers.Free(ref objectColumn.DBLink);
                    objectColumn.Datasource = fromSource;
                    break;
                }
                if (objectColumn.Count > 1 && fromSource is SQLFromObject && fromSource.Alias == null)
                {
                    // The syntax provider returns how many leading prefixes name this table, or a
                    // negative value for none. A DB link counts as one of those prefixes, so one
                    // fewer token is removed when a link is present.
                    var prefixCount = syntaxProvider.IsColumnOfDBObject(objectColumn, ((SQLFromObject)fromSource).Name);
                    if (prefixCount >= 0)
                    {
                        if (objectColumn.DBLink != null)
                        {
                            --prefixCount;
                            Helpers.Free(ref objectColumn.DBLink);
                        }
                        for (var index1 = 0; index1 < prefixCount; ++index1)
                            objectColumn.RemoveFirstPrefix();
                        objectColumn.Datasource = fromSource;
                        break;
                    }
                    // When the prefixes do not name this table, the column still binds if its name
                    // is found among the table's fields. Otherwise the loop moves on to the next
                    // source, skipping the final rule for this one.
                    if (syntaxProvider.FindFieldInMetadata(objectColumn, fromSource.Metadata) == -1)
                        continue;
                    objectColumn.Datasource = fromSource;
                    break;
                }
                // The fallback binds to a finished source that has the field. For example, an
                // unqualified id binds to the newest processed source with a field named id.
                if (!IsSourceUnprocessed(fromSource) && syntaxProvider.FindFieldInMetadata(objectColumn, fromSource.Metadata) != -1)
                {
                    objectColumn.Datasource = fromSource;
                    break;
                }
            }
            // A second pass for aliased sources written by their table name: a case-insensitive
            // AltName match, a two-part match on the table's first name token, or a prefix match
            // reported by the syntax provider. For example, Orders.id with FROM Orders o binds
            // here.
            if (objectColumn.Datasource == null)
            {
                for (var childIndex = visitContext.Children.Count - 1; childIndex >= 0; --childIndex)
                {
                    var fromSource = (SQLFromSource)visitContext.Children[childIndex];
                    if (objectColumn.Count > 1 && fromSource.Alias != null && (objectColumn[objectColumn.Count - 1] is AstTokenIdentifier && fromSource.MetadataObject != null) && (!string.IsNullOrEmpty(fromSource.MetadataObject.AltName) && string.Equals(fromSource.MetadataObject.AltName, objectColumn[objectColumn.Count - 1].Token, StringComparison.OrdinalIgnoreCase)))
                    {
                        objectColumn.RemoveFirstPrefix();
                        objectColumn.Datasource = fromSource;
                        break;
                    }
                    var sqlFromObject = fromSource as SQLFromObject;
                    if (fromSource.Alias != null && sqlFromObject != null && (sqlFromObject.Name != null && sqlFromObject.Name.Count > 0) && (sqlFromObject.Name[0] is AstTokenIdentifier && objectColumn.Count == 2 && (objectColumn[objectColumn.Count - 1] is AstTokenIdentifier && sqlContext.CompareIdentifiers((AstTokenIdentifier) sqlFromObject.Name[0], (AstTokenIdentifier) objectColumn[objectColumn.Count - 1]) == 0)))
                    {
                        objectColumn.RemoveFirstPrefix();
                        objectColumn.Datasource = fromSource;
                        break;
                    }
                    if (objectColumn.Count > 1 && fromSource.Alias != null && sqlFromObject != null)
                    {
                        var prefixCount = syntaxProvider.IsColumnOfDBObject(objectColumn, sqlFromObject.Name);
                        if (prefixCount >= 0)
                        {
                            for (var index = 0; index < prefixCount; ++index)
                                objectColumn.RemoveFirstPrefix();
                            Helpers.Free(ref objectColumn.DBLink);
                            objectColumn.DBLink = null;
                            objectColumn.Datasource = fromSource;
                            break;
                        }
                    }
                }
            }
            // After binding, the name is replaced by the field's qualified name relative to its
            // own object, and the field is recorded. If no field matches, the name is left with
            // its prefixes already stripped. The temporary name is disposed even if the Assign
            // call throws.
            if (objectColumn.Datasource != null)
            {
                var fieldIndex = syntaxProvider.FindFieldInMetadata(objectColumn, objectColumn.Datasource.Metadata);
                if (fieldIndex != -1)
                {
                    var metadataField = (MetadataField)objectColumn.Datasource.Metadata[fieldIndex];
                    var fullName = metadataField.GetSQLQualifiedName(metadataField.Object);
                    try
                    {
                        objectColumn.Clear();
                        objectColumn.Assign(fullName);
                    }
                    finally
                    {
                        if (fullName != null)
                            ((IDisposable)fullName).Dispose();
                    }
                    objectColumn.MetadataField = metadataField;
                }
            }
        }

        /// <summary>
        /// Annotates a parameter with the comparison it takes part in: the operator, the SQL text
        /// of the compared source (its alias, else its name, else empty), the metadata object and
        /// field, the data type and the field name. A null column records only the operator; an
        /// unbound column adds only the raw field token.
        /// </summary>
        private void DoReplaceParameterToken(SQLExpressionParameter parameter, string compareOperator, SQLObjectColumn objectColumn, MetadataContainer container)
        {
            parameter.CompareOperator = compareOperator;
            if (objectColumn == null)
                return;
            if (objectColumn.Datasource == null)
            {
                parameter.ComparedField = objectColumn[0].Token;
                return;
            }
            if (objectColumn.Datasource.Alias != null)
                parameter.ComparedObject = objectColumn.Datasource.Alias.Alias.GetSQL(objectColumn.SQLContext.SQLBuilderExpressionForServer);
            else if (objectColumn.Datasource is SQLFromObject)
                parameter.ComparedObject = ((SQLFromObject)objectColumn.Datasource).Name.GetSQL(objectColumn.SQLContext.SQLBuilderExpressionForServer);
            else if (objectColumn.Datasource is SQLFromFunction)
                parameter.ComparedObject = ((SQLFromFunction)objectColumn.Datasource).Name.GetSQL(objectColumn.SQLContext.SQLBuilderExpressionForServer);
            else
                parameter.ComparedObject = "";
            if (objectColumn.Datasource.MetadataObject != null)
                parameter.MetadataObject = objectColumn.Datasource.MetadataObject;
            else
                parameter.MetadataObject = null;
            if (objectColumn.MetadataField != null)
                parameter.MetadataField = objectColumn.MetadataField;
            else
                parameter.MetadataField = null;
            // The field is looked up again by the column's own token in the source metadata, so
            // that the canonical field name and type are used. When the lookup fails, only the
            // token is stored and DataType is left unchanged.
            var metadataField = objectColumn.Datasource.Metadata.FindItem<MetadataField>(objectColumn[0].Token);
            if (metadataField != null)
            {
                parameter.DataType = metadataField.FieldType;
                parameter.ComparedField = metadataField.Name;
            }
            else
                parameter.ComparedField = objectColumn[0].Token;
        }

        /// <summary>
        /// For a logical binary operator whose sides, once brackets are removed, are exactly one
        /// parameter and one column, records the operator on the parameter. Other operand kinds are
        /// ignored.
        /// </summary>
        private void DoBinaryOperator(SQLExpressionOperatorBinary binaryOp, object param)
        {
            if (!binaryOp.IsLogical())
                return;
            var notBracedExpr1 = Helpers.ExpressionRemoveBrackets(binaryOp.LExpression);
            var notBracedExpr2 = Helpers.ExpressionRemoveBrackets(binaryOp.RExpression);
            if (notBracedExpr1 != null && notBracedExpr2 != null && (notBracedExpr1 is SQLExpressionParameter && notBracedExpr2 is SQLExpressionColumn || (notBracedExpr2 is SQLExpressionParameter && notBracedExpr1 is SQLExpressionColumn)))
            {
                string opString = null;
                if (binaryOp.OperatorObj != null)
                    opString = binaryOp.OperatorObj.OperatorName;
                SQLExpressionParameter parameter;
                SQLExpressionColumn column;
                if (notBracedExpr1 is SQLExpressionParameter)
                {
                    parameter = (SQLExpressionParameter)notBracedExpr1;
                    column = (SQLExpressionColumn)notBracedExpr2;
                    // With the parameter on the left, "<" becomes ">" and "<=" becomes ">=". "=",
                    // ">" and ">=" pass through unchanged, and any other operator, such as "<>",
                    // becomes empty. For example, :p < price records ">".
                    if (opString != ">" && opString != ">=" && opString != "=")
                    {
                        if (opString == "<")
                            opString = ">";
                        else if (opString == ">")
                            opString = "<";
                        else if (opString == ">=")
                            opString = "<=";
                        else if (opString == "<=")
                            opString = ">=";
                        else
                            opString = "";
                    }
                }
                else
                {
                    parameter = (SQLExpressionParameter)notBracedExpr2;
                    column = (SQLExpressionColumn)notBracedExpr1;
                }
                DoReplaceParameterToken(parameter, opString, column.Column, binaryOp.SQLContext.MetadataContainer);
            }
        }

        /// <summary>
        /// For column BETWEEN :a AND :b, records "&gt;=" on :a and "&lt;=" on :b; NOT BETWEEN
        /// records "&gt;" and "&lt;". Only a bare column on the left qualifies. The upper bound is
        /// still handled when the lower bound is not a parameter.
        /// </summary>
        private void DoBetweenOperator(SQLExpressionBetween betweenOp, object param)
        {
            var Ops0 = Helpers.ExpressionRemoveBrackets(betweenOp.LExpression);
            if (Ops0 == null || !(Ops0 is SQLExpressionColumn))
                return;
            var MetaCont = betweenOp.SQLContext.MetadataContainer;
            var Column0 = (SQLExpressionColumn) Ops0;
            var Ops1 = Helpers.ExpressionRemoveBrackets(betweenOp.Min);
            SQLExpressionParameter Params = null;
            if (Ops1 != null && Ops1 is SQLExpressionParameter)
            {
                Params = (SQLExpressionParameter)Ops1;
                if (betweenOp.HaveNot)
                    DoReplaceParameterToken(Params, ">", Column0.Column, MetaCont);
                else
                    DoReplaceParameterToken(Params, ">=", Column0.Column, MetaCont);
            }
            var Ops2 = Helpers.ExpressionRemoveBrackets(betweenOp.Max);
            if (Ops2 == null || !(Ops2 is SQLExpressionParameter))
                return;
            Params = (SQLExpressionParameter)Ops2;
            if (betweenOp.HaveNot)
                DoReplaceParameterToken(Params, "<", Column0.Column, MetaCont);
            else
                DoReplaceParameterToken(Params, "<=", Column0.Column, MetaCont);
        }

        /// <summary>
        /// Records the template's LIKE operator text on a parameter pattern, with "NOT " prefixed
        /// when negated. If the left side is not a column, only the operator is recorded.
        /// </summary>
        private void DoLikeOperator(SQLExpressionLikeTemplate likeTemplate, object param)
        {
            var notBracedExpr1 = Helpers.ExpressionRemoveBrackets(likeTemplate.LExpression);
            var notBracedExpr2 = Helpers.ExpressionRemoveBrackets(likeTemplate.Like);
            if (notBracedExpr1 == null)
                return;
            if (notBracedExpr2 == null || !(notBracedExpr2 is SQLExpressionParameter))
                return;
            var container = likeTemplate.SQLContext.MetadataContainer;
            var parameter = (SQLExpressionParameter)notBracedExpr2;
            var columnExpression = notBracedExpr1 as SQLExpressionColumn;
            SQLObjectColumn objectColumn;
            if (columnExpression == null)
                objectColumn = null;
            else
                objectColumn = columnExpression.Column;
            if (likeTemplate.HaveNot)
                DoReplaceParameterToken(parameter, "NOT " + likeTemplate.LikeOperator, objectColumn, container);
            else
                DoReplaceParameterToken(parameter, likeTemplate.LikeOperator, objectColumn, container);
        }

        /// <summary>
        /// Each parameter in an IN list records "=" against the left column, or "&lt;&gt;" for NOT
        /// IN; literals and other items are left alone.
        /// </summary>
        private void DoInSetOperator(SQLExpressionInSet inSetOp, object param)
        {
            var notBracedExpr1 = Helpers.ExpressionRemoveBrackets(inSetOp.LExpression);
            for (var index = 0; index < inSetOp.SetItems.Count; ++index)
            {
                var notBracedExpr2 = Helpers.ExpressionRemoveBrackets(inSetOp.SetItems[index]);
                if (notBracedExpr1 != null && notBracedExpr1 is SQLExpressionColumn && notBracedExpr2 is SQLExpressionParameter)
                {
                    var container = inSetOp.SQLContext.MetadataContainer;
                    var Column = (SQLExpressionColumn)notBracedExpr1;
                    var Params = (SQLExpressionParameter)notBracedExpr2;
                    if (inSetOp.HaveNot)
                        DoReplaceParameterToken(Params, "<>", Column.Column, container);
                    else
                        DoReplaceParameterToken(Params, "=", Column.Column, container);
                }
            }
        }

        /// <summary>
        /// Climbs the context chain to the nearest WITH item, passing only through select bodies
        /// and union lists. Any other node on the way, such as a WHERE subquery inside the CTE,
        /// gives null, so only the CTE's own body counts.
        /// </summary>
        private SQLWithClauseItem GetCTE(VisitContext param)
        {
            for (var index = param; index != null; index = index.Parent)
            {
                var node = index.Node;
                var cteItem = node as SQLWithClauseItem;
                if (cteItem != null)
                    return cteItem;
                if (!(node is SQLSubQuerySelectExpression) && !(node is SQLSubQueryExpressions))
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the list of children to visit for the specified abstract node.
        /// </summary>
        /// <param name="node">One of the abstract node.</param>
        /// <param name="nodeParam">Parameter that is associated with the node.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="parentParam">Parameter that is associated with the parent node.</param>
        /// <returns></returns>
        protected override ArrayList GetNodeChildren(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam)
        {
            // Reorders and filters the children of each node so that definitions are visited
            // before the names that use them. It works together with IsFirstInCte and
            // IsSourceUnprocessed to give WITH items and FROM sources two passes each.
            var nodeChildren = base.GetNodeChildren(node, nodeParam, parent, parentParam);
            var subSelectStatement = node as SQLSubSelectStatement;
            if (subSelectStatement != null)
            {
                if (((SQLSubSelectStatement)node).WithClause != null)
                {
                    // The WITH clause is moved to the front and then ORDER BY is moved ahead of
                    // it, so a statement visits ORDER BY, then WITH, then the rest.
                    var withClauseIndex = nodeChildren.IndexOf(((SQLSubSelectStatement)node).WithClause);
                    Helpers.IListMove(nodeChildren, withClauseIndex, 0);
                }
                if (((SQLSubSelectStatement)node).OrderBy != null)
                {
                    var orderByIndex = nodeChildren.IndexOf(((SQLSubSelectStatement)node).OrderBy);
                    Helpers.IListMove(nodeChildren, orderByIndex, 0);
                }
            }
            else
            {
                if (node is SQLSubQuerySelectExpression)
                {
                    if (((SQLSubQuerySelectExpression)node).From != null)
                    {
                        // FROM goes first, so sources exist before the select list and WHERE refer
                        // to them; ORDER BY goes last, after select aliases and output columns are
                        // ready.
                        var fromIndex = nodeChildren.IndexOf(((SQLSubQuerySelectExpression)node).From);
                        Helpers.IListMove(nodeChildren, fromIndex, 0);
                    }
                    if (((SQLSubQuerySelectExpression)node).OrderBy != null)
                    {
                        var orderByIndex = nodeChildren.IndexOf(((SQLSubQuerySelectExpression)node).OrderBy);
                        Helpers.IListMove(nodeChildren, orderByIndex, nodeChildren.Count - 1);
                    }
                    // Recursive CTE handling: on the CTE item's first pass, only the first UNION
                    // part is visited. After that pass the CTE is registered and in Ancestors, so
                    // the second pass visits the remaining parts, which can refer to the CTE's
                    // columns, and skips the first part.
                    var cteItem = GetCTE((VisitContext) nodeParam);
                    if (cteItem != null)
                    {
                        if (IsFirstInCte(cteItem))
                        {
                            if (cteItem.SubQuery.FirstUnionSubQuery() != node)
                                nodeChildren.Clear();
                        }
                        else if (cteItem.SubQuery.FirstUnionSubQuery() == node)
                            nodeChildren.Clear();
                    }
                }
                else if (node is SQLWithClause)
                {
                    // WITH items are brought to the front in declared order and then appended
                    // again, so each one is visited twice; its second pass starts only after every
                    // item has had its first.
                    if (((SQLWithClause)node).Count > 0)
                    {
                        for (var i = 0; i < ((SQLWithClause)node).Count; i++)
                        {
                            var itemIndex = nodeChildren.IndexOf(((SQLWithClause)node)[i]);
                            Helpers.IListMove(nodeChildren, itemIndex, i);
                        }
                        for (var i = 0; i < ((SQLWithClause)node).Count; i++)
                            nodeChildren.Add(((SQLWithClause)node)[i]);
                    }
                }
                else
                {
                    var fromSource = node as SQLFromSource;
                    // On a source's first visit, its ON condition is removed, because it may name
                    // sources not yet handled. Inside a group, each child source is listed twice:
                    // the first copy computes its metadata, and the second copy, now processed,
                    // visits only its ON condition.
                    if (!(node is SQLWithClauseItem) && fromSource != null)
                    {
                        if (IsSourceUnprocessed(fromSource))
                        {
                            if (((SQLFromSource)node).JoinOn != null)
                                nodeChildren.Remove(((SQLFromSource)node).JoinOn);
                            if (node is SQLFromGroup && ((SQLFromGroup)node).Count > 0)
                            {
                                for (var i = 0; i < ((SQLFromGroup)node).Count; i++)
                                {
                                    var itemIndex = nodeChildren.IndexOf(((SQLFromGroup)node)[i]);
                                    Helpers.IListMove(nodeChildren, itemIndex, i);
                                }
                                var oldChildren = nodeChildren;
                                nodeChildren = new ArrayList();
                                foreach (var child in oldChildren)
                                {
                                    nodeChildren.Add(child);
                                    if (child is SQLFromSource)
                                        nodeChildren.Add(child);
                                }
                            }
                        }
                        else
                        {
                            // A processed source's second visit walks only its ON condition, so
                            // columns in ON see this source and the ones before it.
                            nodeChildren.Clear();
                            if (((SQLFromSource)node).JoinOn != null)
                                nodeChildren.Add(((SQLFromSource)node).JoinOn);
                        }
                    }
                }
            }
            return nodeChildren;
        }

        /// <summary>
        /// Links the source's own name to the source on entry, so that FindDatasource, run when
        /// that name is exited, finds it already bound and leaves it alone.
        /// </summary>
        private void DoFixupFrom(SQLFromObject fromObject)
        {
            if (fromObject.Name == null)
                return;
            fromObject.Name.Datasource = fromObject;
        }

        private void DoFixupFrom(SQLFromFunction fromFunction)
        {
            if (fromFunction.Name == null)
                return;
            fromFunction.Name.Datasource = fromFunction;
        }

        /// <summary>
        /// Called for enter into abstract node.
        /// </summary>
        /// <param name="node">Visited node.</param>
        /// <param name="parent">The parent node</param>
        /// <param name="parentParam">Parameter that is associated with the parent node.</param>
        /// <returns></returns>
        protected override object EnterIntoNode(AstNodeBase node, AstNodeBase parent, object parentParam)
        {
            // Each node gets a context chained to its parent's; statements and select bodies open
            // a scope here, which ExitFromNode closes.
            var param = new VisitContext((VisitContext) parentParam, node);
            try
            {
                var subSelectStatement = node as SQLSubSelectStatement;
                if (subSelectStatement != null)
                    param.OpenScope();
                else if (node is SQLSubQuerySelectExpression)
                    param.OpenScope();
                else if (node is SQLFromGroup)
                {
                }
                else
                {
                    if (node is SQLFromObject)
                        DoFixupFrom((SQLFromObject) node);
                    else if (node is SQLFromFunction)
                        DoFixupFrom((SQLFromFunction) node);
                    else if (node is SQLFromSource)
                    {
                    }
                    else if (node.SQLContext.SyntaxProvider != null && node.SQLContext.SyntaxProvider.IsSupportGroupByAlias() && node is SQLGroupByList)
                    {
                        // For GROUP BY, the select items of the enclosing select (the direct
                        // parent, or the only part of a one-part statement) are stored in the
                        // context through AddCteItems, so that aliases can be matched.
                        var subQuerySelectExpression = parent as SQLSubQuerySelectExpression;
                        if (subQuerySelectExpression == null)
                        {
                            var parentStatement = parent as SQLSubSelectStatement;
                            if (parentStatement != null && parentStatement.Count == 1)
                                subQuerySelectExpression = parentStatement[0] as SQLSubQuerySelectExpression;
                        }
                        if (subQuerySelectExpression != null && subQuerySelectExpression.SelectItems != null)
                            param.AddCteItems(subQuerySelectExpression.SelectItems);
                    }
                    else if (node.SQLContext.SyntaxProvider != null && node.SQLContext.SyntaxProvider.IsSupportGroupByAlias() && (parent is SQLGroupByList && node is SQLExpressionColumn))
                    {
                        // A GROUP BY column equal to a select alias is registered, so that
                        // FindDatasouceForColumn keeps it as an alias reference rather than
                        // binding it to a table column.
                        if (((VisitContext) parentParam).CteItems != null && IsColumnReferencedToCte((SQLExpressionItem) node, param,
                            (SQLGroupByList) parent, parentParam))
                            RegisterColomn(((SQLExpressionColumn)node).Column);
                    }
                    else if (node.SQLContext.SyntaxProvider != null && node.SQLContext.SyntaxProvider.IsSupportOrderByAlias() && node is SQLOrderByClause)
                    {
                        // ORDER BY stores select items the same way; an ORDER BY item that is a
                        // column equal to an alias is then added through AddFromIdent and skipped
                        // by column binding.
                        var subQuerySelectExpression = parent as SQLSubQuerySelectExpression;
                        if (subQuerySelectExpression == null)
                        {
                            var parentStatement = parent as SQLSubSelectStatement;
                            if (parentStatement != null && parentStatement.Count == 1)
                                subQuerySelectExpression = parentStatement[0] as SQLSubQuerySelectExpression;
                        }
                        if (subQuerySelectExpression != null && subQuerySelectExpression.SelectItems != null)
                            param.AddCteItems(subQuerySelectExpression.SelectItems);
                    }
                    else if (node.SQLContext.SyntaxProvider != null && node.SQLContext.SyntaxProvider.IsSupportOrderByAlias() && (node is SQLOrderByItem && ((VisitContext)parentParam).CteItems != null) && IsColumnReferencedToCte((SQLOrderByItem)node, param, (SQLOrderByClause)parent, parentParam))
                        AddFromIdent(((SQLExpressionColumn)((SQLOrderByItem)node).Expression).Column);
                }
            }
            catch
            {
                // Any exception while entering makes this node's context null instead of
                // propagating.
                param = null;
            }
            return param;
        }

        /// <summary>
        /// Called after visit all children of the abstract node.
        /// </summary>
        /// <param name="node">Visited node.</param>
        /// <param name="nodeParam">Parameter that is associated with the node.</param>
        /// <param name="parent">Parent node.</param>
        /// <param name="parentParam">Parameter that is associated with the parent node.</param>
        protected override void ExitFromNode(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam)
        {
            // The real work happens after the children, when sources, columns and nested selects
            // below have already been resolved.
            base.ExitFromNode(node, nodeParam, parent, parentParam);
            var param = (VisitContext)nodeParam;
            if (node is SQLSubSelectStatement)
                param.CloseScope();
            else if (node is SQLSubQuerySelectExpression)
            {
                // Output columns are built only now, because they depend on the bound columns and
                // the computed source metadata.
                AddColumns((SQLSubQuerySelectExpression)node);
                param.CloseScope();
            }
            else
            {
                var withClauseItem = node as SQLWithClauseItem;
                if (withClauseItem != null)
                {
                    // Only the first pass registers the CTE, builds its columns and adds it to
                    // Ancestors, for use by later references and by its own recursive parts.
                    if (IsFirstInCte(withClauseItem))
                    {
                        RegisterCteItem(withClauseItem);
                        AddColumns(withClauseItem);
                        param.Ancestors.Add(withClauseItem);
                    }
                }
                else if (node is SQLFromGroup)
                {
                    // A group is marked processed without computing metadata of its own; its
                    // member sources were handled individually.
                    RegisterSource((SQLFromGroup)node);
                }
                else
                {
                    var fromObject = node as SQLFromObject;
                    if (fromObject != null)
                    {
                        // The guard makes the duplicated second visit a no-op here. On the first
                        // visit, metadata is computed and the source is pushed into the FROM
                        // scope, so that later siblings and ON conditions can see it.
                        if (IsSourceUnprocessed(fromObject))
                        {
                            CalcMetadataWithoutReplace(fromObject, nodeParam);
                            param.PushFromScope(fromObject);
                            RegisterSource(fromObject);
                        }
                    }
                    else
                    {
                        var fromFunction = node as SQLFromFunction;
                        if (fromFunction != null)
                        {
                            if (IsSourceUnprocessed(fromFunction))
                            {
                                CalcMetadataWithoutReplace(fromFunction, nodeParam);
                                param.PushFromScope(fromFunction);
                                RegisterSource(fromFunction);
                            }
                        }
                        else
                        {
                            var fromSource = node as SQLFromSource;
                            if (fromSource != null)
                            {
                                if (IsSourceUnprocessed(fromSource))
                                {
                                    CalcMetadataWithReplace(fromSource, nodeParam);
                                    param.PushFromScope(fromSource);
                                    RegisterSource(fromSource);
                                }
                            }
                            else
                            {
                                // The remaining node kinds are column references, database object
                                // names and the operators that can compare parameters with
                                // columns, each handed to its own routine.
                                var objectColumn = node as SQLObjectColumn;
                                if (objectColumn != null)
                                    FindDatasouceForColumn(objectColumn, nodeParam);
                                else
                                {
                                    var SQLDatabaseObj = node as SQLDatabaseObject;
                                    if (SQLDatabaseObj != null)
                                        FindDatasource(SQLDatabaseObj, nodeParam);
                                    else
                                    {
                                        var binaryOp = node as SQLExpressionOperatorBinary;
                                        if (binaryOp != null)
                                            DoBinaryOperator(binaryOp, nodeParam);
                                        else
                                        {
                                            var between = node as SQLExpressionBetween;
                                            if (between != null)
                                                DoBetweenOperator(between, nodeParam);
                                            else
                                            {
                                                var likeTemplate = node as SQLExpressionLikeTemplate;
                                                if (likeTemplate != null)
                                                    DoLikeOperator(likeTemplate, nodeParam);
                                                else
                                                {
                                                    var inSetOp = node as SQLExpressionInSet;
                                                    if (inSetOp != null)
                                                        DoInSetOperator(inSetOp, nodeParam);
                                                }   
                                            }
                                        } 
                                    } 
                                } 
                            } 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears previously resolved data sources under the specified node and resolves object names
        /// using the given CTE items and FROM sources as the current context.
        /// </summary>
        /// <param name="rootNode">Root node of an expression that is being checked</param>
        /// <param name="cteItems">List of the CTE items of the current context</param>
        /// <param name="fromItems">List of the FROM sources of the current context</param>
        public void FixupInContext(AstNodeBase rootNode, IList cteItems, IList fromItems)
        {
            // Clears earlier bindings below rootNode and walks it with supplied CTE items and FROM
            // sources as the visible context; unlike Fixup, this does not rewrite source names
            // afterwards.
            ClearContext(rootNode);
            var context = new VisitContext(null, rootNode);
            context.AssignCteItems(cteItems);
            context.AssignFromItems(fromItems);
            Visit(rootNode, context);
        }

        /// <summary>
        /// This method inspects a SQL query and relates names that can be resolved using the metadata.
        /// </summary>
        /// <param name="rootNode">root node of an expression that is inspected</param>
        public void Fixup(AstNodeBase rootNode)
        {
            // A full walk from a fresh root context, followed by rewriting every bound source
            // name.
            var context = new VisitContext(null, rootNode);
            Visit(rootNode, context);
            FixSourceMetadataObjects();
        }

        /// <summary>
        /// Replaces the name of each recorded table or function source that has a metadata object
        /// with that object's fully qualified name. Sources without an object and other source
        /// kinds are left as they are. The temporary name is disposed even on failure.
        /// </summary>
        private void FixSourceMetadataObjects()
        {
            foreach (var source in _sources)
            {
                if (source.MetadataObject == null)
                    continue;
                var fullName = source.MetadataObject.GetSQLQualifiedName(null, true);
                try
                {
                    var fromObject = source as SQLFromObject;
                    if (fromObject != null)
                    {
                        // The existing name tokens are cleared before the qualified name is
                        // assigned, so no old parts remain.
                        fromObject.Name.Clear();
                        fromObject.Assign(fullName);
                    }
                    else
                    {
                        var fromFunction = source as SQLFromFunction;
                        if (fromFunction != null)
                        {
                            fromFunction.Name.Clear();
                            fromFunction.Assign(fullName);
                        }
                    }
                }
                finally
                {
                    if (fullName != null)
                        ((IDisposable)fullName).Dispose();
                }
            }
        }

        /// <summary>
        /// Creates the list on the first registration.
        /// </summary>
        private void RegisterCteItem(SQLWithClauseItem cteItem)
        {
            if (_cteItems == null)
                _cteItems = new ArrayList();
            _cteItems.Add(cteItem);
        }

        /// <summary>
        /// True until the item is registered, which marks its first pass in both GetNodeChildren
        /// and ExitFromNode.
        /// </summary>
        private bool IsFirstInCte(SQLWithClauseItem a)
        {
            return _cteItems == null || _cteItems.IndexOf(a) == -1;
        }

        private void RegisterSource(SQLFromSource fromSource)
        {
            _sources.Add(fromSource);
        }

        private bool IsSourceUnprocessed(SQLFromSource fromSource)
        {
            return !_sources.Contains(fromSource);
        }

        /// <summary>
        /// Recursively resets the Datasource of every object name and column reference in the
        /// subtree, so that the next walk rebinds them instead of keeping earlier results.
        /// </summary>
        private void ClearContext(AstNodeBase root)
        {
            var databaseObject = root as SQLDatabaseObject;
            if (databaseObject != null)
                ((SQLDatabaseObject)root).Datasource = null;
            else
            {
                var objectColumn = root as SQLObjectColumn;
                if (objectColumn != null)
                    ((SQLObjectColumn)root).Datasource = null;
            }
            var arrayList = new ArrayList();
            root.GetMyChildren(arrayList);
            for (var index = 0; index < arrayList.Count; ++index)
                ClearContext((AstNodeBase)arrayList[index]);
        }

        private void AddFromIdent(SQLQualifiedName ident)
        {
            _fromColumns.Add(ident);
        }

        private bool IsFromIdent(SQLQualifiedName ident)
        {
            return _fromColumns.IndexOf(ident) != -1;
        }

        /// <summary>
        /// Tells whether an ORDER BY item is a single unquoted identifier equal to the alias of one
        /// of the select items stored in the parent's context. Items are checked last first.
        /// </summary>
        private bool IsColumnReferencedToCte(SQLOrderByItem orderByItem, object tag, SQLOrderByClause orderByClause, object param)
        {
            var expressionColumn = orderByItem.Expression as SQLExpressionColumn;
            if (expressionColumn != null && ((SQLExpressionColumn)orderByItem.Expression).Column.Count == 1 && ((SQLExpressionColumn)orderByItem.Expression).Column[0] is AstTokenIdentifier)
            {
                var token = (AstTokenIdentifier)((SQLExpressionColumn)orderByItem.Expression).Column[0];
                for (var index = ((VisitContext)param).CteItems.Count - 1; index >= 0; --index)
                {
                    var sqlSelectItemExpression = ((VisitContext)param).CteItems[index];
                    if (sqlSelectItemExpression.Alias != null && sqlSelectItemExpression.Alias.Alias != null && (sqlSelectItemExpression.Alias.Alias is AstTokenIdentifier))
                    {
                        var alias = (AstTokenIdentifier)sqlSelectItemExpression.Alias.Alias;
                        if (orderByItem.SQLContext.IsIdentifiersEqual(token, alias))
                            return true;
                    }
                }
            }
            return false;
        }

        private void RegisterColomn(SQLQualifiedName qname)
        {
            _selectColumns.Add(qname);
        }

        private bool IsColumnReferencedToFrom(SQLQualifiedName qname)
        {
            return _selectColumns.Contains(qname);
        }

        /// <summary>
        /// The GROUP BY counterpart: a single identifier column equal to a select-item alias that
        /// is an identifier; multi-part names and non-identifier tokens give false.
        /// </summary>
        private static bool IsColumnReferencedToCte(SQLExpressionItem expression, object tag, SQLGroupByList groupByItem, object param)
        {
            var expressionColumn = expression as SQLExpressionColumn;
            if (expressionColumn != null)
            {
                if (expressionColumn.Column.Count != 1)
                    return false;
                var token = expressionColumn.Column[0] as AstTokenIdentifier;
                if (token == null)
                    return false;
                for (var index = ((VisitContext)param).CteItems.Count - 1; index >= 0; --index)
                {
                    var sqlSelectItemExpression = ((VisitContext)param).CteItems[index];
                    if (sqlSelectItemExpression.Alias != null && sqlSelectItemExpression.Alias.Alias is AstTokenIdentifier)
                    {
                        var alias2 = (AstTokenIdentifier)sqlSelectItemExpression.Alias.Alias;
                        if (expression.SQLContext.IsIdentifiersEqual(token, alias2))
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
