/*
 * Loads namespace records by running a SQL query through the context's metadata provider and
 * reading the rows forward-only from the IDataReader it returns. Init runs Query and turns each
 * configured column name into an ordinal. NextRecord moves the reader, the Calc methods read
 * columns of the current row, and Close releases the reader. Init must come before NextRecord, and
 * each Calc call reads the row NextRecord last moved to.
 */
using System;
using System.Data;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Metadata namespaces query loader
    /// </summary>
    public class MetadataNamespacesFetcherFromQuery : MetadataNamespacesFetcherFromDatatable
    {
        /// <summary>
        /// SQL query to database for receiving namespaces data records
        /// </summary>
        private string _query;

        /// <summary>
        /// Data reader receiving by executing SQL query
        /// </summary>
        private IDataReader _DataReader;

        /// <summary>
        /// Data reader receiving by executing SQL query
        /// </summary>
        public IDataReader DataReader
        {
            get
            {
                return _DataReader;
            }
        }

        /// <summary>
        /// SQL query to database for receiving namespaces data records
        /// </summary>
        public string Query
        {
            get
            {
                return _query;
            }
            set
            {
                _query = value;
            }
        }

        public MetadataNamespacesFetcherFromQuery(MetadataList namespaces, MetadataType namespaceType, MetadataLoadingOptions loadingOptions) 
            : base(namespaces, namespaceType, loadingOptions)
        {
        }

        public override void Init()
        {
            // Fails with a localized error before any query is run if the provider cannot execute
            // SQL.
            if (!this.Namespaces.Parent.SQLContext.MetadataProvider.CanExecSQL)
                throw new AstException(Helpers.Localizer.GetString("strMetadataProviderCantExecSQL", Constants.strMetadataProviderCantExecSQL));
            
            IDataReader metadataReader = Namespaces.Parent.SQLContext.MetadataProvider.ExecSQL(Query, false);
            _DataReader = metadataReader;

            // A null reader leaves every ordinal at -1. A configured name that is not a column of
            // the result makes GetOrdinal throw.
            if (DataReader != null && !string.IsNullOrEmpty(NameFieldName))
                NameField = _DataReader.GetOrdinal(NameFieldName);
            else
                NameField = -1;

            if (DataReader != null && !string.IsNullOrEmpty(DefaultFieldName))
                DefaultField = DataReader.GetOrdinal(DefaultFieldName);
            else
                DefaultField = -1;

            if (DataReader != null && !string.IsNullOrEmpty(SystemFieldName))
                SystemField = DataReader.GetOrdinal(SystemFieldName);
            else
                SystemField = -1;

            if (DataReader != null && !string.IsNullOrEmpty(DescriptionFieldName))
                DescriptionField = DataReader.GetOrdinal(DescriptionFieldName);
            else
                DescriptionField = -1;
        }

        /// <summary>
        /// Clearing the field makes a second Close do nothing, and NextRecord then returns false.
        /// </summary>
        protected override void Close()
        {
            if (DataReader != null)
            {
                DataReader.Close();
                _DataReader = null;
            }
        }

        /// <summary>
        /// Unlike the datatable fetcher, this passes the description through TrimName.
        /// </summary>
        protected override string CalcNamespaceDescription()
        {
            if (DescriptionField != -1)
                return TrimName(Convert.ToString(_DataReader[DescriptionField]));
            else
                return "";
        }

        protected override bool CalcNamespaceDefault(string name)
        {
            // With no default column configured, the base class decides the flag.
            if (DefaultField == -1)
                return base.CalcNamespaceDefault(name);

            return ReadFlag(_DataReader[DefaultField]);
        }

        protected override bool CalcNamespaceSystem(string name)
        {
            if (SystemField == -1)
                return base.CalcNamespaceSystem(name);

            return ReadFlag(_DataReader[SystemField]);
        }

        // The flag columns are read as the datatable fetcher reads them: a boolean as is, otherwise
        // null, empty and zero are false.
        private static bool ReadFlag(object value)
        {
            if (value is bool)
                return (bool)value;
            // Values that are not boolean are converted as numbers. For example, 0.4 rounds to 0
            // and gives false, while 0.6 rounds to 1 and gives true. Text that is not a number,
            // such as "Y", makes Convert.ToInt32 throw.
            if (value == null || value == DBNull.Value || Convert.ToString(value) == "" || Convert.ToInt32(value) == 0)
                return false;
            return true;
        }

        protected override string CalcNamespaceName()
        {
            // With no name column this returns an empty string, whereas the datatable fetcher
            // returns null.
            if (NameField != -1)
                return TrimName(Convert.ToString(_DataReader[NameField]));
            else
                return "";
        }

        /// <summary>
        /// A null reader reports no records, so fetching ends at once.
        /// </summary>
        protected override bool NextRecord()
        {
            return DataReader != null && DataReader.Read();
        }
    }
}
