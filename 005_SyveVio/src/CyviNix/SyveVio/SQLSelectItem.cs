using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	public class SQLSelectItem: AstNode
	{
		public SQLSelectItem(BaseSQLContext sqlContext):base(sqlContext)
		{
		}
	}

}
