/*
 * Tests of the metadata layer. Containers are filled from XML in offline mode or from a live
 * MySQL-compatible server, and objects are looked up by qualified names built innermost first:
 * object, then schema, database and server. Providers derived from BaseMetadataProvider take the
 * place of a connection: one returns no reader, and another records the SQL it is sent and can
 * answer with a DataTable. This lets the loading helpers' queries for SQL Server, DB2 and Oracle
 * be checked as text. Only the MariaDB test needs a server; it creates its own database and drops
 * it at the end.
 */
using System;
using CyviNix.SyveVio;
using MySql.Data.MySqlClient;
using Xunit;

namespace CyviNix.Tests
{
    public class MetadataTests
    {
        /// <summary>
        /// Each call makes a new context with the MySQL syntax provider and gives it a new
        /// container, so no test sees another test's objects.
        /// </summary>
        static MetadataContainer NewContainer()
        {
            var ctx = new BaseSQLContext(null) { SyntaxProvider = new MySQLSyntaxProvider() };
            ctx.MetadataContainer = new MetadataContainer(ctx);
            return ctx.MetadataContainer;
        }

        /// <summary>
        /// Parts are added from the object outward: the table name first, then its database.
        /// </summary>
        static MetadataQualifiedName Name(string database, string table)
        {
            var name = new MetadataQualifiedName();
            name.Add(table, MetadataType.Objects);
            name.Add(database, MetadataType.Database);
            return name;
        }

        // A file as ExportToXML lays it out; export itself stops at the container's hidden attribute names.
        const string Xml = "<metadata><database name=\"shop\"><table name=\"customers\"><field name=\"id\" primary_key=\"True\" />"
            + "</table><table name=\"orders\"><field name=\"note\" size=\"4294967295\" /><foreignkey><referenced_object>"
            + "<name>customers</name><name>shop</name></referenced_object><field_pair name=\"customer_id\" referenced_field=\"id\" />"
            + "</foreignkey></table></database></metadata>";

        [Fact]
        public void XmlImportKeepsObjectsFieldsAndForeignKeys()
        {
            var copy = NewContainer();
            copy.OfflineMode = true;
            copy.XML = Xml;

            // orders is found only through shop, so the database level of the XML has to survive
            // the import.
            var orders = copy.FindItem<MetadataObject>(Name("shop", "orders"));
            // The expected size is a long because it is above int's maximum, so truncation on
            // import would fail the check.
            Assert.Equal(4294967295L, orders.Items.Fields.FindItem("note").Size);
            Assert.True(copy.FindItem<MetadataObject>(Name("shop", "customers")).Items.Fields.FindItem("id").PrimaryKey);
            // The referenced object is read from the name list customers, shop, in the same
            // innermost-first order that Name builds.
            Assert.Equal("customers", orders.Items.ForeignKeys[0].ReferencedObject.Name);
        }

        // A provider that runs SQL but returns no reader (BaseMetadataProvider's own PrepareSQLDatasetInternal).
        internal class NoReaderProvider : BaseMetadataProvider
        {
            protected override bool GetCanExecSQL() { return true; }
        }

        [Fact]
        public void FieldsFetcherLoadsNothingWhenTheProviderReturnsNoReader()
        {
            var c = NewContainer();
            c.OfflineMode = true;
            c.XML = Xml;
            // The provider is swapped in after the XML import, so the container already holds
            // orders with its note field.
            c.SQLContext.MetadataProvider = new NoReaderProvider();
            var orders = c.FindItem<MetadataObject>(Name("shop", "orders"));
            // LoadFields gets no reader for its query, and the fields loaded from the XML must
            // stay as they were: the single field note.
            new MetadataFieldsFetcherFromQuery(c.SQLContext) { Query = "show fields from orders", NameFieldName = "Field" }.LoadFields(orders.Items);
            Assert.Equal("note", Assert.Single(orders.Items.Fields).Name);
        }

        [Fact]
        public void QualifiedNameListRemoveAtNotifiesUpdate()
        {
            var list = new MetadataQualifiedNameList(null, NewContainer().SQLContext);
            list.Add("a");
            bool updated = false;
            // The handler is attached after Add, so only the removal can set the flag.
            list.Updated += (s, e) => updated = true;
            list.RemoveAt(0);
            Assert.True(updated);
        }

        [Fact]
        public void MalformedXmlIsReported()
        {
            // Assert.Throws demands exactly QueryBuilderException, not a derived type, for the
            // unclosed tag.
            Assert.Throws<QueryBuilderException>(() => NewContainer().XML = "<metadata");
        }

        // An account that may create databases, e.g. from .ci/run:
        // CREATE USER syvevio@localhost IDENTIFIED BY 'syvevio'; GRANT ALL ON *.* TO syvevio@localhost;
        static readonly string Server = Environment.GetEnvironmentVariable("SYVEVIO_MYSQL") ?? "Server=localhost;Uid=syvevio;Pwd=syvevio;SslMode=None";

        [Fact]
        public void LoadsTablesViewsFieldsAndForeignKeysFromMariaDB()
        {
            // An eight-hex-digit random suffix gives each run its own database, so runs at the
            // same time do not share one.
            string db = "syvevio_meta_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var admin = new MySqlConnection(Server))
            {
                // The admin connection names no database. One batch creates the database, switches
                // to it, and builds two tables joined by a foreign key plus a view.
                admin.Open();
                new MySqlCommand("CREATE DATABASE " + db + "; USE " + db + "; CREATE TABLE customers (id INT PRIMARY KEY, name VARCHAR(50) COMMENT 'the name');"
                    + " CREATE TABLE orders (id INT PRIMARY KEY, customer_id INT NOT NULL, FOREIGN KEY (customer_id) REFERENCES customers(id));"
                    + " CREATE VIEW v_orders AS SELECT id FROM orders;", admin).ExecuteNonQuery();
                // The drop is in finally, so the database is removed even when an assertion fails.
                try
                {
                    var c = NewContainer();
                    // The provider's own connection names the new database, and LoadAll then fills
                    // the container from the server.
                    c.SQLContext.MetadataProvider = new MySQLMetadataProvider { Connection = new MySqlConnection(Server + ";Database=" + db) };
                    c.LoadAll(true);

                    var customers = c.FindItem<MetadataObject>(Name(db, "customers"));
                    // The column's COMMENT must come back as the field's Description.
                    Assert.Equal("the name", customers.Items.Fields.FindItem("name").Description);
                    Assert.True(customers.Items.Fields.FindItem("id").PrimaryKey);
                    Assert.Equal(MetadataType.View, c.FindItem<MetadataObject>(Name(db, "v_orders")).Type);
                    var fk = c.FindItem<MetadataObject>(Name(db, "orders")).Items.ForeignKeys[0];
                    Assert.Equal("customers", fk.ReferencedObject.Name);
                    // The key's Fields hold the referencing column names, here the one column of
                    // orders.
                    Assert.Equal("customer_id", fk.Fields[0]);
                }
                finally
                {
                    new MySqlCommand("DROP DATABASE " + db, admin).ExecuteNonQuery();
                }
            }
        }

        // A provider that keeps the SQL it is given and answers with Answer (no reader when it is null).
        internal class SqlKeepingProvider : NoReaderProvider
        {
            /// <summary>
            /// Holds the last SQL given to PrepareSQLDatasetInternal; each call overwrites it.
            /// </summary>
            public string Sql;
            public System.Data.DataTable Answer;
            /// <summary>
            /// schemaOnly is not used. Each call makes a new reader over Answer's rows.
            /// </summary>
            protected override System.Data.IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly) { Sql = sql; return Answer == null ? null : Answer.CreateDataReader(); }
        }

        // SQL Server reads a four-part name as server.database.schema.table.
        [Fact]
        public void MsSqlForeignKeyQueryNamesTheTableServerFirst()
        {
            var c = NewContainer();
            c.OfflineMode = true;
            // The XML nests srv, shop, dbo and orders, and the name below lists them innermost
            // first to match.
            c.XML = "<metadata><server name=\"srv\"><database name=\"shop\"><schema name=\"dbo\"><table name=\"orders\" /></schema></database></server></metadata>";
            var provider = new SqlKeepingProvider();
            c.SQLContext.MetadataProvider = provider;
            var name = new MetadataQualifiedName();
            name.Add("orders", MetadataType.Objects);
            name.Add("dbo", MetadataType.Schema);
            name.Add("shop", MetadataType.Database);
            name.Add("srv", MetadataType.Server);
            var orders = c.FindItem<MetadataObject>(name);
            // An empty dictionary is passed as the props argument; only the SQL the helper sent is
            // checked.
            LoadMetadataHelpers.LoadForeignKeysMsSql2005Query(orders.Items, c.LoadingOptions, new System.Collections.Generic.Dictionary<string, object>());
            Assert.Contains("OBJECT_ID('srv.shop.dbo.orders')", provider.Sql);
        }

        // With SQL naming the object name separator is a dot; it has no place before ORDER BY.
        [Fact]
        public void Db2ReferencingObjectsQueryIsValidWithDotSeparator()
        {
            var ctx = new BaseSQLContext(null) { SyntaxProvider = new DB2SyntaxProvider() };
            ctx.MetadataContainer = new MetadataContainer(ctx) { OfflineMode = true };
            ctx.MetadataContainer.XML = "<metadata><database name=\"shop\"><schema name=\"app\"><table name=\"orders\" /></schema></database></metadata>";
            // Answer has only the two columns and no rows, so the query runs with nothing to load
            // and the helper must still return true.
            var provider = new SqlKeepingProvider { Answer = new System.Data.DataTable { Columns = { "REFERENCED_NAME", "REFERENCED_OWNER" } } };
            ctx.MetadataProvider = provider;
            var name = new MetadataQualifiedName();
            name.Add("orders", MetadataType.Objects);
            name.Add("app", MetadataType.Schema);
            name.Add("shop", MetadataType.Database);
            var orders = ctx.MetadataContainer.FindItem<MetadataObject>(name);
            Assert.True(LoadMetadataHelpers.LoadReferencingObjectNamesDb2(new UpdatableObjectList<MetadataQualifiedName>(true), orders, ctx.MetadataContainer.LoadingOptions, new System.Collections.Generic.Dictionary<string, object>()));
            // The text must run straight from the TABLETYPE condition into ORDER BY, with no
            // separator between them.
            Assert.Contains("TABLETYPE = 'R' ORDER BY", provider.Sql);
        }

        // An Oracle object on a database link is read over the link: ALL_TAB_COLUMNS@link.
        [Fact]
        public void OracleFieldsOfALinkedObjectAreReadOverTheLink()
        {
            var ctx = new BaseSQLContext(null) { SyntaxProvider = new OracleSyntaxProvider() };
            ctx.MetadataContainer = new MetadataContainer(ctx) { OfflineMode = true };
            // EMP sits under SCOTT under the server REMOTE, with no database level.
            ctx.MetadataContainer.XML = "<metadata><server name=\"REMOTE\"><schema name=\"SCOTT\"><table name=\"EMP\" /></schema></server></metadata>";
            var provider = new SqlKeepingProvider();
            ctx.MetadataProvider = provider;
            var name = new MetadataQualifiedName();
            name.Add("EMP", MetadataType.Objects);
            name.Add("SCOTT", MetadataType.Schema);
            name.Add("REMOTE", MetadataType.Server);
            var emp = ctx.MetadataContainer.FindItem<MetadataObject>(name);
            // The helper gets CalcServerProps set to false. The only check is that the query reads
            // ALL_TAB_COLUMNS through @REMOTE, aliased s.
            var props = new System.Collections.Generic.Dictionary<string, object> { { "CalcServerProps", false } };
            LoadMetadataHelpers.LoadFieldsOracleQuery(emp.Items, ctx.MetadataContainer.LoadingOptions, props);
            Assert.Contains("FROM ALL_TAB_COLUMNS@REMOTE s", provider.Sql);
        }
    }
}
