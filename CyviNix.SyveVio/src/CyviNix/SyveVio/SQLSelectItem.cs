/*
 * A select item node that adds no fields or output of its own beyond those of AstNode.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLSelectItem: AstNode
	{
		public SQLSelectItem(BaseSQLContext sqlContext):base(sqlContext)
		{
		}
	}

}
