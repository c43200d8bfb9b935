namespace CyviNix.SyveVio
{
	using System;

	/// <summary>
	/// Identifier case sensitivity type
	/// </summary>
	[Flags]
	public enum IdentCaseSensitivity
	{
		/// <summary>
		/// Both pasrer and generator are insensitive
		/// </summary>
		Insensitive = 0x00,
		/// <summary>
		/// Parser is case sensitive but generator is converting idents to upper case
		/// </summary>
		SensitiveUpperCase = 0x01,
		/// <summary>
		/// Parser is case sensitive but generator is converting idents to lowercase.
		/// </summary>
		SensitiveLowerCase = 0x02
	}
}
