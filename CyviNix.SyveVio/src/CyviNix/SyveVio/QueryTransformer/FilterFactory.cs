namespace CyviNix.SyveVio.QueryTransformer
{
    /// <summary>
    /// Simplifies generating new instance of the <see cref="FilterConditionJunction" /> class.
    /// </summary>
    public class FilterFactory {
        /// <summary>
        /// Generates a new instance of the conjunction <see cref="FilterConditionJunction" /> class that has the <see cref="FilterConditionJunctionType.And" /> value of the <see cref="FilterConditionJunction.Operator" /> property.
        /// </summary>
        /// <returns>New <see cref="FilterConditionJunction" /> class instance.</returns>
        public static FilterConditionJunction Conjunction() {
            return new FilterConditionJunction(FilterConditionJunctionType.And);
        }

        /// <summary>
        /// Generates a new instance of the conjunction <see cref="FilterConditionJunction" /> class that has the <see cref="FilterConditionJunctionType.And" /> value of the <see cref="FilterConditionJunction.Operator" /> property.
        /// </summary>
        /// <returns>New <see cref="FilterConditionJunction" /> class instance.</returns>
        public static FilterConditionJunction And() {
            return Conjunction();
        }

        /// <summary>
        /// Generates a new instance of the disjunction <see cref="FilterConditionJunction" /> class that has the <see cref="FilterConditionJunctionType.Or" /> value of the <see cref="FilterConditionJunction.Operator" /> property.
        /// </summary>
        /// <returns>New <see cref="FilterConditionJunction" /> class instance.</returns>
        public static FilterConditionJunction Disjunction() {
            return new FilterConditionJunction(FilterConditionJunctionType.Or);
        }

        /// <summary>
        /// Generates a new instance of the disjunction <see cref="FilterConditionJunction" /> class that has the <see cref="FilterConditionJunctionType.Or" /> value of the <see cref="FilterConditionJunction.Operator" /> property.
        /// </summary>
        /// <returns>New <see cref="FilterConditionJunction" /> class instance.</returns>
        public static FilterConditionJunction Or() {
            return Disjunction();
        }
    }
}
