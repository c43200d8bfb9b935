using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CustomExpressionBuilderEventHandler(QueryColumnListItem queryColumnListItem, int conditionIndex, string expression);

}
