namespace CyviNix.SyveVio
{
    /// <summary>
    /// The flags describes the set of allowed operations with target metadata object.
    /// </summary>
    [System.Flags]
    public enum MetadataEditorOptions
    {
        /// <summary>
        /// It behaves as the flag that prevents of show the expand images into MetadataContainer control.
        /// </summary>
        HideStructurePane = 0x1,

        /// <summary>
        /// Doesn't show the Load Database button on the toolbar.
        /// </summary>
        HideLoadDatabaseButton = 0x2
    }
}
