/*
 * Checks that the metadata providers read a small schema back. Live tests build the schema in a
 * new or existing database and hand a provider and a syntax to CheckSchema, which loads the whole
 * container, keeps the objects of that database and checks the table, view, field order and
 * foreign key. The VistaDB test reads the same shape from a DataSet written to an XML file. The
 * remaining tests load one offline table under a recording provider, call a single
 * LoadMetadataHelpers method and check the SQL text it sent, or the flags it set from a fixed
 * answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using CyviNix.SyveVio;
using MySql.Data.MySqlClient;
using Xunit;

namespace CyviNix.Tests
{
    // Loads a small schema (two tables with a foreign key, one view) made by the test in the local MariaDB and
    // PostgreSQL servers (.ci/run starts them with the account syvevio/syvevio, which may create databases).
    public class ProviderTests
    {
        /// <summary>
        /// The connection string names no database, so every statement runs where
        /// WithMariaDBSchema's "use" puts it.
        /// </summary>
        const string MariaDB = "Server=localhost;Uid=syvevio;Pwd=syvevio;SslMode=None;";

        /// <summary>
        /// The order matters: qb_orders references qb_customers and the view reads qb_orders. The
        /// PostgreSQL test drops them in the reverse order for the same reason.
        /// </summary>
        static readonly string[] Schema =
        {
            "create table qb_customers (id int primary key, name varchar(50))",
            "create table qb_orders (id int primary key, customer_id int references qb_customers(id), amount decimal(10,2))",
            "create view qb_big_orders as select id, amount from qb_orders where amount > 100",
        };

        // A MySQL syntax without loaders of its own: the metadata container then asks the metadata provider.
        class ProviderLoadsMySQLSyntax : MySQLSyntaxProvider
        {
            /// <summary>
            /// LoadSchemas is left as inherited here, while the SQL92 subclass below overrides it
            /// too.
            /// </summary>
            public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions options) { return false; }
            public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions options) { return false; }
            public override bool LoadFields(MetadataList fields, MetadataLoadingOptions options) { return false; }
            public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions options) { return false; }
        }

        class ProviderLoadsSQL92Syntax : SQL92SyntaxProvider
        {
            public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions options) { return false; }
            public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions options) { return false; }
            public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions options) { return false; }
            public override bool LoadFields(MetadataList fields, MetadataLoadingOptions options) { return false; }
            public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions options) { return false; }
        }

        /// <summary>
        /// Each statement gets its own command, disposed after it runs. A statement that fails
        /// throws, and the statements after it do not run.
        /// </summary>
        static void Exec(IDbConnection connection, params string[] statements)
        {
            foreach (string sql in statements)
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
        }

        // Runs the check on a new MariaDB database holding the schema, dropped afterwards.
        static void WithMariaDBSchema(Action<string> check)
        {
            // The "N" format gives 32 hex digits with no hyphens, and the first 8 are kept, as in
            // "qbtest_3f2a9c1d". A fresh name keeps runs from meeting each other's or left-over
            // databases.
            string database = "qbtest_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (MySqlConnection connection = new MySqlConnection(MariaDB))
            {
                connection.Open();
                // "use" makes the new database current on this connection, so the Schema
                // statements create their tables there.
                Exec(connection, "create database " + database, "use " + database);
                Exec(connection, Schema);
                // The drop sits in finally, so the database goes even when the check's asserts
                // throw.
                try { check(database); }
                finally { Exec(connection, "drop database " + database); }
            }
        }

        static void CheckSchema(BaseMetadataProvider provider, BaseSyntaxProvider syntax, string database)
        {
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = syntax, MetadataProvider = provider };
            context.MetadataContainer = new MetadataContainer(context);
            // The whole tree is loaded up front, so the filter below sees every database the
            // account can reach.
            context.MetadataContainer.LoadAll(false);
            // The server may hold other databases, so only objects whose database has the test's
            // name are kept. Single below then throws if a name is missing or repeated.
            List<MetadataObject> objects = context.MetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects)
                .Where(o => o.Database.Name == database).ToList();

            MetadataObject orders = objects.Single(o => o.Name == "qb_orders");
            Assert.Equal(MetadataType.Table, orders.Type);
            Assert.Equal(MetadataType.View, objects.Single(o => o.Name == "qb_big_orders").Type);
            // Fields and foreign keys are loaded for this one object only, and the field names
            // must come back in their CREATE TABLE order.
            orders.Items.Load(MetadataType.All, false);
            Assert.Equal(new[] { "id", "customer_id", "amount" }, orders.Items.Fields.Select(f => f.Name));
            MetadataForeignKey key = orders.Items.GetItemsRecursive<MetadataForeignKey>(MetadataType.ForeignKey).Single();
            // ReferencedObjectName is a qualified name, and part [0] is compared with the bare
            // table name.
            Assert.Equal("qb_customers", key.ReferencedObjectName[0].Name);
            Assert.Equal(new[] { "customer_id" }, key.Fields);
            Assert.Equal(new[] { "id" }, key.ReferencedFields);
        }

        [Fact]
        public void MySqlProviderLoadsTablesViewsFieldsAndForeignKeys()
        {
            // The provider gets a connection of its own, separate from the one that made and will
            // drop the database.
            WithMariaDBSchema(database => CheckSchema(
                new MySQLMetadataProvider { Connection = new MySqlConnection(MariaDB) }, new ProviderLoadsMySQLSyntax(), database));
        }

        [Fact]
        public void VistaDBProviderLoadsTheDatabaseFile()
        {
            // The DataSet mirrors the SQL schema: the relation from id to customer_id stands for
            // the foreign key, and the IsView property marks qb_big_orders as a view.
            DataSet database = new DataSet("shop");
            DataTable customers = database.Tables.Add("qb_customers");
            customers.Columns.Add("id", typeof(int));
            DataTable orders = database.Tables.Add("qb_orders");
            orders.Columns.Add("id", typeof(int));
            orders.Columns.Add("customer_id", typeof(int));
            orders.Columns.Add("amount", typeof(decimal));
            database.Relations.Add(customers.Columns["id"], orders.Columns["customer_id"]);
            database.Tables.Add("qb_big_orders").ExtendedProperties["IsView"] = true;
            string file = System.IO.Path.GetTempFileName();
            // WriteSchema stores the tables, columns and relation with the data, so the file
            // carries the structure the provider reads.
            database.WriteXml(file, XmlWriteMode.WriteSchema);

            VistaDBMetadataProvider provider = new VistaDBMetadataProvider { Connection = new VistaDB.Provider.VistaDBConnection("Data Source=" + file) };
            BaseSQLContext context = new BaseSQLContext(null) { SyntaxProvider = new ProviderLoadsSQL92Syntax(), MetadataProvider = provider };
            context.MetadataContainer = new MetadataContainer(context);
            context.MetadataContainer.LoadAll(false);
            // The file holds only this schema, so no database filter is needed before Single.
            MetadataObject loaded = context.MetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects).Single(o => o.Name == "qb_orders");
            loaded.Items.Load(MetadataType.All, false);
            Assert.Equal(new[] { "id", "customer_id", "amount" }, loaded.Items.Fields.Select(f => f.Name));
            MetadataForeignKey key = loaded.Items.GetItemsRecursive<MetadataForeignKey>(MetadataType.ForeignKey).Single();
            Assert.Equal("qb_customers", key.ReferencedObjectName[0].Name);
            Assert.Equal(new[] { "customer_id" }, key.Fields);
        }

        [Fact]
        public void MySqlProviderReportsAWrongPassword()
        {
            // Only the password differs from the working MariaDB string.
            MySQLMetadataProvider provider = new MySQLMetadataProvider { Connection = new MySqlConnection("Server=localhost;Uid=syvevio;Pwd=wrong;SslMode=None") };
            // ThrowsAny accepts any exception type, so only the message text is pinned.
            Exception e = Assert.ThrowsAny<Exception>(() => provider.Connect());
            Assert.Contains("denied", e.Message);
        }

        [Fact]
        public void OdbcProviderLoadsThroughTheMariaDBDriver()
        {
            // Here the connection string names the database, and the plain MySQLSyntaxProvider is
            // passed rather than the subclass.
            WithMariaDBSchema(database => CheckSchema(new ODBCMetadataProvider
                { Connection = new OdbcConnection("Driver={MariaDB Unicode};Server=localhost;Uid=syvevio;Pwd=syvevio;Database=" + database) }, new MySQLSyntaxProvider(), database));
        }

        [Fact]
        public void OdbcProviderLoadsThroughThePostgreSQLDriver()
        {
            // The existing database is used here rather than a new one, so the objects are cleared
            // first.
            string cs = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Uid=syvevio;Pwd=syvevio;Database=postgres";
            using (OdbcConnection connection = new OdbcConnection(cs))
            {
                connection.Open();
                // The drops run view first, then orders, then customers, so no dependent object
                // blocks one. "if exists" keeps the first run from failing.
                Exec(connection, "drop view if exists qb_big_orders", "drop table if exists qb_orders", "drop table if exists qb_customers");
                Exec(connection, Schema);
            }
            // The setup connection is closed by now, and the provider opens its own. The database
            // name passed is the one CheckSchema filters on.
            CheckSchema(new ODBCMetadataProvider { Connection = new OdbcConnection(cs) }, new PostgreSQLSyntaxProvider(), "postgres");
        }

        [Fact]
        public void MSSQLCEAndAzureSelectFieldsFromTheObject()
        {
            // An empty field list gives "*", and a named one is used as given. "1 = 0" returns the
            // columns without rows.
            Assert.Equal("SELECT * FROM Orders WHERE 1 = 0", new MSSQLCESyntaxProvider().GetQueryToLoadFieldsForObject("", "Orders"));
            Assert.Equal("SELECT Id FROM Orders WHERE 1 = 0", new MSSQLAzureSyntaxProvider().GetQueryToLoadFieldsForObject("Id", "Orders"));
        }

        // The table "orders" under the given XML namespace elements, loaded offline, with a recording provider.
        static MetadataObject OfflineOrders(string open, string close, MetadataTests.SqlKeepingProvider provider)
        {
            // OfflineMode is set before XML, so the container builds its tree from the XML alone.
            // The recording provider is assigned only after that, so just the helper called by the
            // test reaches it.
            var context = new BaseSQLContext(null) { SyntaxProvider = new SQL92SyntaxProvider() };
            context.MetadataContainer = new MetadataContainer(context) { OfflineMode = true };
            // The open and close elements wrap the table, so orders.Schema, orders.Server and the
            // like exist for the helpers.
            context.MetadataContainer.XML = "<metadata>" + open + "<table name=\"orders\" />" + close + "</metadata>";
            context.MetadataProvider = provider;
            return context.MetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects).Single();
        }

        /// <summary>
        /// Columns added by name alone are string columns. A row with fewer values than columns
        /// leaves the remaining cells at their default, so the answers below give only the columns
        /// a test reads.
        /// </summary>
        static DataTable Table(string[] columns, params object[][] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        // Teradata's DBC.ColumnsV.Nullable is 'Y' for a nullable column and 'N' for a NOT NULL one.
        [Fact]
        public void TeradataFieldsAreNullableWhenTheNullableColumnSaysY()
        {
            // Only NAME and NULLABLE are filled. "id" must come back NOT NULL and "note" nullable.
            var provider = new MetadataTests.SqlKeepingProvider { Answer = Table(new[] { "NAME", "NULLABLE", "SERVERTYPE", "SIZE", "PRECISION", "SCALE", "DEFAULTVALUE", "DESCRIPTION" },
                new object[] { "id", "N" }, new object[] { "note", "Y" }) };
            MetadataObject orders = OfflineOrders("<schema name=\"sales\">", "</schema>", provider);
            LoadMetadataHelpers.LoadFieldsTeradata(orders.Items, orders.MetadataContainer.LoadingOptions, new Dictionary<string, object> { { "TERADATA_DBSCHEMA2TABLES", false } });
            Assert.False(orders.Items.Fields.FindItem("id").Nullable);
            Assert.True(orders.Items.Fields.FindItem("note").Nullable);
        }

        // _v_objects names each object in its OBJNAME column.
        [Fact]
        public void NetezzaObjectsQuerySelectsTheObjectNameAsTableName()
        {
            var provider = new MetadataTests.SqlKeepingProvider();
            MetadataObject orders = OfflineOrders("<database name=\"shop\"><schema name=\"admin\">", "</schema></database>", provider);
            // No Answer is set. Only the start of the recorded SQL is checked.
            LoadMetadataHelpers.LoadObjectsNetezza(orders.Schema.Items, orders.MetadataContainer.LoadingOptions, new Dictionary<string, object>());
            Assert.StartsWith("select distinct OBJNAME TABLENAME,", provider.Sql);
        }

        [Fact]
        public void HanaReferencingViewsAreLookedUpByTheObjectName()
        {
            // The answer has the two columns but no rows, so nothing is added to the list. Only
            // the SQL text is checked.
            var provider = new MetadataTests.SqlKeepingProvider { Answer = Table(new[] { "SCHEMA_NAME", "UNQUALIFIED_NAME" }) };
            MetadataObject orders = OfflineOrders("<schema name=\"sales\">", "</schema>", provider);
            LoadMetadataHelpers.LoadReferencingObjectNamesHana(new UpdatableObjectList<MetadataQualifiedName>(), orders, orders.MetadataContainer.LoadingOptions, new Dictionary<string, object>());
            Assert.Contains("VIEW_NAME LIKE 'orders'", provider.Sql);
            Assert.Contains("LOCATE(VIEW_DEFINITION, 'orders')", provider.Sql);
        }

        [Fact]
        public void Sql92ForeignKeyQueryComparesTheTableAndTheSchemaWithTheirColumns()
        {
            // An empty table answers the query, and the assertions look only at the comparisons
            // built into the SQL.
            var provider = new MetadataTests.SqlKeepingProvider { Answer = new DataTable() };
            MetadataObject orders = OfflineOrders("<database name=\"shop\"><schema name=\"dbo\">", "</schema></database>", provider);
            LoadMetadataHelpers.LoadForeignKeysSQL92(orders.Items, orders.MetadataContainer.LoadingOptions, new Dictionary<string, object>());
            Assert.Contains("fk.name = 'orders'", provider.Sql);
            Assert.Contains("r.pkey_qualifier = 'dbo'", provider.Sql);
        }

        // OBJECT_NAME(database_id, database_id) names an object, not the database; sys.databases has the name itself.
        [Fact]
        public void MsSqlLinkedServerDatabasesAreNamedFromSysDatabasesName()
        {
            var provider = new MetadataTests.SqlKeepingProvider();
            MetadataObject orders = OfflineOrders("<server name=\"srv\"><database name=\"shop\">", "</database></server>", provider);
            LoadMetadataHelpers.LoadDatabasesMSSQL(orders.Server.Items, orders.MetadataContainer.LoadingOptions, new Dictionary<string, object>());
            // The server and database elements give orders.Server, whose items the database loader
            // fills.
            Assert.Contains("d.[name] AS DbName", provider.Sql);
        }
    }
}
