namespace CyviNix.SyveVio.QueryTransformer
{
    /// <summary>
    /// The type of junction that is used when several criteria were combined into a query.
    /// </summary>
    public enum FilterConditionJunctionType
    {
        /// <summary>
        /// Any criteria junction. The query will retrieve all rows that match any of the search criteria.
        /// </summary>
        Or = 1,

        /// <summary>
        /// Any criteria junction. The query will retrieve all rows that match any of the search criteria.
        /// </summary>
        Any = Or,

        /// <summary>
        /// All criteria junction. The query will retrieve all rows that match all of the search criteria.
        /// </summary>
        And = 3,

        /// <summary>
        /// All criteria junction. The query will retrieve all rows that match all of the search criteria.
        /// </summary>
        All = And,
    }

    /// <summary>
    /// Defines the main rule for the output columns choosing.
    /// </summary>
    public enum QueryTransformerSelectMode
    {
        /// <summary>
        /// Default mode will output only selected columns without set quantifier clause.
        /// </summary>
        Default,

        /// <summary>
        /// All mode will output all columns (SELECT ... AS *). If no columns are selected, all columns as SELECT's output.
        /// </summary>
        All,

        /// <summary>
        /// Distinct mode is similar to a <see cref="Default"/> mode, but will also add a SET QUANTIFIER and pass only
        /// distinct results.
        /// </summary>
        Distinct,
    }
}
