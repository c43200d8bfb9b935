namespace CyviNix.SyveVio
{
    /// <summary>
    /// Specifies the type of expression, that contains AggregateStar expression with star, that should be replaced
    /// </summary>
    public enum GroupByType
    {
        /// <summary>
        /// Represents result column expression
        /// </summary>
        Expression,
        /// <summary>
        /// Represents group by expression
        /// </summary>
        GroupBy,
        /// <summary>
        /// Represents having expression
        /// </summary>
        Having,
        /// <summary>
        /// Represents where expression
        /// </summary>
        Where,
        /// <summary>
        /// Represents aggregate function expression with star parameter
        /// </summary>
        AggregateStar,
        /// <summary>
        /// Represents aggregate function expression
        /// </summary>
        Aggregate
    };
}
