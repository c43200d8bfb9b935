/*
 * Forwards property editing and SQL generation for a node to that node's own methods. Subclasses
 * can override either virtual hook to act before or instead of delegating.
 */
namespace CyviNix.SyveVio
{
    public class AstExtender : AstNodeBase
    {
        public AstExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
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
