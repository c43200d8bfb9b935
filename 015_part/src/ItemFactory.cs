/*
 * Factory callback that builds a ComparerHost from a given Context.
 */
using System.Xml.XPath;

internal delegate ComparerHost ItemFactory(Context context);
