/*
 * Holds one suggestion entry: its kind, display text, icon, description, tooltip, insert text and
 * highlight color, with the icon behind an overridable property.
 */
using System.Drawing;
using CyviNix.ExpressionEditor;




using CyviNix.SyveVio;
using CyviNix.SyveVio.Core;

internal class SuggestionItem
{
	public SuggestionItem(SuggestionObjectType objectType, string text, Bitmap icon, string description, string tooltip, string insertText, Color highlightColor)
	{
		this.ObjectType = objectType;
		this.Text = text;
		this.Description = description;
		this.Tooltip = tooltip;
		this.InsertText = insertText;
		this.HighlightColor = highlightColor;
		this.icon = icon;
	}

	/// <summary>
	/// Sets only Text, so ObjectType keeps the enum's zero value, the other strings and the icon
	/// stay null, and HighlightColor stays Color.Empty.
	/// </summary>
	public SuggestionItem(string text)
	{
		this.Text = text;
	}

	/// <summary>
	/// Icon representing database object
	/// </summary>
	public virtual Bitmap Icon
	{
		get
		{
			return this.icon;
		}
		set
		{
			this.icon = value;
		}
	}

#pragma warning disable 0649
	public SuggestionObjectType ObjectType;

	public string Text;
	public string Description;
	public string Tooltip;
	public string InsertText;
	public Color HighlightColor = Color.Empty;

	private Bitmap icon;
#pragma warning restore 0649
}
