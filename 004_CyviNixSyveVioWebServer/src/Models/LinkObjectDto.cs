/*
 * Describes a metadata object together with a LinkObjectDirection for the client. It carries a
 * display name, a caption, quoted and unquoted full names, a data-source view built with the
 * session's field-list options, and a Guid from the current session's hash store.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    using System;

    public class LinkObjectDto
    {
        public LinkObjectDirection Direction;
        public string Name;

        public string FullNameStr;
        public string FullNameStrNotQuoted;

        public string Caption;
        public Guid? Guid;
        public DataSourceDto DataSource;

        public LinkObjectDto(MetadataObject metadataObject, LinkObjectDirection direction)
        {
            // A null metadata object leaves every field at its default.
            if (metadataObject == null)
                return;

            DataSource = new DataSourceDto(metadataObject, SessionStore.Current.FieldListOptions);
            Direction = direction;
            if (SessionStore.Current.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(metadataObject.AltName))
            {
                using (AstTokenIdentifier altName = new AstTokenIdentifier(metadataObject.SQLContext, metadataObject.AltName))
                    Name = altName.SimpleSQL(metadataObject.SQLContext.SQLBuilderExpression);
            }
            else
                Name = metadataObject.NameStr;
            
            // Name ends up as the object's qualified name, built by the metadata builder with its
            // object-prefix skipping setting.
            using (SQLQualifiedName qq = metadataObject.GetNameAsObject(true, true, true, metadataObject.SQLContext.SQLBuilderMetadata.ObjectPrefixSkipping))
                Name = qq.SimpleSQL(metadataObject.SQLContext.SQLBuilderMetadata);

            // The caption is the unquoted name, followed by the unquoted schema in parentheses
            // when there is one, so Orders and sales give "Orders (sales)".
            Caption = metadataObject.NameStrNotQuoted;
            if (!String.IsNullOrEmpty(metadataObject.SchemaStrNotQuoted))
                Caption += " (" + metadataObject.SchemaStrNotQuoted + ")";
            FullNameStr = metadataObject.FullNameStr;
            FullNameStrNotQuoted = metadataObject.FullNameStrNotQuoted;
            Guid = SessionStore.Current.HashStore.GetGuid(metadataObject);
        }
    }
}
