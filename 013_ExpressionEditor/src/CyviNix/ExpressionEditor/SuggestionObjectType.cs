using System;

namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// Specifies the type of objects which are shown in the list box of the intellisense. 
	/// </summary>
	[Flags]
	public enum SuggestionObjectType
	{
		/// <summary>
		/// None types of objects are shown.
		/// </summary>
		None = 0x0000,
		/// <summary>
		/// Keywords types are shown.
		/// </summary>
		Keyword = 0x0001,
		/// <summary>
		/// Function types are shown.
		/// </summary>
		Function = 0x0002,
		/// <summary>
		/// Metadata objects types are shown.
		/// </summary>
		MetadataObject = 0x004,
		/// <summary>
		/// Alias types are shown.
		/// </summary>
		Alias = 0x008,
		/// <summary>
		/// All types of objects are shown.
		/// </summary>
		All = 0x000F
	}
}
