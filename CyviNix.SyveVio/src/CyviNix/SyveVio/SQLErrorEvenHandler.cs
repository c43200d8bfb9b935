namespace CyviNix.SyveVio
{
    /// <summary>
    /// This event is issued each time the SQL parsing fails and AQB cannot create the Query Structure.
    /// </summary>
    /// <param name="queryBuilder">The <see cref="QueryBuilder"/> object fires the event.</param>
    /// <param name="sql">The malformed SQL statement that can not be parsed.</param>
    /// <param name="error">The Error description.</param>
    /// <param name="errorToken">The exact token that causes the error.</param>
    /// <param name="errorTokenPos">The zero-based position of the malformed token, available via <see cref="Pos"/>.<see cref="Pos.pos">pos</see> field.</param>
    public delegate void SqlErrorEvenHandler(QueryBuilder queryBuilder, string sql, string error, string errorToken, Pos errorTokenPos);
}
