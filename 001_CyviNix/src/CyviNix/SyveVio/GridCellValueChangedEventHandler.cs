namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GridCellValueChangedEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, CriteriaList criteriaList, CriteriaItem criteriaItem, int column, int row, object oldValue, object newValue);
}
