/*
 * Lists five subquery kinds: plain, Exists, In, data source and union subquery.
 */
namespace CyviNix.SyveVio
{
internal enum SubQueryKind
{
	SubQuery,
	Exists,
	In,
	DataSource,
	UnionSubQuery
}
}
