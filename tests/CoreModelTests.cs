/*
 * Tests that drive the query core end to end. Most build a QueryBuilder or a BaseSQLContext with a
 * syntax provider, feed it SQL and compare the text written back after OneLine and lowercasing, so
 * only the words and their order count. Others check statistics counts, the transformer's
 * filtering, paging and XML round trip, and binding against offline metadata. A few reach internal
 * helpers through reflection or the component model. Each test builds its own objects, so no state
 * passes between tests, and disposable statements, transformers and statistics are held in using
 * blocks.
 */
using System;
using System.Linq;
using CyviNix.SyveVio;
using Xunit;

namespace CyviNix.Tests
{
    // The core's jobs driven through its own classes: SQL in and out, formatting, statistics, an error path.
    // Firebird is used because its scanner keeps its keywords in plain text (most scanners' keyword tables are hidden strings).
    public class CoreModelTests
    {
        /// <summary>
        /// Shared by several tests: two tables joined on id, with a WHERE and an ORDER BY.
        /// Statistics therefore see two tables, four distinct fields (t.a, u.b, t.id, u.id) and two
        /// output columns.
        /// </summary>
        const string Join = "SELECT t.a, u.b FROM t INNER JOIN u ON t.id = u.id WHERE t.a > 1 ORDER BY u.b";

        /// <summary>
        /// The syntax provider is assigned first, so it is already in place when the SQL is set.
        /// </summary>
        static QueryBuilder Builder(string sql)
        {
            QueryBuilder qb = new QueryBuilder();
            qb.SyntaxProvider = new FirebirdSyntaxProvider();
            qb.SQL = sql;
            return qb;
        }

        /// <summary>
        /// Turns every run of spaces, tabs and line breaks into one space and drops them at the
        /// ends, so laid-out output can be compared with a one-line string. For example, "SELECT
        /// a\r\n  FROM t" becomes "SELECT a FROM t".
        /// </summary>
        static string OneLine(string s)
        {
            return string.Join(" ", s.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void QueryBuilderGivesBackTheQueryItWasSet()
        {
            // Lowercasing after OneLine makes the check ignore keyword case and layout.
            Assert.Equal("select t.a, u.b from t inner join u on t.id = u.id where t.a > 1 order by u.b", OneLine(Builder(Join).SQL).ToLowerInvariant());
        }

        [Fact]
        public void ContextParsesAndTheAstWritesTheSql()
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new FirebirdSyntaxProvider() };
            // One parse covers a CTE, Firebird's FIRST/SKIP row limits, an IN subquery and UNION
            // ALL.
            const string sql = "WITH c AS (SELECT a FROM t) SELECT FIRST 5 SKIP 2 a FROM c WHERE a IN (SELECT b FROM u) UNION ALL SELECT b FROM u";
            SQLSelectStatement statement = context.ParseSelect(sql);
            string back = OneLine(statement.GetSQL(context.SQLBuilderExpression)).ToLowerInvariant();
            // Only the start and the end are checked, so the text the writer puts between the
            // union parts is left free.
            Assert.StartsWith("with c as (select a from t) select first 5 skip 2 a from c where a in (select b from u)", back);
            Assert.EndsWith("union all select b from u", back);
        }

        // A table name goes to the server only once the syntax provider has read it as a name.
        [Fact]
        public void TableCheckSendsOnlyAParsedName()
        {
            // Order matters here: the false result for "t u" is taken before any syntax provider
            // is set, and the true result for "t" only after Firebird is assigned.
            BaseSQLContext context = new BaseSQLContext(null) { MetadataProvider = new MetadataTests.NoReaderProvider() };
            Assert.False(context.IsTableExists("t u"));
            context.SyntaxProvider = new FirebirdSyntaxProvider();
            Assert.True(context.IsTableExists("t"));
        }

        [Fact]
        public void PlainTextBuilderLaysTheQueryOutAsSet()
        {
            QueryBuilder qb = Builder(Join);
            // Both builders read the same parsed query and differ only in KeywordFormat.
            PlainTextSQLBuilder upper = new PlainTextSQLBuilder { KeywordFormat = KeywordFormat.UpperCase, QueryBuilder = qb };
            Assert.Contains("SELECT", upper.SQL);
            Assert.Contains("INNER JOIN", upper.SQL);
            PlainTextSQLBuilder lower = new PlainTextSQLBuilder { KeywordFormat = KeywordFormat.LowerCase, QueryBuilder = qb };
            Assert.Contains("inner join", lower.SQL);
            // Contains is case sensitive, so this proves the keywords were lowered and not just
            // that a select is present.
            Assert.DoesNotContain("SELECT", lower.SQL);
        }

        [Fact]
        public void StatisticsListTheTablesAndColumnsUsed()
        {
            QueryStatistics statistics = Builder(Join).QueryStatistics;
            // For Join, t and u are the two tables. The fields t.a, u.b, t.id and u.id count once
            // each, though t.a and u.b each appear twice. The output columns are t.a and u.b.
            Assert.Equal(2, statistics.UsedDatabaseObjects.Count);
            Assert.Equal(4, statistics.UsedDatabaseObjectFields.Count);
            Assert.Equal(2, statistics.OutputColumns.Count);
        }

        [Fact]
        public void TransformerFiltersOrdersPagesAndSelects()
        {
            QueryBuilder qb = Builder("SELECT t.a AS a1, u.b AS b1 FROM t INNER JOIN u ON t.id = u.id");
            // Before any call, the transformer's Sql is the builder's query unchanged. The
            // transformer is disposable, so each one is made in a using block.
            using (CyviNix.SyveVio.QueryTransformer.QueryTransformer transformer = new CyviNix.SyveVio.QueryTransformer.QueryTransformer { QueryBuilder = qb })
            {
                Assert.Equal(2, transformer.Columns.Count);
                Assert.Equal("select t.a as a1, u.b as b1 from t inner join u on t.id = u.id", OneLine(transformer.Sql).ToLowerInvariant());

                // Columns are found by their aliases a1 and b1. The filter is written against the
                // column's expression (t.a > 5), while ORDER BY uses the alias, and false gives
                // descending order. Skip and Take take strings and come out as Firebird's FIRST 3
                // SKIP 2 right after SELECT.
                transformer.Where(transformer.Columns.GetColumnByName("a1").Condition("> 5"))
                    .OrderBy(transformer.Columns.GetColumnByName("b1"), false)
                    .Skip("2").Take("3");
                Assert.Equal("select first 3 skip 2 t.a as a1, u.b as b1 from t inner join u on t.id = u.id where t.a > 5 order by b1 desc",
                    OneLine(transformer.Sql).ToLowerInvariant());

            }
            using (CyviNix.SyveVio.QueryTransformer.QueryTransformer transformer = new CyviNix.SyveVio.QueryTransformer.QueryTransformer { QueryBuilder = qb })
            {
                // Selecting an aggregate wraps the query as a derived table named subquery. The
                // inner select keeps its aliases without AS, and the outer one reads b1 through
                // subquery and names the result with the quoted alias m.
                transformer.Select(transformer.Columns[1].Max(), "m");
                string selected = OneLine(transformer.Sql).ToLowerInvariant();
                Assert.StartsWith("select max(subquery.b1) as \"m\" from (select t.a a1, u.b b1 from t", selected);
            }
        }

        /// <summary>
        /// Each case pairs an Informix limit clause with the expected offset and count joined by
        /// one space. A missing value is an empty string, so SKIP alone gives "2 " and FIRST alone
        /// gives " 3".
        /// </summary>
        [Theory]
        [InlineData("SELECT SKIP 2 a FROM t", "2 ")]
        [InlineData("SELECT SKIP 2 LIMIT 3 a FROM t", "2 3")]
        [InlineData("SELECT FIRST 3 a FROM t", " 3")]
        public void InformixLimitsReadSkipAndFirst(string sql, string offsetAndCount)
        {
            InformixSyntaxProvider informix = new InformixSyntaxProvider();
            string offset, count;
            // The SQL is parsed as a subquery by a context using the same Informix provider, and
            // GetQueryLimits must report that it found limits.
            Assert.True(informix.GetQueryLimits(new BaseSQLContext(null) { SyntaxProvider = informix }.ParseSubQuery(sql), out offset, out count));
            Assert.Equal(offsetAndCount, offset + " " + count);
        }

        [Fact]
        public void TransformerXmlLoadsWhatItSaves()
        {
            QueryBuilder qb = Builder("SELECT t.a AS a1, u.b AS b1 FROM t INNER JOIN u ON t.id = u.id");
            using (CyviNix.SyveVio.QueryTransformer.QueryTransformer saved = new CyviNix.SyveVio.QueryTransformer.QueryTransformer { QueryBuilder = qb })
            using (CyviNix.SyveVio.QueryTransformer.QueryTransformer loaded = new CyviNix.SyveVio.QueryTransformer.QueryTransformer { QueryBuilder = qb })
            {
                // Two filters go in: a condition on a1, and an OR group over both columns by index
                // (0 is a1, 1 is b1). Paging is added too, so the XML has to carry plain filters,
                // a nested group and limits.
                saved.Where(saved.Columns.GetColumnByName("a1").Condition("> 5"))
                    .Where(CyviNix.SyveVio.QueryTransformer.FilterFactory.Or()
                        .Add(saved.Columns[0].Condition("= 1")).Add(saved.Columns[1].Condition("= 2")))
                    .Skip("2").Take("3");
                // Only XML is copied from saved to loaded, so equal Sql shows that nothing was
                // lost. The OR group must come back with each condition in parentheses.
                loaded.XML = saved.XML;
                Assert.Equal(OneLine(saved.Sql), OneLine(loaded.Sql));
                Assert.Contains("(t.a = 1) or (u.b = 2)", OneLine(loaded.Sql).ToLowerInvariant());
            }
        }

        [Fact]
        public void TransformerRejectsAnUnknownColumn()
        {
            // Join's output columns are a and b, so asking for any other name must throw instead
            // of giving a result.
            using (CyviNix.SyveVio.QueryTransformer.QueryTransformer transformer = new CyviNix.SyveVio.QueryTransformer.QueryTransformer { QueryBuilder = Builder(Join) })
                Assert.Throws<QueryBuilderException>(() => transformer.Columns.GetColumnByName("nosuchcolumn"));
        }

        [Fact]
        public void GenericProviderReadsTheQuery()
        {
            // The generic provider accepts square-bracket quoting. The expected text has the
            // brackets around c dropped in the FROM list, the select list and the ON clause.
            QueryBuilder qb = new QueryBuilder { SyntaxProvider = new GenericSyntaxProvider() };
            qb.SQL = "SELECT o.OrderId, [c].Name FROM Orders o INNER JOIN Customers [c] ON [c].CustomerId = o.CustomerId";
            Assert.Equal("select o.orderid, c.name from orders o inner join customers c on c.customerid = o.customerid", OneLine(qb.SQL).ToLowerInvariant());
        }

        // Setting the SQL again puts each table back where it was: the one union part left takes the
        // positions of the first old part that fits it (same table), not of a later one.
        [Fact]
        public void NewSqlKeepsTheTablePositions()
        {
            // The union holds four table references in order: a and b, then a, then c. The loop
            // gives them Left values of 0, 100, 200 and 300, so the expected 200 belongs to the a
            // of the second part.
            QueryBuilder qb = Builder("SELECT x FROM a, b UNION SELECT x FROM a UNION SELECT x FROM c");
            var sources = qb.ActiveSubQuery.GetChildrenRecursive<DataSource>(false);
            Assert.Equal(4, sources.Count);
            // Only x varies (100 * i); Left reads it back after the SQL is replaced.
            for (int i = 0; i < sources.Count; i++)
                sources[i].Bounds = new System.Drawing.Rectangle(100 * i, 10, 50, 60);
            qb.SQL = "SELECT x FROM a";
            Assert.Equal(200, qb.ActiveSubQuery.GetChildrenRecursive<DataSource>(false).Single().Left);
        }

        [Fact]
        public void ParameterListEnumeratesItsParametersAfterItWasMarkedInvalid()
        {
            ParameterList parameters = Builder("SELECT t.a FROM t WHERE t.a = :p AND t.b = :q").Parameters;
            // Marking the list invalid must not empty it. Enumeration afterwards still gives both
            // parameters in query order, each FullName keeping its colon.
            parameters.SetParametersInvalid();
            Assert.Equal(new[] { ":p", ":q" }, parameters.Select(p => p.FullName));
        }

        [Fact]
        public void InvalidSqlIsRejected()
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new FirebirdSyntaxProvider() };
            // The WHERE has no condition, so parsing must fail. ThrowsAny also accepts types
            // derived from SQLParsingException.
            Assert.ThrowsAny<SQLParsingException>(() => context.ParseSelect("SELECT a FROM t WHERE"));
        }

        // A CTE's column names and its items are each separated by a comma.
        [Fact]
        public void WithClauseSeparatesItsItemsAndColumnsByCommas()
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new FirebirdSyntaxProvider() };
            // c has a column list and d has none. The writer must separate the column names and
            // the two items by commas, and put no space between c and its list.
            SQLSelectStatement statement = context.ParseSelect("WITH c (x, y) AS (SELECT a, b FROM t), d AS (SELECT b FROM u) SELECT x FROM c, d");
            Assert.StartsWith("with c(x, y) as (select a, b from t), d as (select b from u) select", OneLine(statement.GetSQL(context.SQLBuilderExpression)).ToLowerInvariant());
        }

        /// <summary>
        /// A real table T and a virtual object V defined by a query over it; both list a field A.
        /// </summary>
        const string VirtualObjectXml = "<metadata><table name=\"T\"><field name=\"A\" /></table>"
            + "<table name=\"V\"><expression>SELECT t.a FROM t</expression><field name=\"A\" /></table></metadata>";

        // The columns selected through a virtual object are its virtual columns, not the query's own (Firebird reads names in upper case).
        [Fact]
        public void StatisticsRecordTheSelectedVirtualColumns()
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new FirebirdSyntaxProvider() };
            context.MetadataContainer = new MetadataContainer(context) { OfflineMode = true };
            context.MetadataContainer.XML = VirtualObjectXml;
            using (SQLSelectStatement statement = context.ParseSelect("SELECT v.a FROM v"))
            {
                // Called before the statistics are built, so they read the statement after it has
                // been prepared.
                statement.PrepareAndFixupRecursive(true);
                using (AstStatistics statistics = new AstStatistics(statement))
                {
                    // The query selects only v.a, so the selected virtual columns must be present
                    // and form the same set as the used ones.
                    Assert.NotEmpty(statistics.SelectedVirtualColumns[statement]);
                    Assert.True(statistics.SelectedVirtualColumns[statement].SetEquals(statistics.UsedVirtualColumns[statement]));
                }
            }
            // The same check through QueryBuilder, which uses its own MetadataContainer, set
            // offline before the XML and the SQL are assigned.
            QueryBuilder qb = new QueryBuilder { SyntaxProvider = new FirebirdSyntaxProvider() };
            qb.MetadataContainer.OfflineMode = true;
            qb.MetadataContainer.XML = VirtualObjectXml;
            qb.SQL = "SELECT v.a FROM v";
            Assert.Contains(qb.QueryStatistics.UsedDatabaseObjectFields, f => f.IsFromVirtual && f.Selected);
        }

        // Copying a table statistics list keeps each table's aliases, as adding the list does.
        [Fact]
        public void StatsObjectsAssignKeepsTheAliases()
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new FirebirdSyntaxProvider() };
            using (SQLSelectStatement statement = context.ParseSelect("SELECT u.a FROM t u"))
            using (StatsObjects source = new StatsObjects(context))
            using (StatsObjects copy = new StatsObjects(context))
            {
                System.Collections.ArrayList nodes = new System.Collections.ArrayList();
                // GetMyChildrenRecursive fills the given list with the statement's nodes; the only
                // SQLFromObject is t with alias u.
                statement.GetMyChildrenRecursive(nodes);
                SQLFromObject from = nodes.OfType<SQLFromObject>().Single();
                // The source ends up with one object holding alias u, and Assign must carry that
                // alias into copy[0].
                source.AddObjectIfNotExists(null, from.Name, from.Alias);
                copy.Assign(source);
                Assert.Equal(1, copy[0].Aliases.Count);
            }
        }

        // Adding the missing items keeps the items the list already holds.
        [Fact]
        public void MergeListsAddMissingKeepsTheExistingItems()
        {
            // MergeLists and its mode enum are not public, so both are reached through reflection;
            // the last argument is passed as null.
            Type helpers = typeof(Helpers);
            Type mode = helpers.GetNestedType("ListMergeMode", System.Reflection.BindingFlags.NonPublic);
            System.Collections.ArrayList dest = new System.Collections.ArrayList { 1, 2 };
            helpers.GetMethod("MergeLists", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { dest, new System.Collections.ArrayList { 2, 3 }, Enum.Parse(mode, "AddMissing"), null });
            // dest keeps 1 and 2 in place and gains only 3, the one item of {2, 3} it lacked, so
            // the second 2 is not added.
            Assert.Equal(new object[] { 1, 2, 3 }, dest.ToArray());
        }

        // The designer writes an exclude filter's object types when they are set to all objects, since a new filter has none.
        [Fact]
        public void SimpleFilterTypesSetOnANewFilterAreSaved()
        {
            // The exclude filter of new loading options starts without types. Once Types is set,
            // the property descriptor must say the value is to be saved.
            MetadataSimpleFilter filter = new MetadataLoadingOptions(null).ExcludeFilter;
            filter.Types = MetadataType.Objects;
            Assert.True(System.ComponentModel.TypeDescriptor.GetProperties(filter)["Types"].ShouldSerializeValue(filter));
        }

        /// <summary>
        /// Overrides only GROUP BY alias support, so the test gets alias lookup while every other
        /// Firebird rule stays as it is.
        /// </summary>
        class GroupByAliasFirebird : FirebirdSyntaxProvider
        {
            public override bool IsSupportGroupByAlias()
            {
                return true;
            }
        }

        // Where GROUP BY may name a select item's alias, that name stays the alias and is not bound to a table's field of that name.
        [Fact]
        public void GroupByAliasIsNotBoundToATableField()
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new GroupByAliasFirebird() };
            context.MetadataContainer = new MetadataContainer(context) { OfflineMode = true };
            context.MetadataContainer.XML = "<metadata><table name=\"T\"><field name=\"A\" /><field name=\"B\" /></table></metadata>";
            // The select item t.a is named b, and T also has a field B, so GROUP BY b could mean
            // either one.
            using (SQLSelectStatement statement = context.ParseSelect("SELECT t.a AS b FROM t GROUP BY b"))
            {
                statement.PrepareAndFixupRecursive(true);
                System.Collections.ArrayList nodes = new System.Collections.ArrayList();
                statement.GetMyChildrenRecursive(nodes);
                // The first GROUP BY item having no Datasource shows it was not tied to table t.
                // The FROM object did find its metadata, so binding did run.
                SQLExpressionColumn grouped = (SQLExpressionColumn)nodes.OfType<SQLGroupByList>().Single()[0];
                Assert.NotNull(nodes.OfType<SQLFromObject>().Single().MetadataObject);
                Assert.Null(grouped.Column.Datasource);
            }
        }
    }
}
