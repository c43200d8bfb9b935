/*
 * Builds the serializable description of one data source for the client, either from a data source
 * already placed in the query or from a metadata object in the database tree. Both paths take
 * naming data through FillFromMetadata, register GUIDs in the session's HashStore so later
 * requests can find the objects again, and turn each field into a MetadataFieldDto. Only the query
 * path adds a TempId, linked objects and field selection state. Only the metadata path may load
 * fields on demand.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CyviNix.SyveVio.Web.Server.Handlers;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class DataSourceDto
    {
        /// <summary>
        /// True unless the source is a DataSourceObject with a non-null SubQueryCTE; the query
        /// constructor overwrites this default.
        /// </summary>
        public bool? ObjectReadOnly = true;
        public string Alias;
        public string AliasNotQuoted;
        public string Caption;
        public string NameInQuery;
        [JsonIgnore]
        public DataSource DataSource;
        public DataSourceType DataSourceType;
        public List<MetadataFieldDto> Fields;
        public Guid? Guid;
        /// <summary>
        /// Resolved from the session's HashStore on each read; null when neither FillFromMetadata
        /// nor the metadata constructor attached a metadata object.
        /// </summary>
        public Guid? MetadataGuid
        {
            get
            {
                if (MetadataObject == null)
                {
                    return null;
                }

                return SessionStore.Current.HashStore.GetGuid(MetadataObject);
            }
        }

        [JsonIgnore]
        protected MetadataObject MetadataObject;

        public string Name;
        public string Object;
        public string Description;
        public string NameNotQuoted;
        public bool? System;
        public string Database;
        public string Schema;
        public bool IsDeleted;
        public bool IsNew;
        public int? TempId;
        public bool? AllFieldsSelected;
        public FieldListOptions FieldListOptions;
        public List<LinkObjectDto> LinkedObjects;

        public DataSourceDto()
        {
            Guid = null;
            Fields = new List<MetadataFieldDto>();
            NameNotQuoted = string.Empty;
            System = false;

            // FieldListOptions has no initializer, so this gives the parameterless path a non-null
            // options object; the other constructors then replace it.
            if (FieldListOptions == null)
            {
                FieldListOptions = new FieldListOptions();
            }

            LinkedObjects = new List<LinkObjectDto>();
        }

        public DataSourceDto(DataSource dataSource, FieldListOptions options):this()
        {
            FieldListOptions = options ?? new FieldListOptions();

            int id;
            // TempStore maps an object's GUID to a numeric id recorded earlier; a hit is copied to
            // TempId, otherwise TempId stays null.
            if (SessionStore.Current.TempStore.TryGetValue(SessionStore.Current.HashStore.GetGuid(dataSource), out id))
            {
                Logger.Debug("TempId found " + id);
                TempId = id;
            }

            DataSource = dataSource;

            Guid = SessionStore.Current.HashStore.GetGuid(dataSource);

            Object = dataSource.FromSource.GetSimpleExpression(dataSource.SQLContext.SQLBuilderExpression);

            var objectSource = dataSource as DataSourceObject;
            ObjectReadOnly = objectSource == null || (objectSource.SubQueryCTE == null);
            // Name, NameNotQuoted, database and schema come from metadata first; the check below
            // falls back to DataSourceName only when metadata left Name empty.
            if (dataSource.MetadataObject != null)
            {
                FillFromMetadata(dataSource.MetadataObject);
            }

            Alias = dataSource.AliasAST == null ? "" : dataSource.AliasAST.SimpleSQL(dataSource.SQLContext.SQLBuilderExpression);
            AliasNotQuoted = dataSource.Alias;

            if (string.IsNullOrEmpty(Name))
            {
                Name = dataSource.DataSourceName;
            }

            Caption = dataSource.Caption ?? NameNotQuoted ?? Name;
            NameInQuery = !string.IsNullOrEmpty(dataSource.NameInQuery) ? dataSource.NameInQuery : Name;
            
            DataSourceType = dataSource.DatasourceType;

            AllFieldsSelected = false;

            if (dataSource.MetadataObject != null)
            {
                FillLinkedObjects(dataSource.MetadataObject);
            }

            // Runs before the field list and the selection state of each field are read below.
            dataSource.UpdateChecks();

            MetadataFieldList fields = dataSource.Fields;

            // The hook receives the same field list object that the loop below reads, so any
            // change it makes to that list shows up in Fields.
            SessionStore.Current.OnCustomizeDatasourceControlFieldList(SessionStore.Current.QueryBuilder, dataSource, fields);

            for (var i = 0; i < fields.Count; i++)
            {
                var isFieldSelected = dataSource.IsFieldSelected(fields[i]);

                Fields.Add(new MetadataFieldDto(fields[i], isFieldSelected));
            }
        }

        private void FillFromMetadata(MetadataObject metadataObject)
        {
            MetadataObject = metadataObject;

            // The alternate name is used only when UseAltNames is on and the object has a
            // non-empty AltName; otherwise the plain name strings are copied.
            bool validAltName = (SessionStore.Current.QueryBuilder.UseAltNames &&
                                 !string.IsNullOrEmpty(metadataObject.AltName));
            if (validAltName)
            {
                // The identifier token renders the alternate name through the context's SQL
                // builder settings and is disposed after use; Name gets the rendered form and
                // NameNotQuoted the raw text.
                using (var expr = new AstTokenIdentifier(metadataObject.SQLContext, metadataObject.AltName))
                {

                    Name = expr.SimpleSQL(metadataObject.SQLContext.SQLBuilderExpression);
                }

                NameNotQuoted = metadataObject.AltName;
            }
            else
            {
                Name = metadataObject.NameStr;
                NameNotQuoted = metadataObject.NameStrNotQuoted;
            }

            System = metadataObject.System;
            Database = metadataObject.DatabaseStr;
            Schema = metadataObject.SchemaStr;
        }

        public DataSourceDto(MetadataObject item, FieldListOptions options):this()
        {
            FieldListOptions = options ?? new FieldListOptions();

            // The checks run in sequence, so the last matching type wins; an object matching none
            // keeps the enum's default value.
            if (item is MetadataTable)
            {
                DataSourceType = DataSourceType.Table;
            }

            if (item is MetadataView)
            {
                DataSourceType = DataSourceType.View;
            }

            if (item is MetadataProcedure)
            {
                DataSourceType = DataSourceType.ProcedureOrFunction;
            }

            MetadataObject = item;

            var store = SessionStore.Current;

            // Registered under the MetaData kind, separate from the objects of the query itself.
            Guid = store.HashStore.GetGuid(item, HashStoreType.MetaData);

            FillFromMetadata(item);
            
            // Set Object caption, name as table caption, name.
            Caption = NameNotQuoted;
            NameInQuery = Caption;

            Description = FieldListOptions.DescriptionColumnOptions.UseLongDescription ? item.LongDescription : item.ShortDescription;

            // Fields are loaded on demand only when the session shows fields, they are not loaded
            // yet and the query builder is not offline; a load failure is logged and the object is
            // still sent with whatever fields it already holds.
            if ((store.ShowFields) && !item.Fields.Loaded && !(store.QueryBuilder.OfflineMode))
            {
                try
                {
                    item.LoadFields();
                }
                catch (Exception ex)
                {
                    Logger.Error("Can't load fields for object " + Name, ex);
                }
            }

            for (var i = 0; i < item.Fields.Count; i++)
            {
                var f = item.Fields[i];
                // Tree items carry no selection state, so every field is sent unselected and
                // registered as metadata.
                Fields.Add(new MetadataFieldDto(f, false, true));
            }
        }

        private void FillLinkedObjects(MetadataObject mdo)
        {
            // Replaces the empty list from the default constructor; referenced objects are tagged
            // Right and referencing objects Left.
            LinkedObjects = new List<LinkObjectDto>();

            var referencedObjects = mdo.GetReferencedObjects();
            var referencingObjects = mdo.GetReferencingObjects();
            
            foreach (var ro in referencedObjects)
            {
                LinkedObjects.Add(new LinkObjectDto(ro, LinkObjectDirection.Right));
            }

            foreach (var ro in referencingObjects)
            {
                LinkedObjects.Add(new LinkObjectDto(ro, LinkObjectDirection.Left));
            }
        }
    }
}
