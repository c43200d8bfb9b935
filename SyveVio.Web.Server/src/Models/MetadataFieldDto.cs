/*
 * Copies a metadata field's names, type, size, key and nullability flags, and descriptions into a
 * serializable form, and builds a size label. The guid is taken from the session HashStore under
 * the MetaData or UserData kind, chosen by isMetaData.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
	public class MetadataFieldDto
	{
		public string AltName;
		public string Expression;
		public string FieldTypeName;
		public Guid? Guid;
		public bool IsSelected;
		public string LongDescription;
		public string NameStr;
		public string NameFull;
		public string NameStrNotQuoted;
		public bool Nullable;
		public int Precision;
		public bool PrimaryKey;
		public bool NotPrimaryKey;
		public bool ReadOnly;

		public bool IsUserField;

		public int Scale;
		public string ShortDescription;
		public string SizeStr { get; set; }
		public long Size;

		[JsonIgnore]
		public MetadataField Src;

		public MetadataFieldDto()
		{
			Guid = null;
		}

		/// <summary>
		/// Registers the field's guid under the UserData kind.
		/// </summary>
		public MetadataFieldDto(MetadataField f, bool isFieldSelected) : this(f, isFieldSelected, false)
		{ }

		public MetadataFieldDto(MetadataField f, bool isFieldSelected, bool isMetaData) : this()
		{

			// A null field yields an object with a null Guid and default values.
			if (f == null)
			{
				return;
			}

			 
			Src = f;
			Guid = SessionStore.Current.HashStore.GetGuid(f, isMetaData ? HashStoreType.MetaData : HashStoreType.UserData);
			NameStr = f.GetQualifiedNameSQL(f.Parent, f.SQLContext.SQLBuilderExpression);
			NameStrNotQuoted = f.GetQualifiedNameSQL(f.Parent, f.SQLContext.SQLBuilderExpressionNonQuoted);
			NameFull = f.NameFull;

			// Falls back to the field type enum's name when no type name text is present.
			FieldTypeName = !string.IsNullOrEmpty(f.FieldTypeName) ? f.FieldTypeName : f.FieldType.ToString();
			Size = f.Size;
			Precision = f.Precision;
			Scale = f.Scale;
			PrimaryKey = f.PrimaryKey;
			NotPrimaryKey = !f.PrimaryKey;
			Nullable = f.Nullable;
			ReadOnly = f.ReadOnly;
			ShortDescription = f.Description;
			LongDescription = f.Description;
			AltName = f.AltName;
			Expression = f.Expression;

			IsSelected = isFieldSelected;
			IsUserField = f.Type == MetadataType.UserField;

			// Precision 10 and scale 2 give "10,2". Otherwise, when the provider does not report
			// the type as fixed-size, a positive size gives its digits and -1 gives "MAX". Other
			// sizes, or no provider, leave SizeStr null.
			if (IsVariablePrecisionType(f))
			{
				SizeStr = f.Precision.ToString(CultureInfo.InvariantCulture);
				SizeStr += ",";
				SizeStr += f.Scale.ToString(CultureInfo.InvariantCulture);
			}
			else if (IsFixedSizeType(f))
			{
				if (f.Size > 0)
				{
					SizeStr = f.Size.ToString(CultureInfo.InvariantCulture);
				}
				else if (f.Size == -1)
				{
					SizeStr = "MAX";
				}
			}
		}

		private bool IsVariablePrecisionType(MetadataField f)
		{
			// A precision of 0 never counts as variable precision.
			return f.Precision != 0 && f.SQLContext.SyntaxProvider != null && f.SQLContext.SyntaxProvider.IsVariablePrecisionType(f.FieldTypeName);
		}

		private bool IsFixedSizeType(MetadataField f)
		{
			return f.SQLContext.SyntaxProvider != null && !f.SQLContext.SyntaxProvider.IsFixedSizeType(f.FieldTypeName);
		}
	}
}
