namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GridCellValueChangingEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, CriteriaList criteriaList, CriteriaItem criteriaItem, int column, int row, object oldValue, ref object newValue, ref bool abort);
}
