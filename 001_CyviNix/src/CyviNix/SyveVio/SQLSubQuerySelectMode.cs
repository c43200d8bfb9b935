using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// <para>
	/// Ancestor for all nodes related to the table query (table query select mode).
	/// </para>
	/// </summary>

	
	public class SQLSubQuerySelectMode : AstNode
	{
		/// <summary>
		/// Base for select mode nodes; the context is passed straight to AstNode.
		/// </summary>
		public SQLSubQuerySelectMode(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
	}
}
