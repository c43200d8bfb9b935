using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;

/// <summary>
/// Represents json value obtained from a client side script.
/// </summary>
public class JSONScriptValue
{
    /// <summary>
    /// Get or set a script.
    /// </summary>
    public string JSScript { get; set; }

    /// <summary>
    /// Construct a new instance of class.
    /// </summary>
    public JSONScriptValue()
    { }

    /// <summary>
    /// Construct a new instance of a class with specified parameters.
    /// </summary>
    /// <param name="script">Javascript function which requires an evaluation in client side.</param>
    public JSONScriptValue(string script)
    {
        // The script text is kept as given and is not checked or escaped here. It is meant to be
        // evaluated on the client, not read as plain JSON data.
        JSScript = script;
    }
}
