namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetProcedureParametersEventHandler(QueryBuilder sender, string objectName, out string parameters, ref string alias, ref bool abort);

}
