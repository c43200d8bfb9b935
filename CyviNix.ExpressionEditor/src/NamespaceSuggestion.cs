/*
 * Suggestion entry wrapping a MetadataNamespace whose icon depends on the namespace type.
 */
using System.Drawing;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.Properties;

internal class NamespaceSuggestion : SuggestionItem
{
	private MetadataNamespace metadataNamespace;

	public MetadataNamespace Namespace
	{
		get
		{
			return this.metadataNamespace;
		}
		set
		{
			this.metadataNamespace = value;
		}
	}

	/// <summary>
	/// Unlike the field and object suggestions, this passes null where those pass the word a second
	/// time and does not set InsertText.
	/// </summary>
	public NamespaceSuggestion(string tag, string title, string word, MetadataNamespace metadataNamespace) : base(SuggestionObjectType.MetadataObject, tag, null, title, word, null, Color.Black)
	{
		this.metadataNamespace = metadataNamespace;
	}

	public override System.Drawing.Bitmap Icon
	{
		get
		{
			// Schema and Database get their own resources; a null namespace or any other type uses
			// base.Icon, the only value the setter affects.
			if (this.metadataNamespace != null)
			{
				switch (this.metadataNamespace.Type)
				{
					case MetadataType.Schema:
						return Resources.ayx;
					case MetadataType.Database:
						return Resources.bae;
				}
			}
			return base.Icon;
		}
		set
		{
			base.Icon = value;
		}
	}
}
