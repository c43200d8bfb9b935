namespace CyviNix.SyveVio
{
	/// <summary>
	/// Lets the application set or correct the data type the syntax provider calculated for an expression;
	/// result tells whether the type is known.
	/// </summary>
	public delegate void CalcExpressionTypeHandler(BaseSyntaxProvider syntaxProvider, SQLExpressionItem expression, ref bool result);
}
