/*
 * Converts a link between two query data sources into client form. Each side carries its
 * cardinality, its side type and the HashStore GUIDs of its data source and field, and the join
 * condition is rendered as SQL text.
 */
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class DataSourceLinkDto
    {
        public bool? IsDeleted;
        public bool? IsNew;
        public DataSourceLinkPartDto Left;
        public string LinkExpression;
        public DataSourceLinkPartDto Right;

        public DataSourceLinkDto(Link link)
        {
            // A null link yields an instance with every member left null.
            if (link == null)
            {
                return;
            }

            Left = new DataSourceLinkPartDto
            {
                Cardinality = link.LeftCardinality,
                Type = link.LeftType,
                FieldGuid = SessionStore.Current.HashStore.GetGuid(Exchange.FindField(link.LeftDatasource, link.LeftField)),
                DatasourceGuid = SessionStore.Current.HashStore.GetGuid(link.LeftDatasource),
            };

            Right = new DataSourceLinkPartDto
            {
                Cardinality = link.RightCardinality,
                Type = link.RightType,
                FieldGuid = SessionStore.Current.HashStore.GetGuid(Exchange.FindField(link.RightDatasource, link.RightField)),
                DatasourceGuid = SessionStore.Current.HashStore.GetGuid(link.RightDatasource),
            };

            // Rendered with the link's own SQL context settings.
            LinkExpression = link.LinkExpression.SimpleSQL(link.SQLContext.SQLBuilderExpression);
        }

    }
}
