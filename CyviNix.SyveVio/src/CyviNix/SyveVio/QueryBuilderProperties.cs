using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Defines the type of the QueryBuilder.
    /// </summary>
    [Flags]
    public enum QueryBuilderProperties
    {
        /// <summary>
        /// Instance of a StandAloneQueryBuilder class.
        /// </summary>
        NonVisual = 0x1,

        /// <summary>
        /// Instance of the UIPart class.
        /// </summary>
        Visual = 0x2,

        /// <summary>
        /// Instance of a Builder class.
        /// </summary>
        SqlBuilder = 0x4,
    }
}
