namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GridCellValueChangingEventHandler(QueryColumnListItem queryColumnListItem, int column, int row, object oldValue, ref object newValue, ref bool abort);
}
