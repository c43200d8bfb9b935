namespace CyviNix.SyveVio
{
	using System;
	
	/// <summary>
	/// Interface for the "Expression editor" form. Enables to hide the "Expression editor" form functionality.
	/// </summary>
	public interface IExpressionEditor: IDisposable
	{
		/// <summary>
		/// Gets or sets the instance of <see cref="CyviNix.SyveVio.QueryBuilder"/> object.
		/// </summary>
		QueryBuilder QueryBuilder { get; set; }

		/// <summary>
		/// Gets or sets the expression string.
		/// </summary>
		String Expression { get; set; }
		
		/// <summary>
		/// Gets or sets the font for the source text box.
		/// </summary>
		System.Drawing.Font TextEditorFont { get; set; }

		/// <summary>
		/// Sets instance of <see cref="CyviNix.SyveVio.AstNode"/>.
		/// </summary>
		AstNode ExpressionAST { set; }

		/// <summary>
		/// Sets <see cref="UnionSubQuery"/>.
		/// </summary>
		UnionSubQuery ActiveUnionSubQuery { set; }
		
		/// <summary>
		/// This function called to open the editor window
		/// </summary>
		Boolean Show();		
	}
}
