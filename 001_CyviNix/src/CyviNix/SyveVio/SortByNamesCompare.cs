/*
 * Orders MetadataObject items by FullName, using the first item's syntax provider to compare
 * qualified names; any other argument type fails the casts.
 */
using System.Windows.Forms;
using System.Collections;

namespace CyviNix.SyveVio
{
    public class SortByNamesCompare : IComparer
    {
        #region Compare
        int IComparer.Compare(object x, object y)
        {
            MetadataObject mo1 = (MetadataObject)x;
            MetadataObject mo2 = (MetadataObject)y;

            return mo1.SyntaxProvider.CompareQualifiedNames(mo1.FullName, mo2.FullName);
        }
        #endregion
    }
}
