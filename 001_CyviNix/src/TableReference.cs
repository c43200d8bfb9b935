/*
 * Holds a table name and an optional alias. ToString joins them with a dot, so Orders and o give
 * Orders.o, and it returns the table alone when the alias is null or empty.
 */
using System;
namespace CyviNix.SyveVio
{

internal class TableReference
{
	public string Table;
	public string Alias;

	public TableReference(string aTable)
	{
		Table = aTable;
		Alias = null;
	}

	public TableReference(string aTable, string aAlias)
	{
		Table = aTable;
		Alias = aAlias;
	}

	public override string ToString()
	{
		if (Table != "" && !String.IsNullOrEmpty(Alias))
			return Table + "." + Alias;
		else
			return Table;
	}
}
}
