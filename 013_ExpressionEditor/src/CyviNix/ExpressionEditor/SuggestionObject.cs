/*
 * Entries for a suggestion list, each holding a key, display text, text to insert, tooltip, color
 * and image. Subclasses override Image to pick an icon by kind of entry. MetadataSuggestionObject
 * chooses one by the runtime type of its MetadataObject and otherwise falls back to the stored
 * image. The alias, field, database and schema entries always return a fixed resource, so their
 * setters store a value the getter never reads. Metadata and field entries use the inserted text
 * as their tooltip.
 */
using System.Drawing;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor.Properties;

namespace CyviNix.ExpressionEditor
{
	internal class SuggestionObject
	{
		public string Key;
		public string DisplayString;
		public string Tooltip;
		public string StringToInsert;

		private Bitmap _image;
		/// <summary>
		/// Stays Color.Empty when only the key constructor is used.
		/// </summary>
		public Color Color = Color.Empty;

		public SuggestionObject(string key, Bitmap image, string displayString, string stringToInsert, string tooltip, Color color)
		{
			Key = key;
			DisplayString = displayString;
			StringToInsert = stringToInsert;
			Tooltip = tooltip;
			Color = color;
			_image = image;
		}

		/// <summary>
		/// Leaves the strings and image null and Color empty.
		/// </summary>
		public SuggestionObject(string key)
		{
			Key = key;
		}

		public virtual Bitmap Image
		{
			get { return _image; }
			set { _image = value; }
		}
	}

	internal class MetadataSuggestionObject : SuggestionObject
	{
		private MetadataObject _metadataObject;

		public MetadataObject MetadataObject
		{
			get { return _metadataObject; }
			set { _metadataObject = value; }
		}

		public override Bitmap Image
		{
			get
			{
				// The first matching type wins; a null object or any other type falls back to the
				// stored image, which the constructor sets to null.
				if (_metadataObject != null)
				{
					if (_metadataObject is MetadataTable)
						return Resources.Table_16x16;
					if (_metadataObject is MetadataView)
						return Resources.View_16x16;
					if (_metadataObject is MetadataProcedure)
						return Resources.Procedure_16x16;
					if (_metadataObject is MetadataSynonym)
						return Resources.ImgSynonym;
				}
				return base.Image;
			}
			set
			{
				base.Image = value;
			}
		}

		/// <summary>
		/// The base receives a null image and stringToInsert as the tooltip; the body assigns the
		/// tooltip again.
		/// </summary>
		public MetadataSuggestionObject(string key, string displayString, string stringToInsert, MetadataObject metadataObject) : base(key, null, displayString, stringToInsert, stringToInsert, Color.Black)
		{
			_metadataObject = metadataObject;
			Tooltip = stringToInsert;
		}
	}

	internal class MetadataAliasSuggestionObject : MetadataSuggestionObject
	{
		/// <summary>
		/// Only stored and returned here; nothing in this class reads it.
		/// </summary>
		private bool _isrenamed;

		public bool IsRenamed
		{
			get { return _isrenamed; }
			set { _isrenamed = value; }
		}

		public MetadataAliasSuggestionObject(string key, string displayString, string stringToInsert, MetadataObject metadataObject) : base(key, displayString, stringToInsert, metadataObject)
		{}

		public override Bitmap Image
		{
			get
			{
				// Always the alias icon, whatever MetadataObject holds.
				return Resources.TableAlias;
			}
			set
			{
				base.Image = value;
			}
		}
	}

	internal class MetadataFieldSuggestionObject : SuggestionObject
	{
		private MetadataField _metadataField;

		public MetadataField MetadataField
		{
			get { return _metadataField; }
			set { _metadataField = value; }
		}

		public override Bitmap Image
		{
			get
			{
				// Always the field icon; the stored image is ignored.
				return Resources.MetadataField;
			}
			set
			{
				base.Image = value;
			}
		}

		public MetadataFieldSuggestionObject(string key, string displayString, string stringToInsert, MetadataField metadataField) : base(key, null, displayString, stringToInsert, stringToInsert, Color.Black)
		{
			_metadataField = metadataField;
			Tooltip = stringToInsert;
		}
	}

	internal class DatabaseSuggestionObject : SuggestionObject
	{
		/// <summary>
		/// Database and schema entries pass a null tooltip.
		/// </summary>
		public DatabaseSuggestionObject(string key, string displayString, string stringToInsert) : base(key, null, displayString, stringToInsert, null, Color.Black)
		{}

		public override Bitmap Image
		{
			get
			{
				return Resources.Database_16x16;
			}
			set
			{
				base.Image = value;
			}
		}	
	}

	internal class SchemaSuggestionObject : SuggestionObject
	{
		public SchemaSuggestionObject(string key, string displayString, string stringToInsert) : base(key, null, displayString, stringToInsert, null, Color.Black)
		{}

		public override Bitmap Image
		{
			get
			{
				return Resources.Normal;
			}
			set
			{
				base.Image = value;
			}
		}	
	}
}
