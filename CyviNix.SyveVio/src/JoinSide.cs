/*
 * Lists six values: left, right, both, main query, derived query and expression subquery.
 */
namespace CyviNix.SyveVio
{
internal enum JoinSide
{
	Left,
	Right,
	Both,
	MainQuery,
	DerivedQuery,
	ExpressionSubquery
}
}
