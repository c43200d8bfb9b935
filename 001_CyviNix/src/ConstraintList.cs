/*
 * Finds the first Constraint matching both name and parent name, comparing with the searched
 * name's SQL context rules.
 */
using System.Collections;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class ConstraintList : ArrayList
{
	public Constraint FindConstraint(AstTokenIdentifier parentName, AstTokenIdentifier name)
	{
        Constraint constraint;
		int index = 0;
		while (true)
		{
			if (index >= Count)
			{
				// Reached on an empty list or when no item matches.
				return null;
			}
			constraint = (Constraint)this[index];
			if (name.SQLContext.IsIdentifiersEqual(constraint.Name, name))
			{
				if (name.SQLContext.IsIdentifiersEqual(constraint.ParentName, parentName))
				{
					break;
				}
			}
			index++;
		}
		return constraint;
	}
}
}
