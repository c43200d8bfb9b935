/*
 * Declares the common base type for SQL type nodes, with only a session constructor.
 */
namespace CyviNix.SyveVio.v1
{
    internal class SQLType : global::ExtendableComponent
    {
        internal SQLType(global::DataSession session) : base(session)
        {
        }
    }
}
