namespace CyviNix.SyveVio
{
	/// <summary>
	/// Captions the factory's controls read by name and no file declares.
	/// </summary>
	internal static class Base
	{
		/// <summary>The caption of the tree view's single (hidden) column.</summary>
		internal const string SourceTable = "Source table";
	}
}
