/*
 * Carries a query parameter to the client. The constructor copies a Parameter's symbol, name,
 * comparison details, database type and metadata links. The metadata object and field are kept
 * only as session HashStore GUIDs and resolved on each read. The JSON therefore holds the GUIDs,
 * while the object properties are ignored.
 */
using System.Data;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class QueryParamDto
    {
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

        public string Symbol { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Symbol followed by Name; for example, ":" and "id" give ":id".
        /// </summary>
        public string FullName
        {
            get
            {
                return GetFullName();
            }
        }

        /// <summary>
        /// Name of the .NET type that Helpers.DbTypeToType maps the stored DbType to; it follows
        /// DataTypeDB.
        /// </summary>
        public string DataType
        {
            get
            {
                return Helpers.DbTypeToType(_dataTypeDb).Name;
            }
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

        public string CompareOperator { get; set; }
        public string ComparedField { get; set; }
        public string ComparedObject { get; set; }
        public System.Nullable<System.Guid> MetadataObjectGuid { get; set; }
        public System.Nullable<System.Guid> MetadataFieldGuid { get; set; }
        public string Value { get; set; }

        [Newtonsoft.Json.JsonIgnore()]
        public MetadataObject MetadataObject
        {
            get
            {
                return SessionStore.Current.HashStore.GetObject(MetadataObjectGuid) as MetadataObject;
            }
            set
            {
                MetadataObjectGuid = SessionStore.Current.HashStore.GetGuid(value);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public MetadataField MetadataField
        {
            get
            {
                return SessionStore.Current.HashStore.GetObject(MetadataFieldGuid) as MetadataField;
            }
            set
            {
                MetadataFieldGuid = SessionStore.Current.HashStore.GetGuid(value);
            }
        }

        private string GetFullName()
        {
            return Symbol + Name;
        }
    }
}
