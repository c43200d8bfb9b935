/*
 * A SQLBuilder that adds nothing to its base and only passes the parent through.
 */
namespace CyviNix.SyveVio
{
    internal class SQLBuilderPlainText : SQLBuilder
    {
        public SQLBuilderPlainText(UpdatablePersistent parent) : base(parent)
        {
        }
    }
}
