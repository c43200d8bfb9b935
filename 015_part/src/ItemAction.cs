/*
 * Callback that acts on a ComparerHost and returns nothing.
 */
using System.Xml.XPath;

internal delegate void ItemAction(ComparerHost host);
