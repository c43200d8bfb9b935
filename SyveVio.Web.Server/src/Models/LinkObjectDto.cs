/*
 * Carries a link between a data source and a metadata object, with its direction, caption, field
 * lists and disabled flag. Each object is held either directly or as a GUID, and a directly held
 * object takes precedence. Its GUID is then computed from the session HashStore on each read. When
 * only a GUID is held, the object is looked up in the HashStore on each read, giving null if the
 * result is not of the expected type.
 */
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class LinkObjectDto
    {
        public LinkObjectDirection Direction;
        public string Caption;
        public System.Collections.Generic.List<string> LeftFields;
        public System.Collections.Generic.List<string> RightFields;

        public bool? Disabled = false;

        private System.Nullable<System.Guid> _metadataObjectGuid;
        [JsonIgnore]
        private MetadataObject _metadataObject;

        private System.Nullable<System.Guid> _dataSourceGuid;
        [JsonIgnore]
        private DataSource _dataSource;

        /// <summary>
        /// The stored GUID is returned only while no MetadataObject is held directly. Metadata
        /// objects use HashStoreType.MetaData.
        /// </summary>
        public System.Nullable<System.Guid> MetadataObjectGuid
        {
            get
            {
                if (_metadataObject != null)
                {
                    return SessionStore.Current.HashStore.GetGuid(_metadataObject, HashStoreType.MetaData);
                }
                return _metadataObjectGuid;
            }
            set
            {
                _metadataObjectGuid = value;
            }
        }

        [JsonIgnore]
        public MetadataObject MetadataObject
        {
            get
            {
                if (_metadataObject != null)
                {
                    return _metadataObject;
                }
                return SessionStore.Current.HashStore.GetObject(_metadataObjectGuid) as MetadataObject;
            }
            set
            {
                _metadataObject = value;
            }
        }

        public System.Nullable<System.Guid> DataSourceGuid
        {
            get
            {
                if (_dataSource != null)
                {
                    return SessionStore.Current.HashStore.GetGuid(_dataSource);
                }
                return _dataSourceGuid;
            }
            set
            {
                _dataSourceGuid = value;
            }
        }

        [JsonIgnore]
        public DataSource DataSource
        {
            get
            {
                if (_dataSource != null)
                {
                    return _dataSource;
                }
                return SessionStore.Current.HashStore.GetObject(_dataSourceGuid) as DataSource;
            }
            set
            {
                _dataSource = value;
            }
        }

        /// <summary>
        /// Null field lists stay null; otherwise they are copied into new lists.
        /// </summary>
        public LinkObjectDto(string caption, LinkObjectDirection direction, bool isDisabled, MetadataObject rightMetadataObject, DataSource dataSource, System.Collections.Generic.IEnumerable<string> leftFields,
            System.Collections.Generic.IEnumerable<string> rightFields)
        {
            Direction = direction;
            MetadataObject = rightMetadataObject;
            DataSource = dataSource;
            Disabled = isDisabled;
            Caption = caption;
            if (leftFields != null)
                LeftFields = new System.Collections.Generic.List<string>(leftFields);
            if (rightFields != null)
                RightFields = new System.Collections.Generic.List<string>(rightFields);
        }
    }
}
