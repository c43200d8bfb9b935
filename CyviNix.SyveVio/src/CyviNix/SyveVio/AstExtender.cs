using System;

namespace CyviNix.SyveVio
{
	///<summary>
	///Contains NodeClass and ExtenderClass
	///</summary>
	public class AstClassToExtenderEntry
	{
		/// <summary>
		/// Node Class
		/// </summary>
		public Type NodeClass;

		/// <summary>
		/// Extender Class
		/// </summary>
		public Type ExtenderClass;
	}

	/// <summary>
	/// Base class for all AST extenders
	/// </summary>
	public class AstExtender : AstNodeBase
	{
		public AstExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public virtual bool EditPropsForNode(AstNode n, object parameter)
		{
			return n.EditPropsInternal(n, parameter);
		}

		public virtual void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			n.BuildSQLDirect(builder, format);
		}
	}
}
