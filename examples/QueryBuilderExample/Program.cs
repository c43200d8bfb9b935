using System;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace QueryBuilderExample
{
    // QueryBuilderExample <syntax provider> <metadata.xml | mysql:connection string> [SQL] [--devexpress]
    // The syntax provider is named as its class is, without "SyntaxProvider" (Firebird, SQLite, MSAccess, Informix:
    // the dialects whose keywords read in plain text; metadata.xml here holds names as Firebird stores them).
    public static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            bool devExpress = Array.IndexOf(args, "--devexpress") >= 0;
            args = Array.FindAll(args, a => a != "--devexpress");
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: QueryBuilderExample <syntax provider> <metadata.xml | mysql:connection string> [SQL] [--devexpress]");
                return 1;
            }
            Application.EnableVisualStyles();
            QueryBuilder.UseDevExpressControls = devExpress;
            Form form = CreateForm(args[0], args[1], args.Length > 2 ? args[2] : null);
            Application.Run(form);
            return 0;
        }

        public static BaseSyntaxProvider CreateSyntaxProvider(string name)
        {
            for (int i = 0; i < Helpers.SyntaxProviderList.Count; i++)
            {
                Type type = Helpers.SyntaxProviderList[i];
                if (string.Equals(type.Name, name + "SyntaxProvider", StringComparison.OrdinalIgnoreCase))
                    return (BaseSyntaxProvider)Activator.CreateInstance(type);
            }
            throw new ArgumentException("Unknown syntax provider: " + name);
        }

        public static Form CreateForm(string syntaxProvider, string metadataFile, string sql)
        {
            Form form = new Form { Text = "Query Builder", Width = 1100, Height = 750 };
            QueryBuilder queryBuilder = new QueryBuilder { Dock = DockStyle.Fill, Name = "queryBuilder" };
            queryBuilder.SyntaxProvider = CreateSyntaxProvider(syntaxProvider);
            if (metadataFile.StartsWith("mysql:", StringComparison.OrdinalIgnoreCase))
                queryBuilder.MetadataProvider = new MySQLMetadataProvider { Connection = new MySql.Data.MySqlClient.MySqlConnection(metadataFile.Substring(6)) };
            else
            {
                queryBuilder.MetadataContainer.ImportFromXML(metadataFile);
                queryBuilder.OfflineMode = true;
            }

            TextBox sqlText = new TextBox { Dock = DockStyle.Bottom, Multiline = true, Height = 160, ScrollBars = ScrollBars.Vertical, Name = "sqlText" };
            PlainTextSQLBuilder sqlBuilder = new PlainTextSQLBuilder { QueryBuilder = queryBuilder };
            sqlBuilder.SQLUpdated += (s, e) => sqlText.Text = sqlBuilder.SQL;
            sqlText.Validated += (s, e) => { if (sqlText.Text != sqlBuilder.SQL) queryBuilder.SQL = sqlText.Text; };
            // a query that does not parse is reported; the control keeps the last query that did
            queryBuilder.SqlError += (qb, sql, error, errorToken, errorTokenPos) =>
                MessageBox.Show(form, error + Environment.NewLine + "Line " + errorTokenPos.line + ", column " + errorTokenPos.col,
                    "SQL error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // the control's metadata editor, on the container the control uses
            Button editMetadata = new Button { Dock = DockStyle.Top, Text = "Edit metadata...", Name = "editMetadata" };
            editMetadata.Click += (s, e) =>
            {
                if (QueryBuilder.EditMetadataContainer(queryBuilder.MetadataContainer, queryBuilder.MetadataStructure, queryBuilder.MetadataLoadingOptions))
                    queryBuilder.InitializeDatabaseSchemaTree();
            };

            form.Controls.Add(queryBuilder);
            form.Controls.Add(sqlText);
            form.Controls.Add(editMetadata);
            form.Load += (s, e) =>
            {
                queryBuilder.InitializeDatabaseSchemaTree();
                if (!string.IsNullOrEmpty(sql))
                    queryBuilder.SQL = sql;
            };
            return form;
        }
    }
}
