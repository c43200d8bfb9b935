namespace CyviNix.SyveVio
{
	using System;

	/// <summary>
	/// Enumerates MySQL SELECT statement options.
	/// </summary>
	[Flags]
	public enum MySQLSubQuerySelectOption
	{
		/// <summary>
		/// HIGH_PRIORITY.
		/// </summary>
		HighPriority = 0x01,
		/// <summary>
		/// STRAIGHT_JOIN.
		/// </summary>
		StraightJoin = 0x02,
		/// <summary>
		/// SQL_SMALL_RESULT.
		/// </summary>
		SQLSmallResult = 0x04,
		/// <summary>
		/// SQL_BIG_RESULT.
		/// </summary>
		SQLBigResult = 0x08,
		/// <summary>
		/// SQL_BUFFER_RESULT.
		/// </summary>
		SQLBufferResult = 0x10,
		/// <summary>
		/// SQL_CACHE.
		/// </summary>
		SQLCache = 0x20,
		/// <summary>
		/// SQL_NO_CACHE.
		/// </summary>
		SQLNoCache = 0x40,
		/// <summary>
		/// SQL_CALC_FOUND_ROWS.
		/// </summary>
		SQLCalcFoundRows = 0x80
	}
}
