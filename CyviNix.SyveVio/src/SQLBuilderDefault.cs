/*
 * Adds nothing to SQLBuilder and only passes the parent to the base constructor.
 */
namespace CyviNix.SyveVio
{
internal class SQLBuilderDefault : CyviNix.SyveVio.SQLBuilder {
public SQLBuilderDefault(CyviNix.SyveVio.UpdatablePersistent parent) : base(parent) {
}
}
}
