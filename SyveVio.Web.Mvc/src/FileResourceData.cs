/// <summary>
/// Represents a file resource.
/// </summary>
public class FileResourceData : ResourceData
{
    private string url;

    /// <summary>
    /// Get resource file path.
    /// </summary>
    public string Url
    {
        get { return url; }
    }

    /// <summary>
    /// Get unique string identifier of the resource.
    /// </summary>
    public override string Key
    {
        // The path itself is the key, so two resources with the same path string get the same key.
        get { return Url; }
    }

    /// <summary>
    /// Construct a new instance of the class.
    /// </summary>
    /// <param name="url">Relative or absolute resource file path.</param>
    public FileResourceData(string url)
    {
        // The path is kept exactly as given. A relative and an absolute path to one file therefore
        // give different keys.
        this.url = url;
    }
}
