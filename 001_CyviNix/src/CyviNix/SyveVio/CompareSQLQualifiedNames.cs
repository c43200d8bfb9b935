/*
 * Sorts SQLQualifiedName objects through the non-generic IComparer by casting both arguments and
 * delegating to the first name's SQLContext.
 */
using System.Collections;

namespace CyviNix.SyveVio
{
	public class CompareSQLQualifiedNames : IComparer
	{
		int IComparer.Compare(object x, object y)
		{
			SQLQualifiedName qnameX = (SQLQualifiedName)x;
			SQLQualifiedName qnameY = (SQLQualifiedName)y;
			return qnameX.SQLContext.CompareQualifiedNames(qnameX, qnameY);
		}
	}
}
