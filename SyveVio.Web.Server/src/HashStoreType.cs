/*
 * Internal enum of four members, numbered from zero in declaration order.
 */
namespace CyviNix.SyveVio.Web.Server
{
  enum HashStoreType
  {
    QueryBuilder,
    QueryBuilderObjects,
    MetaData,
    UserData
  }
}
