namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void SqlErrorEvenHandler(object sender, string sql, string error, string errorToken, Pos errorTokenPos);
}
