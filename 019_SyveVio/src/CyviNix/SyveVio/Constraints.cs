/*
 * Keeps constraint records, each with its own list of column entries, in untyped ArrayList
 * collections and finds a constraint by owner and name. Identifier matching goes through the SQL
 * context of the searched name.
 */
using System.Collections;

namespace CyviNix.SyveVio
{
	#region TConstraint
	internal class Constraint
	{
		public Constraint()
		{
		}
		
		public AstTokenIdentifier Owner;
		public AstTokenIdentifier Name;
		public string ConstraintType = string.Empty;
		public AstTokenIdentifier ROwner;
		public AstTokenIdentifier RName;
		
		/// <summary>
		/// Created once per constraint and never replaced, so callers fill it through Columns.
		/// </summary>
		private readonly ConstraintsColumnsList _columns = new ConstraintsColumnsList();
		public ConstraintsColumnsList Columns
		{
			get{return _columns;}
		}
	}

	#endregion

	#region ConstraintsList

	internal class ConstraintsList : ArrayList
	{
		/// <summary>
		/// Scans in order and returns the first match, or null; name must not be null.
		/// </summary>
		public Constraint FindConstraint(AstTokenIdentifier owner, AstTokenIdentifier name)
		{
			int i;
			Constraint constraint;

			for(i = 0; i < Count; i++)
			{
				// Every element must be a Constraint, or this cast throws.
				constraint = (Constraint)this[i];
				if(name.SQLContext.IsIdentifiersEqual(constraint.Name, name) && 
					name.SQLContext.IsIdentifiersEqual(constraint.Owner, owner))
					return constraint;
			}
			return null;
		}
	}

	#endregion

	#region TConstraintColumn

	internal class ConstraintColumn
	{
		public ConstraintColumn()
		{
		}
		public AstTokenIdentifier Owner;
		public AstTokenIdentifier Name;
		public AstTokenIdentifier TableName;
		public AstTokenIdentifier ColName;
		public int Pos = -1;
	}

	#endregion

	#region ConstraintsColumnList
	internal class ConstraintsColumnsList : ArrayList
	{
	}
	#endregion
}
