/*
 * One side of a data source link: cardinality, side type, and GUIDs identifying its data source
 * and field.
 */
using System;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class DataSourceLinkPartDto
    {
        public LinkCardinality Cardinality;
        public LinkSideType Type;
        public Guid? DatasourceGuid;
        public Guid? FieldGuid;
    }
}
