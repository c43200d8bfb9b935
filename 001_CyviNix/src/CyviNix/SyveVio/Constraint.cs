/*
 * Holds a constraint's names, expression text and referenced table and column, plus a nested
 * collection of constraints.
 */
namespace CyviNix.SyveVio
{
	internal class Constraint
	{
		public AstTokenIdentifier ParentName;
		public AstTokenIdentifier Name;
		public string Expression;
		public AstTokenIdentifier ReferencedTable;
		public AstTokenIdentifier ReferencedColumn;
        public ConstraintCollection Constraints
        {
            get
            {
                return this.constraints;
            }
        }
        /// <summary>
        /// Initialized here, so Constraints is never null.
        /// </summary>
        private ConstraintCollection constraints = new ConstraintCollection();
	}
}
