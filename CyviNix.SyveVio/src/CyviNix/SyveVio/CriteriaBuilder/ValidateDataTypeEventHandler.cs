/*
 * Handler gets a column name and may replace its DbType through the ref argument.
 */
namespace CyviNix.SyveVio.CriteriaBuilder
{
    public delegate void ValidateDataTypeEventHandler(string columnName, ref System.Data.DbType dataType);
}
