/*
 * Turns a subquery's clause fields into SQL text, writing SELECT, FROM, WHERE, GROUP BY, HAVING,
 * WINDOW and ORDER BY in that fixed order, followed by the result offset and the fetch-first part.
 * Each clause is written only when its field is non-null. Each clause method that indents the
 * clause body pairs AddIndent with EndIndent, so the indent depth is back to its starting value
 * after every clause. GetASTFields names the clause fields by reflection for the base node. The
 * Metadata list is created in the constructor, can be filled with field metadata flattened from
 * FROM sources and nested groups, and is disposed with the node.
 */
using System.Reflection;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents a subquery.
    /// </summary>
    public class SQLSubQuerySelectExpression : SQLSubQueryExpression
    {
        /// <summary>
        /// Owned by this node: it is created in the constructor and released in Dispose, and it is
        /// not listed in GetASTFields.
        /// </summary>
        public MetadataList Metadata;
        public SQLSubQuerySelectMode SelectMode;
        public SQLSelectItems SelectItems;
        public SQLFromClause From;
        public SQLExpressionItem Where;
        public SQLGroupByList GroupBy;
        public SQLExpressionItem Having;
        public SQLOrderByClause OrderBy;
        public SQLWindowClause Window;
        public SQLResultOffsetClause ResultOffset;
        public SQLFetchFirstClause FetchFirst;

        public SQLSubQuerySelectExpression(BaseSQLContext sqlContext) : base(sqlContext)
        {
            Metadata = new MetadataList(sqlContext);
        }

        #region Class Methods
        /// <summary>
        /// The Metadata list is released before the base node is disposed.
        /// </summary>
        public override void Dispose()
        {
            Metadata.Dispose();
            base.Dispose();
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // Fields are looked up by string name, so renaming a clause field without changing its
            // string here makes GetField return null for it.
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("SelectMode", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("SelectItems", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("From", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("Where", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("GroupBy", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("Having", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("OrderBy", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("Window", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("ResultOffset", BindingFlags.Public | BindingFlags.Instance));
            l.Add(typeof(SQLSubQuerySelectExpression).GetField("FetchFirst", BindingFlags.Public | BindingFlags.Instance));
        }






        /// <summary>
        /// The call order sets the clause order in the output text, so reordering these calls
        /// reorders the generated SQL.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            BuildSelectList(builder, format);
            BuildFromClause(builder, format);
            BuildWhereClause(builder, format);
            BuildGroupByClause(builder, format);
            BuildHavingClause(builder, format);
            BuildWindowClause(builder, format);
            BuildOrderByClause(builder, format);
            // The result offset and fetch-first parts come after ORDER BY and are written by their
            // own nodes, with no keyword added here.
            if (ResultOffset != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
                ResultOffset.BuildSQL(builder, format);
            }
            if (FetchFirst != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
                FetchFirst.BuildSQL(builder, format);
            }
        }

        /// <summary>
        /// Builds the SQL WINDOW clause using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildWindowClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // With no Window node, nothing is written, not even the separating space or new line.
            if (Window != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
                Window.BuildSQL(builder, format);
            }
        }

        /// <summary>
        /// Builds the SQL SELECT SQL list using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildSelectList(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The indent is opened after the keyword, so the select mode and the items are
            // indented, but SELECT itself is not.
            builder.WriteKeyword("SELECT");
            builder.AddIndent(format.IndentInPart);
            BuildSelectMode(builder, format);
            // When this option is off, BuildSelectListItems writes a space instead, so the items
            // follow SELECT on the same line.
            if (format.NewLineAfterPartKeywords)
                builder.NewLine();
            BuildSelectListItems(builder, format);
            builder.EndIndent();
        }

        /// <summary>
        /// Builds the items of the SQL SELECT list using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildSelectListItems(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            SQLSelectItems items = SelectItems;
            // A null or empty item list writes nothing, leaving only SELECT and any select mode.
            if (items != null && SelectItems.Count > 0)
            {
                if (!format.NewLineAfterPartKeywords)
                    builder.Space();

                // The separator is a temporary node assembled from the format options; for
                // example, with NewLineBeforeComma and NewLineAfterItem both off it writes ", ",
                // giving "a, b", and with both on it writes a new line, a comma and another new
                // line.
                AstNodeWithList separator = new AstNodeWithList(SQLContext);
                // The finally block disposes the temporary separator even if building the list
                // throws.
                try
                {
                    if (format.SelectListFormat.NewLineBeforeComma)
                        separator.AddNewLine();
                    separator.AddSymbol(",");
                    if (format.SelectListFormat.NewLineAfterItem)
                        separator.AddNewLine();
                    else
                        separator.AddSpace();
                    SelectItems.BuildList(builder, format, separator);
                }
                finally
                {
                    separator.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds the SQL FROM clause using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildFromClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            SQLFromClause fromClause = From;
            if (fromClause != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 0);
                builder.WriteKeyword("FROM");
                builder.AddIndent(format.IndentInPart);
                // The FROM body goes on a new line or after a space, inside the clause indent, so
                // nested joins are indented one level deeper than FROM.
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                From.BuildSQL(builder, format);
                builder.EndIndent();
            }
        }

        /// <summary>
        /// Builds the SQL WHERE clause using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildWhereClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            SQLExpressionItem where = Where;
            if (where != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 0);
                builder.WriteKeyword("WHERE");
                builder.AddIndent(format.IndentInPart);
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                // The WHERE expression is formatted with the separate WhereFormat options rather
                // than only the general select format.
                Where.BuildSQLCosmetic(builder, format, format.WhereFormat, 0, false);
                builder.EndIndent();
            }
        }

        /// <summary>
        /// Builds the SQL GROUP BY clause using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildGroupByClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            SQLGroupByList groupBy = GroupBy;
            if (groupBy != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
                // The GROUP BY node writes its own keywords, so the keyword text comes from that
                // node and is not fixed here.
                GroupBy.BuildGroupByKeywords(builder, format);
                builder.AddIndent(format.IndentInPart);
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                GroupBy.BuildSQL(builder, format);
                builder.EndIndent();
            }
        }

        /// <summary>
        /// Builds the SQL HAVING clause using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildHavingClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            SQLExpressionItem having = Having;
            if (having != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
                builder.WriteKeyword("HAVING");
                builder.AddIndent(format.IndentInPart);
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                Having.BuildSQLCosmetic(builder, format, format.HavingFormat, 0, false);
                builder.EndIndent();
            }
        }

        /// <summary>
        /// Builds the SQL ORDER BY clause using formatting options specified.
        /// </summary>
        /// <param name="builder">Output SQL</param>
        /// <param name="format">Formatting options</param>
        public void BuildOrderByClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            SQLOrderByClause orderBy = OrderBy;
            if (orderBy != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
                // As with GROUP BY, the ORDER BY node writes its own keywords, and its list uses
                // the OrderByFormat options.
                OrderBy.BuildOrderByKeywords(builder, format);
                builder.AddIndent(format.IndentInPart);
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                OrderBy.BuildOrderByList(builder, format, format.OrderByFormat);
                builder.EndIndent();
            }
        }

        /// <summary>
        /// Each field of the source's metadata is turned into a new MetadataField owned by this
        /// node's Metadata and filled by Assign, and the new fields are appended after any fields
        /// already present.
        /// </summary>
        private void AddFieldList(SQLFromSource fs)
        {
            for (int i = 0; i < fs.Metadata.Fields.Count; i++)
            {
                MetadataField field = new MetadataField(Metadata, MetadataType.Field);
                field.Assign(fs.Metadata.Fields[i]);
                Metadata.Add(field);
            }
        }

        /// <summary>
        /// Groups are walked depth-first, so fields are appended in the order their sources appear,
        /// including sources inside nested groups.
        /// </summary>
        private void AddFieldList(SQLFromGroup fg)
        {
            for (int i = 0; i < fg.Count; i++)
            {
                SQLFromSource fs = fg[i];
                // A group is itself a FROM source, so it is tested first and recursed into rather
                // than read through its own Metadata.
                if (fs is SQLFromGroup)
                {
                    AddFieldList((SQLFromGroup)fs);
                }
                else
                    AddFieldList(fs);
            }
        }

        /// <summary>
        /// A space is written before the mode so it is separated from SELECT, and a null mode
        /// writes nothing.
        /// </summary>
        public void BuildSelectMode(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (SelectMode != null)
            {
                builder.Space();
                SelectMode.BuildSQL(builder, format);
            }
        }
        #endregion
    }
}
