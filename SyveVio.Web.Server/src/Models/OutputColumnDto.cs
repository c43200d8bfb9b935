/*
 * Serializable snapshot of an output column's name and DbType, with two derived classifications.
 * Kind groups the DbType into string, fractional or integer number, boolean, date, date-time or
 * time, with Unknown for the rest. ValueKind collapses Kind further into text, numeric, date or
 * boolean field kinds.
 */
using System.Data;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class OutputColumnDto
    {
        public DbType FieldType;
        public string Name;

        /// <summary>
        /// A null column leaves Name null and FieldType at DbType's zero member, AnsiString, so
        /// Kind reads String and ValueKind reads Text.
        /// </summary>
        public OutputColumnDto(QueryTransformer.OutputColumn column)
        {
            if (column != null)
            {
                Name = column.Name;
                FieldType = column.DataType;
            }
        }

        /// <summary>
        /// Same table as CriteriaBuilderDto.GetKind; Binary and Guid count as String, and unlisted
        /// types such as Object give Unknown.
        /// </summary>
        public KindOfType Kind
        {
            get
            {
                switch (FieldType)
                {
                    //available string db types
                    case DbType.AnsiString:
                    case DbType.String:
                    case DbType.AnsiStringFixedLength:
                    case DbType.StringFixedLength:
                    case DbType.Xml:
                    case DbType.Binary:
                    case DbType.Guid:
                        return KindOfType.String;
                    // available int or decimal db types
                    case DbType.Currency:
                    case DbType.Decimal:
                    case DbType.Double:
                    case DbType.Single:
                        return KindOfType.NumericFrac;
                    // available int or decimal db types
                    case DbType.Byte:
                    case DbType.Int16:
                    case DbType.Int32:
                    case DbType.Int64:
                    case DbType.SByte:
                    case DbType.UInt16:
                    case DbType.UInt32:
                    case DbType.UInt64:
                    case DbType.VarNumeric:
                        return KindOfType.NumericInt;
                    // available bool
                    case DbType.Boolean:
                        return KindOfType.Boolean;
                    // available datetime
                    case DbType.Date:
                        return KindOfType.Date;
                    case DbType.DateTime:
                    case DbType.DateTime2:
                    case DbType.DateTimeOffset:
                        return KindOfType.DateTime;
                    case DbType.Time:
                        return KindOfType.Time;
                    default:
                        {
                            return KindOfType.Unknown;
                        }
                }
            }
        }
        /// <summary>
        /// Date, Time and DateTime all become Date, and Unknown falls back to Text; for example
        /// DbType.Object gives Unknown and then Text.
        /// </summary>
        public KindOfField ValueKind
        {
            get
            {
                switch (Kind)
                {
                    case KindOfType.String:
                        return KindOfField.Text;
                    case KindOfType.NumericFrac:
                    case KindOfType.NumericInt:
                        return KindOfField.Numeric;
                    case KindOfType.Date:
                    case KindOfType.Time:
                    case KindOfType.DateTime:
                        return KindOfField.Date;
                    case KindOfType.Boolean:
                        return KindOfField.Boolean;
                    default:
                        return KindOfField.Text;
                }
            }
        }
    }
}
