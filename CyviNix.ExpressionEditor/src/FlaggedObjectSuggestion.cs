/*
 * Metadata-object suggestion that carries a settable Flagged value and reuses the base constructor
 * unchanged; its icon getter always returns Resources.ays, while a set value goes only to
 * base.Icon.
 */
using System.Drawing;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor.Properties;

internal class FlaggedObjectSuggestion : MetadataObjectSuggestion
{
	private bool flagged;

	public bool Flagged
	{
		get
		{
			return this.flagged;
		}

		set
		{
			this.flagged = value;
		}
	}

	public FlaggedObjectSuggestion(string tag, string title, string word, MetadataObject metadataObject) : base(tag, title, word, metadataObject)
	{
	}

	public override System.Drawing.Bitmap Icon
	{
		get { return Resources.ays; }
		set { base.Icon = value; }
	}
}
