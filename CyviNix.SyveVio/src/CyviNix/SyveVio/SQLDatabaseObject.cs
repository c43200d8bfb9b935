/*
 * Represents a qualified name that can be bound to a FROM source through Datasource. While bound,
 * its SQL text and its comparison tokens come from that source (its alias or its name) instead of
 * from its own parts. RestoreColumnPrefix turns the binding back into explicit prefix parts and
 * then drops it. BuildQualifiedNameNamesFull writes the full name in one of three ways: from the
 * source's metadata object, from its own parts with default database and schema omitted according
 * to builder.ObjectPrefixSkipping, or from its raw parts. Assign carries the binding over, and
 * ReplaceReferencesToDatasource moves it to another source.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

	public class SQLDatabaseObject: SQLQualifiedName
	{
	    /// <summary>
	    /// The FROM source this name resolves to; null means the name is written and compared from
	    /// its own parts.
	    /// </summary>
	    public SQLFromSource Datasource = null;

	    public SQLDatabaseObject(BaseSQLContext sqlContext):base(sqlContext)
		{
		}

	    /// <summary>
	    /// The base copies the name parts; the binding is taken over only when the source is also a
	    /// SQLDatabaseObject, otherwise the current Datasource is left as it was.
	    /// </summary>
	    public override void Assign(object source)
	    {
	        base.Assign(source);

            if (source is SQLDatabaseObject)
                this.Datasource = ((SQLDatabaseObject) source).Datasource;
        }

	    /// <summary>
	    /// Adds the bound source after whatever the base adds, but only if l does not already
	    /// contain it, so this step never adds a duplicate.
	    /// </summary>
	    public override void GetReferencedDatasources(IList l)
	    {
	        base.GetReferencedDatasources(l);
            if (this.Datasource != null)
	        {
	            if (l.IndexOf(this.Datasource) == -1)
	                l.Add(this.Datasource);
	        }
	    }

        /// <summary>
        /// A bound name is written entirely by its source, prefix then suffix; the own parts are
        /// used only when unbound.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
            if (this.Datasource != null)
            {
                this.Datasource.BuildColumnPrefix(builder, format);
                this.Datasource.BuildColumnSuffix(builder, format);
            }
            else
                base.BuildSQLDirect(builder, format);
		}

	    /// <summary>
	    /// Joins a database-level prefix to what follows with a literal "." rather than the
	    /// provider's separator.
	    /// </summary>
	    void _BuildQualifiedNameAndSeparator(SQLBuilder builder, SQLBuilderSelectFormat format, SQLQualifiedName name)
	    {
	        name.BuildQualifiedNameNames(builder, format);
	        builder.WriteSymbol(".");
	    }

	    /// <summary>
	    /// Writes one token followed by the syntax provider's object-name separator; used for the
	    /// schema part.
	    /// </summary>
	    void _BuildNameAndSeparator(SQLBuilder builder, SQLBuilderSelectFormat format, AstToken name)
	    {
	        name.BuildSQL(builder, format);
	        builder.WriteSymbol(SQLContext.SyntaxProvider.GetObjectNameSeparator());
	    }

	    /// <summary>
	    /// Converts the binding into explicit prefixes. Nothing is added when the source's own Name
	    /// is this very instance, since that would prefix the name with itself. An alias wins and
	    /// becomes a single cloned prefix. Without an alias, a SQLFromObject contributes clones of
	    /// each of its name parts in index order plus a clone of its DBLink. A SQLFromFunction
	    /// without an alias contributes nothing.
	    /// </summary>
	    protected override void RestoreColumnPrefix()
	    {
	        if (Datasource != null)
	        {
	            SQLFromObject fo = Datasource as SQLFromObject;
	            if ((fo == null) || (fo.Name != this))
	            {
                    if (!(Datasource is SQLFromFunction && ((SQLFromFunction)Datasource).Name == this))
                    {
	                    if (Datasource.Alias != null)
                            AddPrefix(Datasource.Alias.Alias.Clone(SQLContext));
                        else if (Datasource is SQLFromObject)
                        {
	                        for (var i = 0; i < ((SQLFromObject)Datasource).Name.Count; i++)
	                            AddPrefix(((SQLFromObject)Datasource).Name[i].Clone(SQLContext));
	                        if (((SQLFromObject)Datasource).Name.DBLink != null)
	                            DBLink = ((SQLFromObject)Datasource).Name.DBLink.Clone(SQLContext);
	                    }
                    }
	            }
	        }
	        // The binding is cleared in every case, including when no prefix was added.
	        Datasource = null;
	    }

        /// <summary>
        /// Bound names delegate the prefix to the source; unbound names go through the full
        /// builder.
        /// </summary>
        public override void BuildQualifiedNameNames(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
            if (Datasource != null)
                Datasource.BuildColumnPrefix(builder, format);
            else
                BuildQualifiedNameNamesFull(builder, format);
        }

        /// <summary>
        /// Tries the metadata path first, then the own-parts path, and finally writes the raw
        /// parts; each of the first two returns once it has written the name.
        /// </summary>
        public void BuildQualifiedNameNamesFull(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if ((SQLContext.MetadataContainer != null) && (Datasource != null))
	        {
	            MetadataObject obj = Datasource.MetadataObject;
	            if (obj != null)
	            {
	                // The name is taken from the metadata object relative to its parent, honouring
	                // the builder's skipping mode; ExtractName then removes one token into n, and
	                // whatever stays in name is written as its prefix.
	                using (var name = obj.GetSQLQualifiedName(obj.Parent, true, builder.ObjectPrefixSkipping))
	                {
                        using (var n = name.ExtractName())
                        { 
                            // An empty qualified name yields only n; otherwise the prefix and
                            // separator come first, then n, then any DBLink.
                            if (!Helpers.IsQualifiedNameEmpty(name))
                            {
                                if (name.Count > 0)
                                {
                                    name.BuildQualifiedNameNames(builder, format);
                                    builder.WriteSymbol(SQLContext.SyntaxProvider.GetObjectNameSeparator());
                                }
                                n.BuildSQL(builder, format);
                                if (name.DBLink != null)
                                    name.BuildQualifiedNameDBLink(builder, format);
	                        }
	                        else
	                        {
	                            n.BuildSQL(builder, format);
	                        }
	                    }
	                }
	                // Returns only when a metadata object was found; with Datasource set but no
	                // metadata object, control falls through to the checks below.
	                return;
	            }
	        }

            // The own-parts path needs enough parts to cover every namespace level the provider
            // supports: at least 3 when it has both schemas and databases, and at least 2 when it
            // has only one of them. Example: with both supported and parts forming
            // db.schema.table, n is table, schema is schema, and name keeps db.
            if ((SQLContext.MetadataContainer != null) && (SQLContext.SyntaxProvider != null)
                && ((SQLContext.SyntaxProvider.IsSupportSchemas() && SQLContext.SyntaxProvider.IsSupportDatabases() && Count >= 3)
                || (!SQLContext.SyntaxProvider.IsSupportSchemas() && SQLContext.SyntaxProvider.IsSupportDatabases() && Count >= 2)
                || (SQLContext.SyntaxProvider.IsSupportSchemas() && !SQLContext.SyntaxProvider.IsSupportDatabases() && Count >= 2)))
            {
	            using (SQLQualifiedName name = new SQLQualifiedName(this.SQLContext))
	            {
	                name.Assign(this);
	                using (AstToken n = name.ExtractName())
	                {
                        // A schema is extracted only when the provider supports schemas; otherwise
                        // schema is null and any remaining parts form the database prefix.
                        using (AstToken schema = this.SQLContext.SyntaxProvider.IsSupportSchemas() ? name.ExtractName() : null)
                        {
                            bool isDbSkipped = false;
                            if (name.Count > 0)
                            {
                                // In SkipNothing and SkipDatabase modes, the database prefix is
                                // suppressed when any default database's name equals n.Token.
                                // Other modes always write it.
                                if (builder.ObjectPrefixSkipping == ObjectPrefixSkipping.SkipNothing
                                    || builder.ObjectPrefixSkipping == ObjectPrefixSkipping.SkipDatabase)
                                {
                                    foreach (MetadataNamespace obj in this.SQLContext.MetadataContainer.Items.Databases.GetItems())
                                    {
                                        if (obj.Default && obj.Name == n.Token)
                                        {
                                            isDbSkipped = true;
                                            break;
                                        }
                                    }
                                    if (!isDbSkipped)
                                    {
                                        _BuildQualifiedNameAndSeparator(builder, format, name);  
                                    }
                                }
                                else
                                {
                                    _BuildQualifiedNameAndSeparator(builder, format, name);
                                }
                            }
                            else
                            {
                                // With no database part left, the database counts as skipped only
                                // for providers without database support, which lets a default
                                // schema be dropped below.
                                isDbSkipped = !SQLContext.SyntaxProvider.IsSupportDatabases();
                            }

                            if (schema != null)
                            {
                                // In SkipNothing mode, the schema is dropped only when the
                                // database was skipped, there is no DBLink and the schema is a
                                // default one. Example: default schema, database skipped, DBLink
                                // present: the schema is still written. Every other mode always
                                // writes it.
                                if (builder.ObjectPrefixSkipping == ObjectPrefixSkipping.SkipNothing)
                                {
                                    bool isSchemaSkipped = false;
                                    foreach (MetadataNamespace obj in this.SQLContext.MetadataContainer.Items.Schemas.GetItems())
                                    {
                                        if (obj.Default && obj.Name == schema.Token)
                                        {
                                            isSchemaSkipped = true;
                                            break;
                                        }
                                    }
                                    if (!isDbSkipped || DBLink != null || !isSchemaSkipped)
                                    {
                                        _BuildNameAndSeparator(builder, format, schema);
                                    }
                                }
                                else
                                {
                                    _BuildNameAndSeparator(builder, format, schema);
                                }
                            }
                        }
	                    // The object name goes last, after any database and schema prefixes.
	                    n.BuildSQL(builder, format);
	                    return;
	                }
	            }
	        }

	        // Raw parts are written from the highest index down to 0. Between Items[1] and
	        // Items[0] the provider separator is used, and "." everywhere else. Example with Count
	        // 3: Items[2] . Items[1] separator Items[0].
	        for (var i = Count - 1; i >= 0; i--)
	        {
	            Items[i].BuildSQL(builder, format);
                if (i > 0)
                    builder.WriteSymbol(i > 1 ? "." : SQLContext.SyntaxProvider.GetObjectNameSeparator());
	        }
	    }

	    /// <summary>
	    /// Mirrors RestoreColumnPrefix. When the name is the source's own name it compares by its
	    /// own tokens. Otherwise it uses the source's alias token, or else the source object's name
	    /// tokens. A function source without an alias adds nothing.
	    /// </summary>
	    public override void GetAllTokensToCompare(IList list)
        {
            if (Datasource != null)
	        {
	            var fo = Datasource as SQLFromObject;
	            if ((fo != null) && (fo.Name == this))
	                base.GetAllTokensToCompare(list);
	            else if (Datasource is SQLFromFunction && ((SQLFromFunction)Datasource).Name == this)
	                base.GetAllTokensToCompare(list);
	            else if (Datasource.Alias != null)
	                list.Add(Datasource.Alias.Alias);
	            else if (Datasource is SQLFromObject)
	                ((SQLFromObject)Datasource).Name.GetAllTokensToCompare(list);
            }
            else
                base.GetAllTokensToCompare(list);
        }

	    /// <summary>
	    /// Rebinds only when currently bound to fsFrom and reports whether it did. With fsFrom
	    /// null, an unbound name is also rebound to fsTo and true is returned.
	    /// </summary>
	    protected override bool ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo)
	    {
	        bool b = (Datasource == fsFrom);
	        if (b)
	            Datasource = fsTo;
	        return b;
	    }
	}
}
