/*
 * Suggestion entry for a MetadataField, tagged as a metadata-object suggestion in black, that
 * inserts its word and keeps the field for later lookup.
 */
using System.Drawing;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.Properties;

internal class FieldSuggestion : SuggestionItem
{
	private MetadataField field;
	public MetadataField Field
	{
		get
		{
			return this.field;
		}
		set
		{
			this.field = value;
		}
	}
	/// <summary>
	/// The getter always returns Resources.azc, so a value set here goes to base.Icon but is never
	/// read back.
	/// </summary>
	public override System.Drawing.Bitmap Icon
	{
		get
		{
			return Resources.azc;
		}
		set
		{
			base.Icon = value;
		}
	}
	public FieldSuggestion(string tag, string title, string word, MetadataField metadataField) : base(SuggestionObjectType.MetadataObject, tag, null, title, word, word, Color.Black)
	{
		this.field = metadataField;
		this.InsertText = word;
	}
}
