using System;
using CyviNix.SyveVio;
using Xunit;

namespace CyviNix.Tests
{
    // The dialects whose scanners read SQL here (their keyword tables are plain text).
    public class ParserTests
    {
        static BaseSQLContext Context(Type provider)
        {
            var ctx = new BaseSQLContext(null);
            ctx.SyntaxProvider = (BaseSyntaxProvider)Activator.CreateInstance(provider);
            return ctx;
        }

        static void Same(string expected, AstNode node, BaseSQLContext ctx)
        {
            Assert.Equal(expected, node.GetSQL(ctx.SQLBuilderExpression), StringComparer.OrdinalIgnoreCase);
        }

        [Theory]
        [InlineData(typeof(FirebirdSyntaxProvider))]
        [InlineData(typeof(SQLiteSyntaxProvider))]
        [InlineData(typeof(MSAccessSyntaxProvider))]
        [InlineData(typeof(InformixSyntaxProvider))]
        [InlineData(typeof(PostgreSQLSyntaxProvider))]
        public void SelectWithJoinsRoundTrips(Type provider)
        {
            var ctx = Context(provider);
            Same("SELECT o.id, c.name, COUNT(*) AS n FROM orders o INNER JOIN customers c ON o.cust_id = c.id " +
                 "LEFT OUTER JOIN items i ON i.order_id = o.id WHERE o.total > 10 GROUP BY o.id, c.name ORDER BY c.name DESC",
                ctx.ParseSelect("SELECT o.id, c.name, COUNT(*) AS n FROM orders o INNER JOIN customers c ON o.cust_id = c.id " +
                 "LEFT OUTER JOIN items i ON i.order_id = o.id WHERE o.total > 10 GROUP BY o.id, c.name ORDER BY c.name DESC"), ctx);
        }

        // A Firebird plan's index list keeps its closing bracket.
        [Fact]
        public void PlanIndexListKeepsClosingBracket()
        {
            var ctx = Context(typeof(FirebirdSyntaxProvider));
            Same("SELECT a FROM t PLAN (t INDEX (i1, i2))", ctx.ParseSelect("SELECT a FROM t PLAN (t INDEX (i1, i2))"), ctx);
        }

        [Fact]
        public void BrokenStatementNamesTheBadToken()
        {
            var e = Assert.Throws<SQLParsingException>(() =>
                Context(typeof(FirebirdSyntaxProvider)).ParseSelect("SELECT a FROM t WHERE x = = 1"));
            Assert.Contains("\"=\" at line 1, pos 27", e.Message);
        }

        [Theory]
        [InlineData(typeof(FirebirdSyntaxProvider))]
        [InlineData(typeof(PostgreSQLSyntaxProvider))]
        public void ExpressionEntryPointsRoundTrip(Type provider)
        {
            var ctx = Context(provider);
            Same("a.b + 2 * (c - 1)", ctx.ParseExpression("a.b + 2 * (c - 1)"), ctx);
            Same("a = 1 AND (b > 2 OR c IS NULL) AND NOT d LIKE 'x%'",
                ctx.ParseLogicalExpression("a = 1 AND (b > 2 OR c IS NULL) AND NOT d LIKE 'x%'"), ctx);
            Same("a IN (SELECT b FROM u) AND EXISTS(SELECT 1 FROM v)",
                ctx.ParseLogicalExpression("a IN (SELECT b FROM u) AND EXISTS (SELECT 1 FROM v)"), ctx);
        }

        // A "--" comment ends at a bare line feed too, so the lines after it are read.
        [Theory]
        [InlineData(typeof(FirebirdSyntaxProvider))]
        [InlineData(typeof(SQLiteSyntaxProvider))]
        [InlineData(typeof(MSAccessSyntaxProvider))]
        [InlineData(typeof(InformixSyntaxProvider))]
        [InlineData(typeof(PostgreSQLSyntaxProvider))]
        [InlineData(typeof(GenericSyntaxProvider))]
        public void LineCommentEndsAtLineFeed(Type provider)
        {
            var ctx = Context(provider);
            Same("SELECT a FROM t WHERE b = 1", ctx.ParseSelect("SELECT a -- note\nFROM t\nWHERE b = 1"), ctx);
        }

        // Firebird's object names have one part and SQLite's two, but their column names are longer.
        [Theory]
        [InlineData(typeof(FirebirdSyntaxProvider), "t.c")]
        [InlineData(typeof(SQLiteSyntaxProvider), "d.t.c")]
        [InlineData(typeof(InformixSyntaxProvider), "d.t.c")]
        public void QualifiedNameKeepsEveryPart(Type provider, string name)
        {
            var ctx = Context(provider);
            var parsed = ctx.ParseQualifiedName(name);
            Assert.Equal(name.Split('.').Length, parsed.Count);
            Same(name, parsed, ctx);
        }

        // Informix keeps VARCHAR and NVARCHAR apart, and an interval literal keeps its keyword, bracket and sign.
        [Fact]
        public void InformixTypesAndIntervalsRoundTrip()
        {
            var ctx = Context(typeof(InformixSyntaxProvider));
            Same("SELECT CAST(a AS VARCHAR(10)), CAST(b AS NVARCHAR(10)) FROM t",
                ctx.ParseSelect("SELECT CAST(a AS VARCHAR(10)), CAST(b AS NVARCHAR(10)) FROM t"), ctx);
            Same("INTERVAL(-5) DAY TO DAY", ctx.ParseExpression("INTERVAL(- 5) DAY TO DAY"), ctx);
        }

        // A criteria cell holds a predicate without its left side; PostgreSQL keeps the LIKE with its pattern and escape.
        [Fact]
        public void PostgreSQLCriterionLikeWithoutLeftSideIsKept()
        {
            var ctx = Context(typeof(PostgreSQLSyntaxProvider));
            var like = Assert.IsType<SQLExpressionLikeTemplate>(ctx.ParseLogicalExpression("NOT LIKE 'x%' ESCAPE '!'", false));
            Assert.Null(like.LExpression);
            Assert.Equal("NOT LIKE 'x%' ESCAPE '!'", like.GetSQL(ctx.SQLBuilderExpression).Trim(), StringComparer.OrdinalIgnoreCase);
        }

        // Quotes stay where the dialect's case rules need them: Firebird folds plain names to upper case, PostgreSQL to lower.
        [Theory]
        [InlineData(typeof(FirebirdSyntaxProvider), "SELECT \"my col\", \"x\", \"X\" FROM \"my table\" WHERE a = 'it''s'", "SELECT \"my col\", \"x\", X FROM \"my table\" WHERE a = 'it''s'")]
        [InlineData(typeof(PostgreSQLSyntaxProvider), "SELECT \"my col\", \"x\", \"X\" FROM \"my table\"", "SELECT \"my col\", x, \"X\" FROM \"my table\"")]
        [InlineData(typeof(MSAccessSyntaxProvider), "SELECT [my col] FROM [my table] WHERE a = \"it's\"", "SELECT [my col] FROM [my table] WHERE a = \"it's\"")]
        public void QuotedIdentifiersRoundTrip(Type provider, string sql, string expected)
        {
            var ctx = Context(provider);
            Assert.Equal(expected, ctx.ParseSelect(sql).GetSQL(ctx.SQLBuilderExpression), StringComparer.OrdinalIgnoreCase);
        }

        // PostgreSQL's SELECT INTO keeps its TEMPORARY modifier.
        [Fact]
        public void PostgreSQLSelectIntoTemporaryRoundTrips()
        {
            var ctx = Context(typeof(PostgreSQLSyntaxProvider));
            Same("SELECT a INTO TEMPORARY TABLE x FROM t", ctx.ParseSelect("SELECT a INTO TEMP TABLE x FROM t"), ctx);
        }

        // Advantage's "//" comment ends at a bare line feed too, and a "/" that starts no comment leaves the line count as it was.
        [Fact]
        public void AdvantageLineFeedEndsSlashCommentAndKeepsLineCount()
        {
            var ctx = Context(typeof(AdvantageSyntaxProvider));
            Same("a + b", ctx.ParseExpression("a // note\n+ b"), ctx);
            var e = Assert.Throws<SQLParsingException>(() => ctx.ParseExpression("a /\nb )"));
            Assert.Contains("\")\" at line 2, pos 3", e.Message);
        }

        // Oracle numbers rows with ROWNUM only as they pass its WHERE, so a page after the first skips the offset in a wrapper
        // (Oracle's parser does not run here: Firebird's reads the query, the Oracle provider transforms it).
        [Fact]
        public void OracleOffsetIsSkippedOutsideTheRowNumbering()
        {
            var ctx = Context(typeof(FirebirdSyntaxProvider));
            ctx.MetadataContainer = new MetadataContainer(ctx) { OfflineMode = true };
            ctx.MetadataContainer.XML = "<metadata><table name=\"T\"><field name=\"A\" /><field name=\"B\" /><field name=\"C\" /></table></metadata>";
            Same("SELECT \"__aggregated_query\".A A, \"__aggregated_query\".B B FROM (SELECT T.A A, T.B B, ROWNUM ROW_NUM FROM T " +
                 "WHERE ROWNUM <= 15 AND T.C = 1) \"__aggregated_query\" WHERE \"__aggregated_query\".ROW_NUM > 10",
                new OracleSyntaxProvider().TransformQueryLimits(ctx.ParseSubQuery("SELECT a, b FROM t WHERE c = 1"), "10", "5"), ctx);
        }
    }
}
