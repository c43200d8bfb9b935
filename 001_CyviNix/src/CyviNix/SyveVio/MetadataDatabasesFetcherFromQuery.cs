/*
 * Lists database names from the result rows of a SQL query run through the metadata provider. Init
 * executes Query, keeps the reader and resolves the name column's ordinal, and the overrides then
 * let the base class step through rows, read each name and close the reader. Init must run before
 * NextRecord, CalcDatabaseName or Close, because all three use the reader it sets.
 */
using System;
using System.Data;
using System.Text;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{
	public class MetadataDatabasesFetcherFromQuery : MetadataDatabasesFetcherFromDatatable
	{
        private IDataReader datareader;
        private string query;

        public IDataReader Datareader
        {
            get
            {
                return datareader;
            }
        }

        public string Query
        {
            get
            {
                return query;
            }
            set
            {
                query = value;
            }
        }

        public MetadataDatabasesFetcherFromQuery(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        /// <summary>
        /// Runs Query only to see whether it executes: any exception gives false, and the finally
        /// block closes the reader on both paths.
        /// </summary>
        public bool ValidateQuery()
        {
            bool result = true;
            IDataReader freader = null;
            try
            {
                freader = SQLContext.MetadataProvider.ExecSQL(this.Query, true);
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (freader != null && !freader.IsClosed)
                    freader.Close();
            }
            return result;
        }

        public override void Init()
        {
            // Stops early when the provider cannot run SQL at all.
            bool ex = SQLContext.MetadataProvider.CanExecSQL;
            if (!ex)
                throw new AstException(Localizer.GetString("strMetadataProviderCantExecSQL", Strings.strMetadataProviderCantExecSQL));

            if (!String.IsNullOrEmpty(this.Query))
                datareader = SQLContext.MetadataProvider.ExecSQL(this.Query, false);
            else
                datareader = null;

            // An ordinal of -1 marks that no name column is configured.
            if (!String.IsNullOrEmpty(this.NameFieldName))
            {
                this.NameField = this.Datareader.GetOrdinal(this.NameFieldName);
                return;
            }
            this.NameField = -1;
        }

        protected override void CalcDatabaseName(SQLQualifiedName name)
		{
            // When NameField is -1, no name part is added for the row.
            if (NameField != -1)
                name.AddName(TrimName(Convert.ToString(Datareader.GetValue(NameField))), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
		}

        protected override bool NextRecord()
        {
            return Datareader.Read();
        }

        protected override void Close()
        {
            Datareader.Close();
        }
	}
}
