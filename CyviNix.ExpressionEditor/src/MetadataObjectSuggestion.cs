/*
 * Suggestion entry wrapping a MetadataObject: the constructor tags it as a metadata-object
 * suggestion in black and uses the word as insert text. Its icon depends on the object's
 * MetadataType.
 */
using System.Drawing;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.Properties;

internal class MetadataObjectSuggestion : SuggestionItem
{
	private MetadataObject source;
	public MetadataObject Source
	{
		get
		{
			return this.source;
		}
		set
		{
			this.source = value;
		}
	}
	public override System.Drawing.Bitmap Icon
	{
		get
		{
			// Field, Table, Procedure and Function types each map to their own resource; a null
			// source or any other type falls back to base.Icon, which is also what the setter
			// changes.
			if (this.source != null)
			{
				switch (this.source.Type)
				{
					case MetadataType.Field:
						return Resources.bat;
					case MetadataType.Table:
						return Resources.baw;
					case MetadataType.Procedure:
						return Resources.bab;
					case MetadataType.Function:
						return Resources.bas;
				}
			}
			return base.Icon;
		}
		set
		{
			base.Icon = value;
		}
	}
	public MetadataObjectSuggestion(string tag, string title, string word, MetadataObject metadataObject) : base(SuggestionObjectType.MetadataObject, tag, null, title, word, word, Color.Black)
	{
		this.source = metadataObject;
		this.InsertText = word;
	}
}
