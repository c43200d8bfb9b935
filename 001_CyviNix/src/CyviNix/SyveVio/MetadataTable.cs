/*
 * Represents a table in the metadata tree: it builds a zero-row query over its qualified name,
 * supplies its XML item name, and hands field loading to the SQL context.
 */
namespace CyviNix.SyveVio
{
    using System.Runtime.CompilerServices;

    public class MetadataTable : MetadataObject
    {
        public MetadataTable(MetadataBase parent, BaseSQLContext sqlContext) : base(parent, sqlContext)
        {
        }

        protected override string GetFieldsSQL()
        {
            // WHERE 1=0 matches no rows, so running this query returns only the table's column
            // layout and no data.
            return ("" + "SELECT * FROM " + this.FullName.QualifiedName + " WHERE 1=0");
        }

        internal override string GetXMLItemName()
        {
            return Helpers.XML_METADATATABLE;
        }

        protected override void LoadFieldsInternal()
        {
            base.SQLContext.LoadMetadataForTable(this);
        }
    }
}
