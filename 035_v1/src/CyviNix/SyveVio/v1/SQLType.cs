namespace CyviNix.SyveVio.v1
{
    internal class SQLType : global::ExtendableComponent
    {
        internal SQLType(global::DataSession e) : base(e)
        {
        }
    }
}
