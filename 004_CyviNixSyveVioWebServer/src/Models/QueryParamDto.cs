/*
 * Carries a query parameter for JSON serialization. Plain values are copied from a Parameter. The
 * metadata object and field are held only as Guids in the current session's hash store. The
 * JsonIgnore properties turn those Guids back into objects, or into null when a Guid does not
 * resolve to the expected type.
 */
using System;
using System.Data;

namespace CyviNix.SyveVio.Web.Server.Models
{
    using Newtonsoft.Json;

    public class QueryParamDto
    {
        public string Symbol { get; set; }
        public string Name { get; set; }

        public string FullName
        {
            get { return GetFullName(); }
        }

        /// <summary>
        /// Computed on each read by mapping the stored DbType to a .NET type and taking that type's
        /// Name.
        /// </summary>
        public string DataType
        {
            get { return Helpers.DbTypeToType(_dataTypeDb).Name; }
        }

        private DbType _dataTypeDb;

        public DbType DataTypeDB
        {
            get
            {
                return _dataTypeDb;
            }
            set
            {
                _dataTypeDb = value;
            }
        }

        public String CompareOperator { get; set; }
        public String ComparedField { get; set; }
        public String ComparedObject { get; set; }

        public Guid? MetadataObjectGuid { get; set; }
        public Guid? MetadataFieldGuid { get; set; }

        public String Value { get; set; }

        [JsonIgnore]
        public MetadataObject MetadataObject
        {
            get { return SessionStore.Current.HashStore.GetObject(MetadataObjectGuid) as MetadataObject; }
            set { MetadataObjectGuid = SessionStore.Current.HashStore.GetGuid(value); }
        }

        [JsonIgnore]
        public MetadataField MetadataField
        {
            get { return SessionStore.Current.HashStore.GetObject(this.MetadataFieldGuid) as MetadataField; }
            set { this.MetadataFieldGuid = SessionStore.Current.HashStore.GetGuid(value); }
        }

        public QueryParamDto()
        {
        }

        public QueryParamDto(Parameter param)
        {
            Symbol = param.Symbol;
            Name = param.Name;

            CompareOperator = param.CompareOperator;
            ComparedField = param.ComparedField;
            ComparedObject = param.ComparedObject;

            DataTypeDB = param.DataType;
            MetadataObject = param.MetadataObject;
            MetadataField = param.MetadataField;
        }

        /// <summary>
        /// Joins the symbol and the name with nothing between them, so symbol : and name id give
        /// ":id".
        /// </summary>
        private string GetFullName()
        {
            return Symbol + Name;
        }
    }
}
