using System.Windows.Forms;


namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CriteriaListControlInitializationEventHandler(QueryBuilder sender, Control control);

}
