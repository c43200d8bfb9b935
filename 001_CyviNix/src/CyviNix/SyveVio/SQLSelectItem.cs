/*
 * Declares the syntax tree node for one select list item, built on AstNode.
 */
namespace CyviNix.SyveVio
{
    public class SQLSelectItem : AstNode
    {
        public SQLSelectItem(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }
    }
    // ########################################################################
}
