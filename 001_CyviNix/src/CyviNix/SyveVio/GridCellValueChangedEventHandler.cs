namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GridCellValueChangedEventHandler(QueryColumnListItem queryColumnListItem, int column, int row, object oldValue, object newValue);
}
