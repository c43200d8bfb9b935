namespace CyviNix.SyveVio
{
	/// <summary>
	/// Messages of the metadata lists.
	/// </summary>
	internal static class Strings
	{
		public const string CollectionAlreadyContainsParent = "The metadata item belongs to another metadata list.";

		/// <summary>
		/// Unlike NamespaceNotFound this has no placeholder; it ends in a separator, so text is
		/// appended.
		/// </summary>
		public const string CircularLinksInVirtualObject = "Circular links in the virtual object: ";

		public const string NamespaceNotFound = "Namespace \"{0}\" is not found.";
	}
}
