/*
 * Describes one stored procedure or function parameter: its native type name, its DbType, size,
 * precision, scale and direction. Each property setter does nothing when the value is unchanged;
 * otherwise it stores the value and reports the change inside an update region. Assign copies all
 * of these values from another parameter, and WriteXMLNode and ReadXMLNode store them as
 * attributes of one element, with description and user data as child elements.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Data;
using System.Xml;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Contains MetadataParameter description
	/// </summary>
	public class MetadataParameter : MetadataItem
	{
		/// <summary>
		/// Defaults to an empty string, so the native type name is left out of the XML until it is
		/// set.
		/// </summary>
		String FDataTypeName = "";
		/// <summary>
		/// Starts as DbType.Object and ParameterDirection.Input; both are always written to XML, so
		/// they round-trip even when unchanged.
		/// </summary>
		DbType FDataType = DbType.Object;
		Int32 FSize;
		Int32 FPrecision;
		Int32 FScale;
		ParameterDirection FDirection = ParameterDirection.Input;

		[Description("Native server data type name")]
		public String DataTypeName
		{
			get
			{
				return FDataTypeName;
			}
			set
			{
				SetDataTypeName(value);
			}
		}
		
		public DbType DataType
		{
			get
			{
				return FDataType;
			}
			set
			{
				SetDataType(value);
			}
		}

		public Int32 Size
		{
			get
			{
				return FSize;
			}
			set
			{
				SetSize(value);
			}
		}

		public Int32 Precision
		{
			get
			{
				return FPrecision;
			}
			set
			{
				SetPrecision(value);
			}
		}

		public Int32 Scale
		{
			get
			{
				return FScale;
			}
			set
			{
				SetScale(value);
			}
		}

		public ParameterDirection Direction
		{
			get
			{
				return FDirection;
			}
			set
			{
				SetDirection(value);
			}
		}

		public MetadataParameter(MetadataList parentList) : base(parentList, MetadataType.Parameter)
		{
		}
		
        /// <summary>
		/// Assigns data from another MetadataParameter
		/// </summary>
		/// <param name="source">Another MetadataParameter</param>
		public override void Assign(Object source)
		{
			var p = source as MetadataParameter;

			if (p != null)
			{
				using (GetUpdateRegion())
				{
					// The base copy runs first, and then each value passes through its setter, so
					// only values that actually differ report an update.
					base.Assign(source);
					DataTypeName = p.DataTypeName;
					DataType = p.DataType;
					Size = p.Size;
					Precision = p.Precision;
					Scale = p.Scale;
					Direction = p.Direction;
				}
			}
			else
				base.Assign(source);
		}

		protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
		{
			return new MetadataParameter(parentList);
		}

		private void SetDataTypeName(String Value)
		{
			if (FDataTypeName != Value)
			{
				using (GetUpdateRegion())
				{
					FDataTypeName = Value;
					NotifyUpdated();
				}
			}
		}

		private void SetDataType(DbType Value)
		{
			if (FDataType != Value)
			{
				using (GetUpdateRegion())
				{
					FDataType = Value;
					NotifyUpdated();
				}
			}
		}

		private void SetDirection(ParameterDirection Value)
		{
			if (FDirection != Value)
			{
				using (GetUpdateRegion())
				{
					FDirection = Value;
					NotifyUpdated();
				}
			}
		}

		private void SetPrecision(Int32 Value)
		{
			if (FPrecision != Value)
			{
				using (GetUpdateRegion())
				{
					FPrecision = Value;
					NotifyUpdated();
				}
			}
		}

		private void SetScale(Int32 Value)
		{
			if (FScale != Value)
			{
				using (GetUpdateRegion())
				{
					FScale = Value;
					NotifyUpdated();
				}
			}
		}

		private void SetSize(Int32 Value)
		{
			if (FSize != Value)
			{
				using (GetUpdateRegion())
				{
					FSize = Value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Writes XML representation of the item to the XmlWriter
		/// </summary>
		/// <param name="writer">XML writer to write the item to</param>
		public override void WriteXMLNode(XmlWriter writer, System.Collections.Generic.ICollection<MetadataItem> itemsToSave = null)
		{
			writer.WriteStartElement(Type.ToString().ToLower());
			
			if (!String.IsNullOrEmpty(Name))
				writer.WriteAttributeString(Constants.AttributeNameAttribute, Name);
			
			if (!String.IsNullOrEmpty(AltName))
				writer.WriteAttributeString(Constants.AttributeAltNameAttribute, AltName);

			if (!String.IsNullOrEmpty(DataTypeName))
				writer.WriteAttributeString(Constants.XmlTypeName, DataTypeName);
			
			// DataType and Direction are always written as enum names, for example "Int32" and
			// "Input".
			writer.WriteAttributeString(Constants.XmlType, DataType.ToString());

			// Size, Precision and Scale are written only when non-zero; a missing attribute leaves
			// the field at its default of 0 when read back.
			if (Size != 0)
				writer.WriteAttributeString(Constants.XmlSize, Size.ToString(CultureInfo.InvariantCulture));

			if (Precision != 0)
				writer.WriteAttributeString(Constants.XmlPrecision, Precision.ToString(CultureInfo.InvariantCulture));

			if (Scale != 0)
				writer.WriteAttributeString(Constants.XmlScale, Scale.ToString(CultureInfo.InvariantCulture));

			writer.WriteAttributeString(Constants.XmlDirection, Direction.ToString());

			if (!String.IsNullOrEmpty(Description))
				writer.WriteElementString(Constants.StringDescription, Description);
			if (!String.IsNullOrEmpty(UserData))
				writer.WriteElementString(Constants.StringUserData, UserData);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads object data from an XmlReader
		/// </summary>
		/// <param name="reader">An XmlReader to read data from</param>
		public override void ReadXMLNode(XmlReader reader)
		{
			while (reader.MoveToNextAttribute())
			{
				if (reader.Name == Constants.AttributeNameAttribute)
					Name = reader.Value;
				else if (reader.Name == Constants.AttributeAltNameAttribute)
					AltName = reader.Value;
				else if (reader.Name == Constants.XmlTypeName)
					DataTypeName = reader.Value;
				else if (reader.Name == Constants.XmlType)
					DataType = (DbType)Enum.Parse(typeof(DbType), reader.Value);
				else if (reader.Name == Constants.XmlSize)
					Size = Int32.Parse(reader.Value);
				else if (reader.Name == Constants.XmlPrecision)
					Precision = Int32.Parse(reader.Value);
				else if (reader.Name == Constants.XmlScale)
					Scale = Int32.Parse(reader.Value);
				else if (reader.Name == Constants.XmlDirection)
					Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), reader.Value, true);
			}

			reader.MoveToElement();
			
			// Child elements are read only for a non-self-closing element, and reading stops when
			// the depth returns to this element's level.
			if (!reader.IsEmptyElement)
			{
				var depth = reader.Depth;
				while (reader.Read() && (reader.Depth > depth))
				{
					if (reader.IsStartElement())
					{
						String localName = reader.LocalName;

						// Only description and user data children are recognised; any other child
						// element is skipped.
						if (localName == Constants.StringDescription)
							Description = reader.ReadString();
						else if (localName == Constants.StringUserData)
							UserData = reader.ReadString();
					}
				}
			}
		}
	}
}
