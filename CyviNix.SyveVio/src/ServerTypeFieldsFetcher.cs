/*
 * Reads the integer in the current row's ServerTypeField column and splits it. The low eight bits
 * choose a type name in CalcTypeOnServer, and bit 0x100 drives GetNullable.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class ServerTypeFieldsFetcher : MetadataFieldsFetcherFromQuery
{
	public ServerTypeFieldsFetcher(BaseSQLContext sqlContext)
		: base(sqlContext)
	{
	}

	protected override object GetNullable()
	{
		// Returns true whenever bit 0x100 is set. For example, 258 (0x102) gives true and 2 gives
		// false.
		return (Convert.ToInt32(DataReader[ServerTypeField]) & 0x100) > 0;
	}

	protected override string CalcTypeOnServer()
	{
		// Masking with 0xff drops the flag bits, so 258 still maps to INTEGER. Codes from 22 to
		// 255 return an empty string.
		switch (Convert.ToInt32(DataReader[ServerTypeField]) & 0xff)
		{
			case 0:
				return "CHAR";
			case 1:
				return "SMALLINT";
			case 2:
				return "INTEGER";
			case 3:
				return "FLOAT";
			case 4:
				return "SMALLFLOAT";
			case 5:
				return "DECIMAL";
			case 6:
				return "SERIAL";
			case 7:
				return "DATE";
			case 8:
				return "MONEY";
			case 9:
				return "NULL";
			case 10:
				return "DATETIME";
			case 11:
				return "BYTE";
			case 12:
				return "TEXT";
			case 13:
				return "VARCHAR";
			case 14:
				return "INTERVAL";
			case 15:
				return "NCHAR";
			case 16:
				return "NVARCHAR";
			case 17:
				return "INT8";
			case 18:
				return "SERIAL8";
			case 19:
				return "SET";
			case 20:
				return "MULTISET";
			case 21:
				return "LIST";
			default:
				return "";
		}
	}
}
}
