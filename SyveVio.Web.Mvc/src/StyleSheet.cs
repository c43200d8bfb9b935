/*
 * Style sheet resource item with a theme and skin IDs that start empty rather than null.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

public class StyleSheet : ResourceItem
{
    public string Theme { get; set; }
    public string[] SkinIDs { get; set; }

    public StyleSheet()
    {
        Theme = string.Empty;
        SkinIDs = new string[] {};
    }
}
