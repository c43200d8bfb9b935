using System;
using System.Globalization;

namespace CyviNix.SyveVio
{
    public static partial class Helpers
    {
        /// <summary>
        /// Returns the text form in which a value of an AST node field is written to XML:
        /// invariant culture, booleans as "true"/"false", null as an empty string.
        /// </summary>
        internal static object TransformNodeValue(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is bool)
                return (bool)value ? "true" : "false";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
