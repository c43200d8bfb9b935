namespace CyviNix.SyveVio
{
    /// <summary>
    /// This event is issued when the new user-defined join is created.
    /// You can prevent the event from occurring by setting the abort argument to true.
    /// This prevents the component from performing the creating operation.
    /// </summary>
    /// <param name="correspondingMetadataForeignKey">
    /// If the join should be added into the Metadata Structure as a foreign key (because the corresponding foreign key exists there and can conflict with it), we recommend to transmit this foreign key into the <see cref="QueryBuilder.AddUserJoin"/> method.
    /// </param>
    public delegate void LinkCreatingEventhandler
    (
        DataSource fromDataSource,
        MetadataField fromField,
        DataSource toDataSource,
        MetadataField toField,
        MetadataForeignKey correspondingMetadataForeignKey,
        ref bool abort
    );
}
