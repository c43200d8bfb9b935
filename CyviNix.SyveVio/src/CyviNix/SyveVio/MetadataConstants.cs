namespace CyviNix.SyveVio
{
	/// <summary>
	/// Texts used to build the metadata queries.
	/// </summary>
	internal static class MetadataConstants
	{
		/// <summary>
		/// Stands for each parameter of a procedure when its result fields are asked for.
		/// </summary>
		public const string ParamsQueryTemplatePlaceholderName = "NULL";

		/// <summary>
		/// Separates the parameters of a procedure call.
		/// </summary>
		public const string ParamsQueryTemplateSeparator = ", ";
	}
}
