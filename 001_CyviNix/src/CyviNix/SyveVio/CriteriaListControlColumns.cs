/*
 * Assigns fixed integer positions 0 through 9 to ten columns of a criteria list, so code can name
 * a column instead of using a raw number.
 */
namespace CyviNix.SyveVio {
    /// <summary>
    /// Values are explicit, consecutive and start at zero, so casting a member to int gives a
    /// zero-based index.
    /// </summary>
    public enum CriteriaListControlColumns : int {

        /// Output -> 0
        Output = 0,

        /// Expression -> 1
        Expression = 1,

        /// Aggregate -> 2
        Aggregate = 2,

        /// Alias -> 3
        Alias = 3,

        /// SortType -> 4
        SortType = 4,

        /// SortOrder -> 5
        SortOrder = 5,

        /// Grouping -> 6
        Grouping = 6,

        /// GroupingType -> 7
        GroupingType = 7,

        /// ConditionType -> 8
        ConditionType = 8,

        /// Condition -> 9
        Condition = 9,
    }
}
