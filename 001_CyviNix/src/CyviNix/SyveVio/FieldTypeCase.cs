namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies how the SQL Properties form converts the field type keyword case.
	/// </summary>
	public enum FieldTypeCase
	{
		/// <summary>
		/// Lowercase
		/// </summary>
		Lowercase,
		/// <summary>
		/// UPPERCASE
		/// </summary>
		Uppercase,
		/// <summary>
		/// Sentence
		/// </summary>
		Capitalize
	}

} // namespace CyviNix.SyveVio
