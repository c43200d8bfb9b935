using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CustomExpressionBuilderEventHandler(QueryBuilder queryBuilder, CriteriaItem criteriaItem, int conditionIndex, string expression);

}
