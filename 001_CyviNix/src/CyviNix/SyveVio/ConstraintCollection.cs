/*
 * An untyped ArrayList subtype adding no members of its own.
 */
using System.Collections;

namespace CyviNix.SyveVio
{
	internal class ConstraintCollection : ArrayList
	{
	}
}
