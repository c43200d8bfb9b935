/*
 * Models parts of a SQL expression tree and writes them back out as SQL text through a SQLBuilder.
 * SQLQualifiedName holds the parts of a dotted name in reverse order: index 0 is the object name
 * and the highest index is the outermost prefix. Its builders therefore walk from Count - 1 down
 * to 0, and an optional DBLink name is appended after "@". The other classes are nodes: column
 * reference, variable, aggregate call, CASE, IF, bracketed expressions and IS tests. Each node's
 * BuildSQLDirect writes keywords and symbols and hands child nodes to BuildASTField or BuildSQL,
 * and each node lists its child fields by name through reflection in GetASTFields, after the base
 * class's own fields.
 */
namespace CyviNix.SyveVio
{
    public class SQLQualifiedName : AstTokenList
    {
        /// <summary>
        /// Optional name of a link. When set, BuildQualifiedNameDBLink writes it after "@"
        /// following the name parts, and GetTokensToCompare lists its tokens ahead of this name's
        /// own parts.
        /// </summary>
        public SQLQualifiedName DBLink;

        /// <summary>
        /// Returns true when the name is null or has no parts.
        /// </summary>
        public static bool IsNullOrEmpty(SQLQualifiedName name)
        {
            // A null name and a name with Count 0 are both treated as empty; the null test comes
            // first, so Count is never read on null.
            return name == null || name.Count == 0;
        }
        /// <summary>
        /// Full qualified name of the object (field)
        /// </summary>
        public string QualifiedName
        {
            get
            {
                return this.GetQualifiedName();
            }
        }

        /// <summary>
        /// Qualified object's name where each name part is quoted
        /// </summary>
        public string QualifiedNameWithQuotes
        {
            get
            {
                return GetQualifiedNameWithQuotes();
            }
        }


        /// <summary>
        /// Qualified object's name where each name part is unquoted
        /// </summary>
        public string QualifiedNameWithoutQuotes
        {
            get
            {
                return GetQualifiedNameWithoutQuotes();
            }
        }

        /// <summary>
        /// Full qualified name of the object (field) for server
        /// </summary>
        public string QualifiedNameForServer
        {
            get
            {
                return this.GetQualifiedNameForServer();
            }
        }
        public string NonQualifiedNameNames
        {
            get
            {
                return GetNonQualifiedNameNames();
            }
        }
        internal void ParseAndAssign(string name)
        {
            // The text is parsed with quoting applied where needed. Contents are replaced only
            // after a successful parse, so on a null result the current parts are left untouched
            // and an AstException with a localized bad-object-name message is thrown instead.
            SQLQualifiedName parsed = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
            if (parsed != null)
            {
                this.Clear();
                this.Assign(parsed);
            }
            else
            {
                System.Exception exception = new AstException(Helpers.Localizer.GetString("diags.log.smcuf.bilpi", Helpers.strBadObjectName));
                throw exception;
            }
        }
        internal System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument document, string elementName, string itemsName)
        {
            System.Xml.XmlElement element;
            element = document.CreateElement(elementName);
            AstToken token;
            int i;

            // Children are written in index order, object name first and outermost prefix last,
            // which is the order LoadFromXMLNode adds them back in. Every token must be an
            // AstTokenIdentifier or the cast throws InvalidCastException.
            for (i = 0; i < this.Count; i = i + 1)
            {
                token = this[i];
                element.AppendChild(((AstTokenIdentifier)token).CreateXmlElement(document, itemsName));
            }
            return element;
        }
        /// <summary>
        /// SQLQualifiedName constructor
        /// </summary>
        public SQLQualifiedName(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        /// <summary>
        /// The four name getters differ only in which builder from SQLContext they hand to
        /// SimpleSQL: the plain, server, unquoted or quoted expression builder.
        /// </summary>
        private string GetQualifiedName()
        {
            return SimpleSQL(SQLContext.SQLBuilderExpression);
        }
        private string GetQualifiedNameForServer()
        {
            return SimpleSQL(SQLContext.SQLBuilderExpressionForServer);
        }
        private string GetQualifiedNameWithoutQuotes()
        {
            return SimpleSQL(SQLContext.SQLBuilderExpressionNonQuoted);
        }
        private string GetQualifiedNameWithQuotes()
        {
            return SimpleSQL(SQLContext.SQLBuilderExpressionQuoted);
        }
        private string GetNonQualifiedNameNames()
        {
            // This getter drives the shared expression builder directly: BeginBuild, write only
            // the name parts, EndBuild, then read Result. Because BuildNonQualifiedNameNames is
            // called instead of BuildQualifiedName, no "@" link suffix is written. EndBuild sits
            // in finally so the builder is closed even if writing throws, and Result is read only
            // after that.
            SQLContext.SQLBuilderExpression.BeginBuild();
            try
            {
                BuildNonQualifiedNameNames(SQLContext.SQLBuilderExpression, SQLContext.SQLBuilderExpression.MainQueryFormat);
            }
            finally
            {
                SQLContext.SQLBuilderExpression.EndBuild();
            }

            return SQLContext.SQLBuilderExpression.Result;
        }
        
        /// <summary>
        /// Loads the list from the child elements of an XML element
        /// </summary>
        /// <param name="node">An XML element that contains the list</param>
        /// <param name="itemsName">Name of the item elements</param>
        public void LoadFromXMLNode(System.Xml.XmlElement node, string itemsName)
        {
            AstTokenIdentifier identifier;
            // Existing parts are cleared first, so the list ends up holding exactly the child
            // elements named itemsName, added in document order; children with any other name are
            // skipped.
            Clear();
            for (int i = 0; i < node.ChildNodes.Count; i = i + 1)
            {
                System.Xml.XmlElement child;
                child = (System.Xml.XmlElement)node.ChildNodes[i];

                if (child != null && child.Name == itemsName)
                {
                    identifier = new AstTokenIdentifier(SQLContext);
                    identifier.LoadFromXmlElement(child);
                    Add(identifier);
                }
            }
        }

        /// <summary>
        /// Clones current object.
        /// </summary>
        public SQLQualifiedName Clone(BaseSQLContext sqlContext)
        {
            // The cast assumes base.Clone yields an object of this type; the copy belongs to the
            // given context.
            return (SQLQualifiedName)base.Clone(sqlContext);
        }

        /// <summary>
        /// Overrided BuildSQLDirect
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Direct SQL is the name parts followed by the optional "@" link. It goes through the
            // virtual BuildQualifiedName, so a subclass overriding that method changes this output
            // too.
            BuildQualifiedName(builder, format);
        }

        /// <summary>
        /// Adds a name prefix to the list
        /// </summary>
        /// <param name="prefix">prefix string</param>
        /// <param name="caseSensitive">case sensitive</param>
        public void AddPrefix(string prefix, bool caseSensitive)
        {
            // Because the highest index is the outermost part, AddPrefix appends and AddName
            // inserts at 0. This overload wraps the text as one identifier with the given case
            // sensitivity, while the single-argument string overloads parse it and quote if
            // needed.
            AddPrefix(new AstTokenIdentifier(SQLContext, prefix, caseSensitive));
        }

        /// <summary>
        /// Adds an object name to the list
        /// </summary>
        /// <param name="name">name string</param>
        /// <param name="caseSensitive">case sensitive</param>
        public void AddName(string name, bool caseSensitive)
        {
            AddName(new AstTokenIdentifier(SQLContext, name, caseSensitive));
        }

        /// <summary>
        /// Adds a name prefix to the list
        /// </summary>
        /// <param name="prefix">prefix string</param>
        /// <remarks>Currently used within runtime</remarks>
        public void AddPrefix(string prefix)
        {
            // The text goes through ParseIdentifierQuoteIfNeed instead of being wrapped as is, so
            // the identifier comes back quoted when the context requires it.
            AddPrefix(this.SQLContext.ParseIdentifierQuoteIfNeed(prefix));
        }

        /// <summary>
        /// Adds an object name to the list
        /// </summary>
        /// <param name="name">name string</param>
        /// <remarks>Currently used within runtime</remarks>
        public void AddName(string name)
        {
            AddName(this.SQLContext.ParseIdentifierQuoteIfNeed(name));
        }

        /// <summary>
        /// Adds a name prefix to the list
        /// </summary>
        /// <param name="prefix">prefix string</param>
        /// <remarks>Currently used within runtime</remarks>
        public void AddPrefix(SQLQualifiedName prefix)
        {
            // Each part is cloned into this name's context and appended in the source's index
            // order, so the source keeps its own tokens and its outermost part stays outermost
            // here. Example: this = [col] and prefix = [tbl, sch] (sch.tbl) gives [col, tbl, sch],
            // written sch.tbl.col.
            for (int i = 0; i < prefix.Count; i++)
            {
                Add(prefix[i].Clone(SQLContext));
            }
        }

        /// <summary>
        /// Adds an object name to the list
        /// </summary>
        /// <param name="name">name string</param>
        /// <remarks>Currently used within runtime</remarks>
        public void AddName(SQLQualifiedName name)
        {
            // Inserting clones at 0 from the source's last index down keeps the source's order in
            // front of the existing parts. Example: this = [sch] and name = [col, tbl] (tbl.col):
            // inserting tbl and then col gives [col, tbl, sch], written sch.tbl.col.
            for (int i = name.Count - 1; i >= 0; i--)
            {
                int position = 0;
                Insert(position, name[i].Clone(SQLContext));
            }
        }


        /// <summary>
        /// Adds a name prefix to the list
        /// </summary>
        /// <param name="prefix">prefix string</param>
        /// <remarks>Currently used in the Visual part</remarks>
        public void AddPrefix(AstToken prefix)
        {
            // The token itself is added, not a clone, so it becomes part of this list; a caller
            // that still holds it elsewhere shares the same object.
            Add(prefix);
        }

        /// <summary>
        /// Adds an object name token to the list
        /// </summary>
        /// <param name="name">name string</param>
        /// <remarks>Currently used in the Visual part</remarks>
        public void AddName(AstToken name)
        {
            // Insert at 0: the token becomes the new object name, and the old name moves one step
            // toward the prefixes.
            int position = 0;
            Insert(position, name);
        }

        /// <summary>
        /// Extracts the most right token from the list
        /// </summary>
        public AstToken ExtractPrefix()
        {
            // Count - 1 is the highest index, the part BuildNonQualifiedNameNames writes first
            // (leftmost). For a.b.c this removes and returns a.
            return this.Extract(Count - 1);
        }

        /// <summary>
        /// Extracts the left most token from the list
        /// </summary>
        public AstToken ExtractName()
        {
            // Index 0 is the part written last (rightmost). For a.b.c this removes and returns c.
            return Extract(0);
        }

        /// <summary>
        /// Removes an object name from the list
        /// </summary>
        public void RemoveLastName()
        {
            // Delete(0) drops the object name, the rightmost written part: a.b.c becomes a.b.
            Delete(0);
        }

        /// <summary>
        /// Removes a prefix from the list
        /// </summary>
        public void RemoveFirstPrefix()
        {
            // Drops the highest index, the leftmost written part: a.b.c becomes b.c.
            Delete(Count - 1);
        }

        
        /// <summary>
        /// Creates full qualified name
        /// </summary>
        /// <param name="builder">a SQLBuilder object</param>
        public virtual void BuildQualifiedName(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Names are written before the link, so the text reads as names@link.
            BuildQualifiedNameNames(builder, format);
            BuildQualifiedNameDBLink(builder, format);
        }

        /// <summary>
        /// Returns true if the name starts with specified prefixes
        /// </summary>
        public bool StartsWith(SQLQualifiedName name)
        {
            // Compares from the outermost part inward. The result starts true only if this has at
            // least as many parts as name; parts are then matched pairwise from the highest
            // indexes down, and the first mismatch reported by SQLContext.CompareTokens returns
            // false. Example: sch.tbl.col = [col, tbl, sch] against sch.tbl = [tbl, sch]: i=2, j=1
            // compares sch with sch, then i=1, j=0 compares tbl with tbl, so the result is true.
            // An empty name gives j = -1, so the result is true and no comparison runs.
            int i = Count - 1;
            int j = name.Count - 1;
            bool result = i >= j;
            if (result)
            {
                for (; i >= 0 && j >= 0; i--, j--)
                {
                    result = (SQLContext.CompareTokens(this[i], name[j]) == 0);
                    if (!result)
                        return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Get the part of the name with object name and prefixes
        /// </summary>
        /// <param name="skipNames">amout of first tokens in name to skip</param>
        public SQLQualifiedName GetNameWithoutNames(int skipNames)
        {
            SQLQualifiedName result;

            // Works on a clone, so this name is untouched. Deleting from index skipNames - 1 down
            // to 0 keeps the lower indexes stable while removing. Example: [col, tbl, sch] with
            // skipNames 1 deletes index 0 and returns sch.tbl; zero or a negative count deletes
            // nothing.
            result = Clone(SQLContext);
            int i;
            for (i = skipNames - 1; i >= 0; i = i - 1)
            {
                result.Delete(i);
            }
            return result;
        }

        /// <summary>
        /// Get the part of the name with object name and prefixes
        /// </summary>
        /// <param name="skipPrefixes">amout of first prefixes to skip</param>
        public SQLQualifiedName GetNameWithoutPrefixes(int skipPrefixes)
        {
            SQLQualifiedName result;
            result = Clone(SQLContext);
            // last is the lowest index to delete, so the highest skipPrefixes indexes, the
            // outermost parts, are removed from a clone. Example: [col, tbl, sch] with
            // skipPrefixes 1 gives last = 2, deletes sch and returns tbl.col; zero gives last =
            // Count and removes nothing.
            int last = result.Count - skipPrefixes;
            for (int i = result.Count - 1; i >= last; i = i - 1)
            {
                result.Delete(i);
            }

            return result;
        }

        public override string ToString()
        {
            // Same text as QualifiedName, built with the context's plain expression builder.
            return QualifiedName;
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // The field is looked up by its literal name, so renaming DBLink without changing this
            // string makes GetField return null, and that null is what gets added to l.
            l.Add(typeof(SQLQualifiedName).GetField("DBLink", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }

        public virtual void BuildQualifiedNameNames(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            BuildNonQualifiedNameNames(builder, format);
        }

        public virtual void BuildNonQualifiedNameNames(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Walks from the outermost part (highest index) down to the object name, writing "."
            // between parts but not after index 0. Example: [col, tbl, sch] writes sch, ".", tbl,
            // ".", col.
            for (int i = Count - 1; i >= 0; i -= 1)
            {
                AstToken token;
                token = this[i];
                token.BuildSQL(builder, format);
                if (i > 0)
                {
                    builder.WriteSymbol(".");
                }
            }
        }

        public virtual void BuildQualifiedNameDBLink(SQLBuilder builder, SQLBuilderSelectFormat ormat)
        {
            SQLQualifiedName dbLink;
            dbLink = DBLink;
            // When there is no link, nothing is written, not even the "@".
            if (dbLink != null)
            {
                builder.WriteSymbol("@");
                DBLink.BuildSQL(builder, ormat);
            }
        }

        public void GetTokensToCompare(System.Collections.IList list)
        {
            // The comparison list gets the link's tokens first, recursively including any link of
            // the link, then this name's parts in written order. Example: sch.tbl@lnk adds lnk,
            // sch, tbl.
            SQLQualifiedName dbLink;
            dbLink = DBLink;
            if (dbLink != null)
            {
                DBLink.GetTokensToCompare(list);
            }
            int i;
            for (i = Count - 1; i >= 0; i = i - 1)
            {
                list.Add(Items[i]);
            }
        }

        public virtual void GetAllTokensToCompare(System.Collections.IList list)
        {
            // In this class it adds exactly what GetTokensToCompare adds; being virtual, a
            // subclass can widen the list.
            GetTokensToCompare(list);
        }

        /// <summary>
        /// Parses and forms from a string representation of the list
        /// </summary>
        /// <param name="name">A string that contains the list</param>
        /// <returns>True if parse is Ok</returns>
        public bool Parse(string name)
        {
            // The text is parsed as a whole database object name, quoting parts where needed. On
            // success it is assigned into this name and true is returned; a null parse result
            // changes nothing and returns false.
            SQLDatabaseObject databaseObject = SQLContext.ParseObjectNameQuoteIfNeed(name);
            {
                if (databaseObject != null)
                {
                    Assign(databaseObject);
                    return true;
                }
            }
            return false;
        }
    }
    public class SQLExpressionColumn : SQLExpressionItem
    {
        public SQLObjectColumn Column;
        public SQLExpressionColumn(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionColumn).GetField("Column", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The SQL is exactly the Column node's output; nothing is added around it.
            BuildASTField(Column, builder, format);
        }
    }
    public class SQLExpressionParameterlessFunction : SQLExpressionItem
    {
        public AstTokenIdentifier Name;
        public SQLExpressionParameterlessFunction(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionParameterlessFunction).GetField("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Only the identifier is written, with no parentheses, since the function takes no
            // parameters.
            BuildASTField(Name, builder, format);
        }
    }
    public class SQLExpressionVariable : SQLExpressionItem
    {
        public AstTokenIdentifier Variable;
        public SQLExpressionVariable(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionVariable).GetField("Variable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The variable is written with an "@" prefix, for example x becomes @x.
            builder.WriteSymbol("@");
            BuildASTField(Variable, builder, format);
        }
    }
    public class SQLCaseFunctionItem : AstNode
    {
        public SQLExpressionItem Test;
        public SQLExpressionItem Result;
        public SQLCaseFunctionItem(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(typeof(SQLCaseFunctionItem).GetField("Test", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
            l.Add(typeof(SQLCaseFunctionItem).GetField("Result", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Writes one branch with single spaces, for example WHEN a = 1 THEN 'one'.
            builder.WriteKeyword("WHEN");
            builder.Space();
            BuildASTField(Test, builder, format);
            builder.Space();
            builder.WriteKeyword("THEN");
            builder.Space();
            BuildASTField(Result, builder, format);
        }
    }
    public class SQLExpressionAggregate : SQLExpressionItem
    {
        public SQLQualifiedName Name;
        public SQLAggregateParamPrefix Prefix;
        /// <summary>
        /// When null, BuildSQLDirect writes * between the parentheses and ignores Prefix and
        /// OrderBy.
        /// </summary>
        public SQLExpressionList Params;
        public SQLOrderByClause OrderBy;
        public SQLExpressionAggregate(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        public void BuildFunctionName(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // A missing name writes nothing, leaving only the parentheses from BuildSQLDirect.
            if (Name == null)
            {
                return;
            }
            int count;
            count = Name.Count;
            // A one-part name without a link that the context recognizes as a prefixed, plain or
            // star aggregate is written as a built-in word. Since count is 1 here, only Name[0]
            // ends up written, for example COUNT.
            if (count == 1 && Name.DBLink == null && (SQLContext.IsNameOfPrefixedAggregate(Name) || SQLContext.IsNameOfAggregate(Name) || SQLContext.IsNameOfStarAggregate(Name)))
            {
                int i;
                for (i = (Name.Count - 1); i > 0; i--)
                {
                    builder.WriteBuiltin(Name[i].Token);
                    builder.WriteSymbol(".");
                }
                builder.WriteBuiltin(Name[0].Token);
                return;
            }
            SQLQualifiedName database;
            // Otherwise the name is split into database, schema and object name. Each extracted
            // piece is disposed in its own finally block, innermost first, even if writing throws.
            database = Helpers.ExtractDatabaseFromFullName(Name);
            try
            {
                AstToken schema;
                schema = Helpers.ExtractSchemaFromFullName(Name);
                try
                {
                    AstToken objectName;
                    objectName = Helpers.ExtractNameFromFullName(Name);
                    try
                    {
                        bool writeDatabase;
                        // The database part is written only when it is non-empty and either the
                        // builder skips no prefixes or it is not the metadata's default database.
                        // Example: db1.dbo.f with db1 as default and prefix skipping on writes
                        // dbo.f; with SkipNothing it writes db1.dbo.f.
                        writeDatabase = (!Helpers.IsQualifiedNameEmpty(database) && (builder.ObjectPrefixSkipping == ObjectPrefixSkipping.SkipNothing || !IsDefaultDatabase(database)));
                        if (writeDatabase)
                        {
                            database.BuildQualifiedNameNames(builder, format);
                            builder.WriteSymbol(".");
                        }
                        if (schema != null)
                        {
                            schema.BuildSQL(builder, format);
                            builder.WriteSymbol(".");
                        }
                        objectName.BuildSQL(builder, format);
                        // The database's link follows the object name, giving db.schema.f@link. It
                        // is left out whenever the database part was left out.
                        if (writeDatabase)
                        {
                            database.BuildQualifiedNameDBLink(builder, format);
                        }
                    }
                    finally
                    {
                        if (objectName != null) objectName.Dispose();
                    }
                }
                finally
                {
                    if (schema != null) schema.Dispose();
                }
            }
            finally
            {
                database.Dispose();
            }


        }
        // true when the database is the default one of the metadata container
        private bool IsDefaultDatabase(SQLQualifiedName database)
        {
            // Returns false without a metadata container or for an empty name. Only part 0, the
            // rightmost part of the database name, is compared by exact equality against the Name
            // of each database flagged Default.
            if (SQLContext.MetadataContainer == null || database.Count == 0)
                return false;
            foreach (MetadataNamespace db in SQLContext.MetadataContainer.Items.Databases.GetItems())
            {
                if (db.Default && db.Name == database[0].Token)
                    return true;
            }
            return false;
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // Prefix is not registered here, which is why Assign copies it explicitly.
            l.Add(typeof(SQLExpressionAggregate).GetField("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
            l.Add(typeof(SQLExpressionAggregate).GetField("Params", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
            l.Add(typeof(SQLExpressionAggregate).GetField("OrderBy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            BuildFunctionName(builder, format);
            builder.WriteSymbol("(");
            if (Params != null)
            {
                // Distinct writes DISTINCT and Unique writes ALL; any other prefix value writes
                // nothing before the parameters.
                switch (Prefix)
                {
                    case SQLAggregateParamPrefix.Distinct:
                        builder.WriteKeyword("DISTINCT");
                        builder.Space();
                        break;
                    case SQLAggregateParamPrefix.Unique:
                        builder.WriteKeyword("ALL");
                        builder.Space();
                        break;
                }
                Params.BuildSQL(builder, format);
                // ORDER BY goes inside the parentheses after the parameters, first the keywords
                // from BuildOrderByKeywords and then the items, and only when parameters exist.
                // Example: f(DISTINCT x ORDER BY y).
                if (OrderBy != null)
                {
                    builder.Space();
                    OrderBy.BuildOrderByKeywords(builder, format);
                    builder.Space();
                    OrderBy.BuildSQLDirect(builder, format);
                }
            }
            else
            {
                // Example: COUNT with Params null gives COUNT(*).
                builder.WriteSymbol("*");
            }
            builder.WriteSymbol(")");
        }
        public override void Assign(object source)
        {
            base.Assign(source);
            // Prefix is a plain value not listed in GetASTFields, so it is copied here after
            // base.Assign, and only when the source is also an aggregate.
            if (source is SQLExpressionAggregate)
            {
                Prefix = ((SQLExpressionAggregate)source).Prefix;
            }
        }
    }
    public class SQLExpressionBrackets : SQLExpressionExpressionItem
    {
        public SQLExpressionBrackets(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        public SQLExpressionBrackets(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression)
        {
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Parentheses wrap whatever the base class writes for the inner expression.
            builder.WriteSymbol("(");
            base.BuildSQLDirect(builder, format);
            builder.WriteSymbol(")");
        }
        public override void RemoveLExpression(SQLExpressionItem e)
        {
            // Delegated to the inner expression; with no inner expression nothing happens.
            if (LExpression != null)
            {
                LExpression.RemoveLExpression(e);
            }
        }
        public override void RestoreLExpression(SQLExpressionItem e)
        {
            // Mirrors RemoveLExpression: passed to the inner expression when there is one.
            if (LExpression != null)
            {
                LExpression.RestoreLExpression(e);
            }
        }
        public override SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
        {
            SQLExpressionItem expression;
            expression = LExpression;
            if (expression != null)
            {
                // The inner expression is replaced by what its own search returns, while this node
                // is returned to the caller, so the brackets stay in the tree. ei comes from the
                // inner search, or is null when there is no inner expression.
                LExpression = LExpression.FindExpressionItem(out ei);
            }
            else
            {
                ei = null;
            }
            return this;
        }
        public override void BuildSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
        {
            builder.WriteSymbol("(");
            // Indentation is added only for a positive IndentNestedConditions, and EndIndent runs
            // under the same test, so AddIndent and EndIndent stay paired. The inner expression is
            // built at level + 1.
            if (format.IndentNestedConditions > 0)
            {
                builder.AddIndent(format.IndentNestedConditions);
            }
            if (LExpression != null)
            {
                LExpression.BuildSQLCosmetic(builder, selectFormat, format, level + 1, parenWritten);
            }
            if (format.IndentNestedConditions > 0)
            {
                builder.EndIndent();
            }
            builder.WriteSymbol(")");
        }

        public override bool IsLogical()
        {
            // Brackets count as logical only when they hold an inner expression that is logical;
            // empty brackets do not.
            return LExpression != null && LExpression.IsLogical();
        }
    }
    public class SQLExpressionCaseFunction : SQLExpressionItemWithList
    {
        public SQLExpressionItem Value;
        public SQLExpressionItem ElseExpression;
        public SQLExpressionCaseFunction(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionCaseFunction).GetField("Value", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
            l.Add(typeof(SQLExpressionCaseFunction).GetField("ElseExpression", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Output shape: CASE [Value] WHEN ... THEN ... [ELSE ...] END. Everything after CASE
            // is indented by IndentInPart until EndIndent runs just before END, and Value, if any,
            // is written right after CASE.
            builder.WriteKeyword("CASE");
            builder.Space();
            builder.AddIndent(format.IndentInPart);
            BuildASTField(Value, builder, format);
            for (int i = 0; i < Count; i++)
            {
                // List items are written in index order, each preceded by Space(0) and followed by
                // GoodNewLinePos(0), the same framing the ELSE branch gets.
                builder.Space(0);
                Items[i].BuildSQL(builder, format);
                builder.GoodNewLinePos(0);
            }
            // ELSE is written only when ElseExpression is set.
            if (ElseExpression != null)
            {
                builder.Space(0);
                builder.WriteKeyword("ELSE");
                builder.Space();
                ElseExpression.BuildSQL(builder, format);
                builder.GoodNewLinePos(0);
            }
            builder.Space(0);
            builder.EndIndent();
            builder.WriteKeyword("END");
        }
    }
    public class SQLExpressionIfExpression : SQLExpressionItem
    {
        public SQLExpressionItem Condition;
        public SQLExpressionItem ThenExpression;
        public SQLExpressionItem ElseExpression;
        public SQLExpressionIfExpression(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // Fields are looked up on this.GetType(), the runtime type, instead of
            // typeof(SQLExpressionIfExpression); public fields declared here are still found from
            // a derived type.
            l.Add(this.GetType().GetField("Condition", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
            l.Add(this.GetType().GetField("ThenExpression", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
            l.Add(this.GetType().GetField("ElseExpression", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Output shape: IF cond THEN expr [ELSE expr] END IF. All three fields are written
            // through BuildASTField with the extra true argument, and ELSE appears only when
            // ElseExpression is set.
            builder.WriteKeyword("IF");
            builder.Space();
            BuildASTField(Condition, builder, format, true);
            builder.WriteKeyword("THEN");
            builder.Space();
            BuildASTField(ThenExpression, builder, format, true);
            if (ElseExpression != null)
            {
                builder.WriteKeyword("ELSE");
                builder.Space();
                BuildASTField(ElseExpression, builder, format, true);
            }
            builder.WriteKeyword("END IF");
        }
    }
    public class SQLExpressionIsFalse : SQLExpressionIs
    {
        public SQLExpressionIsFalse(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        public SQLExpressionIsFalse(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression)
        {
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The base class output is followed by a space and the FALSE keyword.
            base.BuildSQLDirect(builder, format);
            builder.Space();
            builder.WriteKeyword("FALSE");
        }
    }
    public class SQLExpressionIsUnknown : SQLExpressionIs
    {
        public SQLExpressionIsUnknown(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        public SQLExpressionIsUnknown(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression)
        {
        }
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The base class output is followed by a space and the UNKNOWN keyword.
            base.BuildSQLDirect(builder, format);
            builder.Space();
            builder.WriteKeyword("UNKNOWN");
        }
    }
}
