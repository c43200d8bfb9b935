/*
 * Declares an internal SQLBuilder subtype that only forwards its parent to the base constructor.
 */
namespace CyviNix.SyveVio
{
internal class VBNETSQLBuilder : SQLBuilder
{
public VBNETSQLBuilder(UpdatablePersistent parent) : base(parent) { }
}
}
