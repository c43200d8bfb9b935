/*
 * Keeps constraint records in untyped ArrayList collections, each constraint owning a list of its
 * columns, and finds a constraint by table and schema with a linear search.
 */
using System.Collections;
using System.Data;

namespace CyviNix.SyveVio
{
	internal class Constraint
	{
		public AstTokenIdentifier Schema;
		public AstTokenIdentifier Table;
		public string ConstraintType;
		public AstTokenIdentifier Database;
		public AstTokenIdentifier Owner;
		
		/// <summary>
		/// Created along with each constraint and never reassigned, so ConstraintColumns never
		/// returns null.
		/// </summary>
		private readonly ConstraintsColumnsList m_ConstraintColumns = new ConstraintsColumnsList();

		public ConstraintsColumnsList ConstraintColumns
		{
			get
			{
				return m_ConstraintColumns;
			}
		}
	}

	internal class ConstraintsList :
		ArrayList
	{
		/// <summary>
		/// Returns the first match in list order, or null if none matches. Identifiers are compared
		/// through the table token's SQLContext, so table must be non-null.
		/// </summary>
		public Constraint FindConstraint(AstTokenIdentifier schema, AstTokenIdentifier table)
		{
			for (int i = 0; i < Count; i++)
			{
				Constraint constraint = (Constraint)this[i];
				if (table.SQLContext.IsIdentifiersEqual(constraint.Table, table) &&
					table.SQLContext.IsIdentifiersEqual(constraint.Schema, schema))
					return constraint;
			}

			return null;
		}
	}

	internal class ConstraintColumn
	{
		public AstTokenIdentifier PrimaryColumn;
		public AstTokenIdentifier PrimarySchema;
		public AstTokenIdentifier PrimaryTable;
		public AstTokenIdentifier ForeignTable;
		public int Reference;
	}

	/// <summary>
	/// Untyped, so callers cast each item when reading it.
	/// </summary>
	internal class ConstraintsColumnsList :
		ArrayList
	{
	}
}
