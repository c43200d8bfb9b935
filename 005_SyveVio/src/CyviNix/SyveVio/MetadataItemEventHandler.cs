namespace CyviNix.SyveVio
{
    /// <summary>
    /// The event handler for <see cref="MetadataField"/> events.
    /// </summary>
    /// <param name="metadataItemSender">The <see cref="MetadataField"/> owner instance.</param>
    /// <param name="metadataItem">The <see cref="MetadataField"/> instance fired the event.</param>
    public delegate void MetadataItemEventHandler(MetadataItem metadataItemSender, MetadataItem metadataItem);

    /// <summary>
    /// Called after the item of the metadata structure was inserted.
    /// </summary>
    /// <param name="item">The metadata structure item that causes occurring of the event.</param>
    public delegate void MetadataStructureItemNotification(MetadataStructureItem item);
}
