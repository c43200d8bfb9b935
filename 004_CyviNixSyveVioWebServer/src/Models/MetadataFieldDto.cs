/*
 * Turns one metadata field into the client form used in DataSourceDto.Fields. It registers the
 * field's GUID in the session HashStore and copies its name, type, size and flags. The source
 * field stays reachable through Src, which is left out of JSON.
 */
using System;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class MetadataFieldDto
    {
        public string AltName;
        public string Expression;
        public string FieldTypeName;
        public Guid? Guid;
        public bool IsSelected;
        public string LongDescription;
        public string NameStr;
        public string NameStrNotQuoted;
        public bool Nullable;
        public int Precision;
        public bool PrimaryKey;
        public bool NotPrimaryKey;
        public bool ReadOnly;
        public int Scale;
        public string ShortDescription;
        public int Size;
        [JsonIgnore]
        public MetadataField Src;

        public MetadataFieldDto()
        {
            Guid = null;
        }

        /// <summary>
        /// Shorthand for a field of a query data source rather than of a metadata tree item.
        /// </summary>
        public MetadataFieldDto(MetadataField f, bool isFieldSelected) : this(f, isFieldSelected, false)
        {

        }
        public MetadataFieldDto(MetadataField f, bool isFieldSelected, bool isMetaData):this()
        {
            Src = f;

            // Fields from the metadata tree register under the MetaData kind, and fields of query
            // data sources under QueryBuilderObjects.
            Guid = SessionStore.Current.HashStore.GetGuid(f, isMetaData ? HashStoreType.MetaData : HashStoreType.QueryBuilderObjects);


            // Use AltName if QueryBuilder.UseAltNames set to true
            if (SessionStore.Current.QueryBuilder.UseAltNames && !string.IsNullOrEmpty(f.AltName))
            {
                using (var expr = new AstTokenIdentifier(f.SQLContext, f.AltName))
                {
                    NameStr = expr.SimpleSQL(f.SQLContext.SQLBuilderExpression);
                }

                NameStrNotQuoted = f.AltName;
            }
            else
            {
                NameStr = f.NameStr;
                NameStrNotQuoted = f.NameStrNotQuoted;
            }

            // Falls back to the FieldType enum's name when no type name text is set.
            FieldTypeName = !string.IsNullOrEmpty(f.FieldTypeName) ? f.FieldTypeName : f.FieldType.ToString();
            
            Size = f.Size;
            PrimaryKey = f.PrimaryKey;
            // The inverse of PrimaryKey, sent as its own member.
            NotPrimaryKey = !f.PrimaryKey;
            Nullable = f.Nullable;
            ReadOnly = f.ReadOnly;
            ShortDescription = f.ShortDescription;
            LongDescription = f.LongDescription;
            AltName = f.AltName;
            Expression = f.Expression;
            IsSelected = isFieldSelected;
        }
    }
}
