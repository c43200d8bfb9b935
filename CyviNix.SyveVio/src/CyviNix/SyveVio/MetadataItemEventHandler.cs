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

    /// <summary>
    /// Called before and after the metadata of the given types is loaded for an item of the container.
    /// </summary>
    /// <param name="sender">The <see cref="MetadataContainer"/> that loads the metadata.</param>
    /// <param name="item">The item whose child items are loaded.</param>
    /// <param name="loadTypes">The types of the child items being loaded.</param>
    public delegate void ItemMetadataLoadEventHandler(MetadataContainer sender, MetadataItem item, MetadataType loadTypes);

    /// <summary>
    /// Called for each loaded item; setting <paramref name="include"/> to false leaves the item out.
    /// </summary>
    /// <param name="sender">The <see cref="MetadataContainer"/> that loads the metadata.</param>
    /// <param name="item">The loaded item.</param>
    /// <param name="include">Whether the item is kept.</param>
    public delegate void FilterMetadataItemEventHandler(MetadataContainer sender, MetadataItem item, ref bool include);
}
