/*
 * Declares a callback for an added data source and the kinds passed to HashStore.GetGuid.
 */
namespace CyviNix.SyveVio.Web.Server
{
    public delegate void DatasourceAddedEventHandler(UnionSubQuery query, DataSource addedObject);

    enum HashStoreType
    {
        QueryBuilder, QueryBuilderObjects, MetaData
    }
}
