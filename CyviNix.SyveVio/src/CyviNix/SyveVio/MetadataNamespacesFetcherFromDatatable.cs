using System;
using System.Data;

namespace CyviNix.SyveVio
{
    public class MetadataNamespacesFetcherFromDatatable : BaseMetadataNamespacesFetcher
    {
        /// <summary>
        /// Data table containing data records
        /// </summary>
        private DataTable _datatable;

        /// <summary>
        /// Data table containing data records
        /// </summary>
        public DataTable Datatable
        {
            get
            {
                return _datatable;
            }
            set
            {
                _datatable = value;
            }
        }

        /// <summary>
        /// Zero-based index of column with namespace names
        /// Set this field or NameFieldName property (Required)
        /// </summary>
        protected int NameField { get; set; }

        /// <summary>
        /// Zero-based index of column with namespace default states
        /// Set this field or DefaultFieldName property
        /// </summary>
        protected int DefaultField { get; set; }

        /// <summary>
        /// Zero-based index of column with namespace system states
        /// Set this field or SystemFieldName property
        /// </summary>
        protected int SystemField { get; set; }

        /// <summary>
        /// Zero-based index of column with namespace descriptions
        /// Set this field or DescriptionFieldName property
        /// </summary>
        protected int DescriptionField { get; set; }

        /// <summary>
        /// The zero-based record index
        /// </summary>
        protected int row = -1;

        /// <summary>
        /// Name of column with namespace names
        /// Set this property or NameField field (Required)
        /// </summary>
        public string NameFieldName { get; set; }

        /// <summary>
        /// Name of column with namespace default states
        /// Set this property or DefaultField field
        /// </summary>
        public string DefaultFieldName { get; set; }

        /// <summary>
        /// Name of column with namespace system states
        /// Set this property or SystemField field
        /// </summary>
        public string SystemFieldName { get; set; }

        /// <summary>
        /// Name of column with namespace descriptions
        /// Set this property or DescriptionField field
        /// </summary>
        public string DescriptionFieldName { get; set; }

        public MetadataNamespacesFetcherFromDatatable(MetadataList namespaces, MetadataType namespaceType, MetadataLoadingOptions loadingOptions) 
            : base(namespaces, namespaceType, loadingOptions)
        {
        }

        public override void Init()
        {
            row = -1;

            if (!string.IsNullOrEmpty(NameFieldName))
                NameField = Datatable.Columns.IndexOf(NameFieldName);
            else
                NameField = -1;

            if (!string.IsNullOrEmpty(DefaultFieldName))
                DefaultField = Datatable.Columns.IndexOf(DefaultFieldName);
            else
                DefaultField = -1;

            if (!string.IsNullOrEmpty(SystemFieldName))
                SystemField = Datatable.Columns.IndexOf(SystemFieldName);
            else
                SystemField = -1;

            if (!string.IsNullOrEmpty(DescriptionFieldName))
                DescriptionField = Datatable.Columns.IndexOf(DescriptionFieldName);
            else
                DescriptionField = -1;
        }

        protected override string CalcNamespaceName()
        {
            if (NameField == -1)
                return null;
            else if (Datatable.Rows[row].IsNull(NameField))
                return null;
            else 
                return TrimName(Convert.ToString(Datatable.Rows[row][NameField]));
        }

        protected override bool CalcNamespaceDefault(string name)
        {
            if (DefaultField == -1)
                return base.CalcNamespaceDefault(name);

            if (Datatable.Columns[DefaultField].DataType == typeof(bool))
                return Convert.ToBoolean(Datatable.Rows[row][DefaultField]);
            else if (Datatable.Rows[row].IsNull(DefaultField) || Convert.ToString(Datatable.Rows[row][DefaultField]) == "" || Convert.ToInt32(Datatable.Rows[row][DefaultField]) == 0)
                return false;
            else
                return true;
        }

        protected override bool CalcNamespaceSystem(string name)
        {
            if (SystemField == -1)
                return base.CalcNamespaceSystem(name);

            if (Datatable.Columns[SystemField].DataType == typeof(bool))
                return Convert.ToBoolean(Datatable.Rows[row][SystemField]);
            else if (Datatable.Rows[row].IsNull(SystemField) || Convert.ToString(Datatable.Rows[row][SystemField]) == "" || Convert.ToInt32(Datatable.Rows[row][SystemField]) == 0)
                return false;
            else
                return true;
        }

        protected override string CalcNamespaceDescription()
        {
            if (DescriptionField == -1)
                return "";
            else
                return Convert.ToString(Datatable.Rows[row][DescriptionField]);
        }

        protected override bool NextRecord()
        {
            if (row < Datatable.Rows.Count - 1)
                ++row;
            else
                return false;

            return true;
        }
    }
}
