/*
 * Renders several SQL syntax tree nodes as text through an SQLBuilder: GROUP BY lists with
 * optional CUBE or ROLLUP wrapping, the OUTER keyword of joins, ORDER BY clauses, database object
 * names and two forms of type cast. Each class calls the base Assign and then copies its own
 * fields, and writes its output in BuildSQLDirect. SQLDatabaseObject does the most work. When it
 * is bound to a datasource, it prints that datasource's column prefix instead of its own name
 * parts. Otherwise it prints its parts, and may drop database or schema prefixes that match the
 * metadata container's defaults, depending on builder.ObjectPrefixSkipping.
 */
using System.Collections;
namespace CyviNix.SyveVio {
    /// <summary>
    /// GroupByType chooses between a plain list and a CUBE(...) or ROLLUP(...) wrapper. GroupByStar
    /// replaces all items with a single "*".
    /// </summary>
    public class SQLGroupByList : SQLExpressionList {
        public SQLGroupByType GroupByType;
        public bool GroupByStar;
        public SQLGroupByList(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        /// <summary>
        /// Both flags are copied only when the source is a SQLGroupByList; any other source gets
        /// only the base Assign.
        /// </summary>
        public override void Assign(object source) {
            base.Assign(source);
            var l = source as SQLGroupByList;
            if (l != null) {
                GroupByStar = l.GroupByStar;
                GroupByType = l.GroupByType;
            }
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
            // Any type other than Regular writes its keyword and an opening parenthesis here, and
            // the same test at the end writes the closing ")".
            if (GroupByType != SQLGroupByType.Regular) {
                switch (GroupByType) {
                case SQLGroupByType.Cube:
                    builder.WriteKeyword("CUBE");
                    break;
                case SQLGroupByType.Rollup:
                    builder.WriteKeyword("ROLLUP");
                    break;
                }
                builder.WriteSymbol("(");
            }
            if (GroupByStar) {
                builder.WriteSymbol("*");
            } else {
                // The temporary node holds the separator written between items: an optional
                // newline, a comma, then a newline or a space. With both format flags false, items
                // come out as "a, b". The node is disposed once BuildList has used it.
                using (AstNodeWithList l = new AstNodeWithList(SQLContext)) {
                    if (format.GroupByFormat.NewLineBeforeComma) {
                        l.AddNewLine();
                    }
                    l.AddSymbol(",");
                    if (format.GroupByFormat.NewLineAfterItem) {
                        l.AddNewLine();
                    } else {
                        l.AddSpace();
                    }
                    BuildList(builder, format, l);
                }
            }
            if (GroupByType != SQLGroupByType.Regular) {
                builder.WriteSymbol(")");
            }
        }
        /// <summary>
        /// Writes only the "GROUP BY" keywords. The items come from BuildSQLDirect, so a full
        /// clause needs this call first.
        /// </summary>
        public void BuildGroupByKeywords(SQLBuilder builder, SQLBuilderSelectFormat format) {
            builder.WriteKeyword("GROUP");
            builder.Space();
            builder.WriteKeyword("BY");
        }
    }
    public class SQLJoinKindOuter : SQLJoinKind {
        public bool Outer;
        public SQLJoinKindOuter(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public override void Assign(object source) {
            base.Assign(source);
            if (source is SQLJoinKindOuter) {
                Outer = ((SQLJoinKindOuter)source).Outer;
            }
        }
        protected void BuildOuter(SQLBuilder builder, SQLBuilderSelectFormat format) {
            // && binds tighter than ||, so OUTER is printed in three cases. The first is when
            // Outer is set and the mode is not DoNotPrintAlways. The second is when the syntax
            // provider makes OUTER mandatory, even under DoNotPrintAlways or with Outer false. The
            // third is when the mode is PrintAlways, even with Outer false.
            if (Outer && builder.OuterKeywordInLinks != SkipKeywordMode.DoNotPrintAlways || SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsOuterKeywordInLinksMandatory() || builder.OuterKeywordInLinks == SkipKeywordMode.PrintAlways) {
                builder.WriteKeyword("OUTER");
                builder.Space();
            }
        }
    }
    /// <summary>
    /// Siblings inserts SIBLINGS between ORDER and BY in BuildOrderByKeywords.
    /// </summary>
    public class SQLOrderByClause : AstNodeWithList {
        public bool Siblings;
        /// <summary>
        /// The getter casts each stored item, so an item that is not a SQLOrderByItem throws
        /// InvalidCastException here.
        /// </summary>
        public SQLOrderByItem this[int index] {
            get {
                return GetItem(index);
            }
            set {
                SetItem(index, value);
            }
        }
        public SQLOrderByClause(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public override void Assign(object source) {
            base.Assign(source);
            if (source is SQLOrderByClause) {
                Siblings = ((SQLOrderByClause)source).Siblings;
            }
        }
        public SQLOrderByItem GetItem(int index) {
            return (SQLOrderByItem)Items[index];
        }
        public void SetItem(int index, SQLOrderByItem value) {
            Items[index] = value;
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
            // With a null list format, items are joined by a comma and a space, with no newlines.
            BuildOrderByList(builder, format, null);
        }
        public void BuildOrderByKeywords(SQLBuilder builder, SQLBuilderSelectFormat format) {
            builder.WriteKeyword("ORDER");
            builder.Space();
            if (Siblings) {
                builder.WriteKeyword("SIBLINGS");
                builder.Space();
            }
            builder.WriteKeyword("BY");
        }
        /// <summary>
        /// Uses the same separator scheme as the GROUP BY list, but takes the flags from
        /// listFormat; a null listFormat gives comma plus space.
        /// </summary>
        public void BuildOrderByList(SQLBuilder builder, SQLBuilderSelectFormat format, SQLBuilderItemListFormat listFormat) {
            using (AstNodeWithList l = new AstNodeWithList(SQLContext)) {
                if (listFormat != null && listFormat.NewLineBeforeComma) {
                    l.NewLine();
                }
                l.AddSymbol(",");
                if (listFormat != null && listFormat.NewLineAfterItem) {
                    l.AddNewLine();
                } else {
                    l.AddSpace();
                }
                BuildList(builder, format, l);
            }
        }
    }
    public class SQLDatabaseObject : SQLQualifiedName {
        /// <summary>
        /// The FROM source this name is bound to. While it is set, output and comparisons come from
        /// the datasource instead of the stored name parts.
        /// </summary>
        public SQLFromSource Datasource;
        public SQLDatabaseObject(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public override void Assign(object source) {
            base.Assign(source);
            if (source is SQLDatabaseObject) {
                Datasource = ((SQLDatabaseObject)source).Datasource;
            }
        }
        /// <summary>
        /// Adds the datasource after the base entries only if it is not already in the list, so
        /// repeated calls on a shared list leave one entry.
        /// </summary>
        public override void GetReferencedDatasources(ArrayList l) {
            base.GetReferencedDatasources(l);
            if (Datasource != null && l.IndexOf(Datasource) == -1) {
                l.Add(Datasource);
            }
        }
        /// <summary>
        /// A bound name prints the datasource's column prefix and then its suffix, in place of its
        /// own parts.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
            if (Datasource != null) {
                Datasource.BuildColumnPrefix(builder, format);
                Datasource.BuildColumnSuffix(builder, format);
            } else {
                base.BuildSQLDirect(builder, format);
            }
        }
        /// <summary>
        /// Adds to the base count the values returned when the datasource is registered in
        /// UsedDatabaseObjects. An SQLFromObject without a CTE registers its metadata object, or
        /// its raw FromObj name when it has no metadata. A CTE-backed source merges all objects
        /// used by the CTE. A SQLFromFunction registers its name. Other datasource kinds add
        /// nothing.
        /// </summary>
        protected override int CalcStatistics() {
            int n = base.CalcStatistics();
            if (Datasource != null) {
                SQLFromObject fromObject = Datasource as SQLFromObject;
                if (fromObject != null) {
                    if (fromObject.CTEObject == null) {
                        if (Datasource.MetadataObject != null) {
                            n += UsedDatabaseObjects.AddObjectIfNotExists(Datasource.MetadataObject, Datasource.MetadataObject.FullName, Datasource.Alias);
                        } else {
                            n += UsedDatabaseObjects.AddObjectIfNotExists(null, fromObject.FromObj, Datasource.Alias);
                        }
                    } else {
                        SQLWithClauseItem cteObject = fromObject.CTEObject;
                        n += UsedDatabaseObjects.AddObjects(cteObject.UsedDatabaseObjects);
                    }
                } else if (Datasource is SQLFromFunction) {
                    n += UsedDatabaseObjects.AddObjectIfNotExists(null, ((SQLFromFunction)Datasource).Name, Datasource.Alias);
                }
            }
            return n;
        }
        /// <summary>
        /// The database prefix always ends in a literal ".", while BuildSchemaPrefix uses the
        /// provider's separator; the fallback loop in BuildQualifiedNameNamesFull follows the same
        /// split.
        /// </summary>
        private void BuildDatabasePrefix(SQLBuilder builder, SQLBuilderSelectFormat format, SQLQualifiedName databaseName) {
            databaseName.BuildQualifiedNameNames(builder, format);
            builder.WriteSymbol(".");
        }
        private void BuildSchemaPrefix(SQLBuilder builder, SQLBuilderSelectFormat format, AstToken schemaName) {
            schemaName.BuildSQL(builder, format);
            builder.WriteSymbol(SQLContext.SyntaxProvider.GetObjectNameSeparator());
        }
        /// <summary>
        /// Detaches the name from its datasource, first copying in the prefix the datasource would
        /// have printed. That prefix is the alias token if there is one, or else each part of the
        /// FROM object's name plus its DB link. The copy is skipped when this node is the
        /// datasource's own FromObj or function name. Datasource is cleared in every case.
        /// </summary>
        protected override void RestoreColumnPrefix() {
            if (Datasource != null) {
                SQLFromObject fromObject = Datasource as SQLFromObject;
                if ((fromObject == null || fromObject.FromObj != this) && !(Datasource is SQLFromFunction && ((SQLFromFunction)Datasource).Name == this)) {
                    if (Datasource.Alias != null) {
                        AddPrefix((AstToken)Datasource.Alias.Alias.Clone(SQLContext));
                    } else if (fromObject != null) {
                        for (int i = 0; i < fromObject.FromObj.Count; i++) {
                            AddPrefix(fromObject.FromObj[i].Clone(SQLContext));
                        }
                        if (fromObject.FromObj.DBLink != null) {
                            DBLink = fromObject.FromObj.DBLink.Clone(SQLContext);
                        }
                    }
                }
            }
            Datasource = null;
        }
        /// <summary>
        /// A bound name writes only the datasource's column prefix; an unbound one goes through the
        /// full rendering.
        /// </summary>
        public override void BuildQualifiedNameNames(SQLBuilder builder, SQLBuilderSelectFormat format) {
            if (Datasource != null) {
                Datasource.BuildColumnPrefix(builder, format);
            } else {
                BuildQualifiedNameNamesFull(builder, format);
            }
        }
        /// <summary>
        /// Tries three renderings in order: a metadata-backed name, then default-prefix stripping
        /// when there are enough parts, then a plain join of the stored parts.
        /// </summary>
        public void BuildQualifiedNameNamesFull(SQLBuilder builder, SQLBuilderSelectFormat format) {
            // When bound to a datasource that has metadata, the name comes from the metadata
            // object, with builder.ObjectPrefixSkipping passed in. The object name is split off,
            // any remaining qualifiers are printed before it with the provider's separator, and
            // any DB link follows.
            if (SQLContext.MetadataContainer != null && Datasource != null && Datasource.MetadataObject != null) {
                MetadataObject metadataObject = Datasource.MetadataObject;
                using (SQLQualifiedName qualifiedName = metadataObject.GetNameAsObject(true, true, true, builder.ObjectPrefixSkipping)) {
                    using (AstToken objectName = qualifiedName.ExtractName()) {
                        if (!Helpers.IsQualifiedNameEmpty(qualifiedName)) {
                            if (qualifiedName.Count > 0) {
                                qualifiedName.BuildQualifiedNameNames(builder, format);
                                builder.WriteSymbol(SQLContext.SyntaxProvider.GetObjectNameSeparator());
                            }
                            objectName.BuildSQL(builder, format);
                            if (qualifiedName.DBLink != null) {
                                qualifiedName.BuildQualifiedNameDBLink(builder, format);
                            }
                        } else {
                            objectName.BuildSQL(builder, format);
                        }
                    }
                }
                return;
            }
            // Needs a metadata container, a syntax provider and a fully qualified name. That means
            // three parts when both schemas and databases are supported, and two when only one is.
            // For example, with both supported, "db1.s.t" enters this branch, while "s.t" falls
            // through to the plain loop.
            if (SQLContext.MetadataContainer != null && SQLContext.SyntaxProvider != null && (SQLContext.SyntaxProvider.IsSupportSchemas() && SQLContext.SyntaxProvider.IsSupportDatabases() && Count >= 3 || (!SQLContext.SyntaxProvider.IsSupportSchemas() && SQLContext.SyntaxProvider.IsSupportDatabases() && Count >= 2 || SQLContext.SyntaxProvider.IsSupportSchemas() && !SQLContext.SyntaxProvider.IsSupportDatabases() && Count >= 2))) {
                using (SQLQualifiedName qualifiedName = new SQLQualifiedName(SQLContext)) {
                    // Works on a copy, so extracting parts leaves this node's items untouched.
                    qualifiedName.Assign(this);
                    using (AstToken objectName = qualifiedName.ExtractName()) {
                        // A schema part is split off only if the provider supports schemas;
                        // otherwise the remaining part is treated as the database.
                        using (AstToken schemaName = (SQLContext.SyntaxProvider.IsSupportSchemas()) ? qualifiedName.ExtractName() : null) {
                            bool databaseSkipped = false;
                            if (qualifiedName.Count > 0) {
                                // In None or SkipDatabase mode, the database prefix is left out
                                // when it equals a non-empty DefaultDatabaseName. Every other mode
                                // always prints it.
                                if (builder.ObjectPrefixSkipping == ObjectPrefixSkippingEnum.None || builder.ObjectPrefixSkipping == ObjectPrefixSkippingEnum.SkipDatabase) {
                                    if (Helpers.IsQualifiedNameEmpty(SQLContext.MetadataContainer.DefaultDatabaseName) || !SQLContext.IsQualifiedNamesEqual(qualifiedName, SQLContext.MetadataContainer.DefaultDatabaseName)) {
                                        BuildDatabasePrefix(builder, format, qualifiedName);
                                    } else {
                                        databaseSkipped = true;
                                    }
                                } else {
                                    BuildDatabasePrefix(builder, format, qualifiedName);
                                }
                            } else {
                                // Nothing is left for a database here. This happens with a
                                // schema-only provider and two parts, where databaseSkipped
                                // becomes true.
                                databaseSkipped = !SQLContext.SyntaxProvider.IsSupportDatabases();
                            }
                            if (schemaName != null) {
                                // The schema is left out only in None mode, when the database was
                                // skipped and DefaultSchemaNames contains it. For example, with
                                // default database db1 and default schema s, "db1.s.t" prints "t",
                                // while "db2.s.t" prints in full. Every other mode prints the
                                // schema.
                                if (builder.ObjectPrefixSkipping == ObjectPrefixSkippingEnum.None) {
                                    if (!databaseSkipped || SQLContext.MetadataContainer.DefaultSchemaNames.Count == 0 || !SQLContext.MetadataContainer.DefaultSchemaNames.ContainsSameId((AstTokenIdentifier)schemaName)) {
                                        BuildSchemaPrefix(builder, format, schemaName);
                                    }
                                } else {
                                    BuildSchemaPrefix(builder, format, schemaName);
                                }
                            }
                        }
                        objectName.BuildSQL(builder, format);
                    }
                }
                return;
            }
            // The fallback prints parts from the last index down to 0. Only the separator before
            // Items[0] comes from the provider; the others are ".". With three parts, the output
            // is Items[2] "." Items[1], then the separator, then Items[0].
            for (int i = Count - 1; i >= 0; i -= 1) {
                Items[i].BuildSQL(builder, format);
                if (i > 0) {
                    if (i > 1) {
                        builder.WriteSymbol(".");
                    } else {
                        builder.WriteSymbol(SQLContext.SyntaxProvider.GetObjectNameSeparator());
                    }
                }
            }
        }
        /// <summary>
        /// A name bound to another datasource compares by that datasource's alias token, or by the
        /// FROM object's name tokens. With neither, it adds nothing and returns without calling the
        /// base.
        /// </summary>
        public override void GetAllTokensToCompare(ArrayList list) {
            if (Datasource != null) {
                SQLFromObject fromObject = Datasource as SQLFromObject;
                if ((fromObject == null || fromObject.FromObj != this) && !(Datasource is SQLFromFunction && ((SQLFromFunction)Datasource).Name == this)) {
                    if (Datasource.Alias != null) {
                        list.Add(Datasource.Alias.Alias);
                    } else if (fromObject != null) {
                        fromObject.FromObj.GetAllTokensToCompare(list);
                    }
                    return;
                }
            }
            base.GetAllTokensToCompare(list);
        }
        /// <summary>
        /// Repoints Datasource to fsTo only when it currently equals fsFrom, and reports whether it
        /// did. The base is not consulted.
        /// </summary>
        protected override bool ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo) {
            bool result = Datasource == fsFrom;
            if (result) {
                Datasource = fsTo;
            }
            return result;
        }
    }
    public class SQLExpressionTypeCast : SQLExpressionOperation {
        public SQLType CastToType;
        public SQLExpressionTypeCast(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public SQLExpressionTypeCast(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression) {
        }
        /// <summary>
        /// Registers CastToType by its field name through reflection, so the string must match the
        /// field; GetField returns null otherwise.
        /// </summary>
        protected override void GetASTFields(AstFieldList l) {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionTypeCast).GetField("CastToType", Helpers.ReflectionBindingFlags));
        }
    }
    public class SQLExpressionCast : SQLExpressionTypeCast {
        public SQLExpressionCast(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public SQLExpressionCast(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression) {
        }
        /// <summary>
        /// Produces CAST(expr AS type), with the operand written by the base operation.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
            builder.WriteKeyword("CAST");
            builder.WriteSymbol("(");
            base.BuildSQLDirect(builder, format);
            builder.Space();
            builder.WriteKeyword("AS");
            builder.Space();
            BuildASTField(CastToType, builder, format);
            builder.WriteSymbol(")");
        }
    }
    public class SQLExpressionCastOperator : SQLExpressionTypeCast {
        public SQLExpressionCastOperator(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public SQLExpressionCastOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression) {
        }
        /// <summary>
        /// Produces the operand followed by "::" and the target type, with no spaces between them.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
            BuildSQLExpression(builder, format);
            builder.WriteSymbol("::");
            BuildASTField(CastToType, builder, format);
        }
    }
}
