namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQL keywords format.
	/// </summary>
	public enum KeywordFormat
	{
		/// <summary>
		/// First char of a keyword is upper, others are lower.
		/// </summary>
		FirstUpper,
		/// <summary>
		/// First and the rest chars of a keyword are upper.
		/// </summary>
		UpperCase,
		/// <summary>
		/// First and the rest chars of a keyword are lower.
		/// </summary>
		LowerCase,
	}

} // End of namespace CyviNix.SyveVio
