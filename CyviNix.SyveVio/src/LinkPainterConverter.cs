/*
 * Converts link painters to and from friendly-name strings for property editing. A string becomes
 * a new painter created by LinkPainterRegistry, with the owning QueryBuilder taken from the
 * descriptor context. A painter becomes its friendly name, and the registry's names are offered as
 * standard values. The painter's own properties are exposed for expansion through TypeDescriptor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal class LinkPainterConverter : TypeConverter
{
	public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
	{
		if (sourceType == typeof(string))
			return true;
		return base.CanConvertFrom(context, sourceType);
	}

	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	{
		string friendlyName = value as string;
		if (friendlyName != null)
		{
			// With a null context, the painter is created with a null QueryBuilder.
			QueryBuilder queryBuilder = (context == null) ? null : ((QueryBuilder) context.Instance);
			return LinkPainterRegistry.CreateByFriendlyName(friendlyName, queryBuilder);
		}
		return base.ConvertFrom(context, culture, value);
	}

	public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
	{
		if (destinationType == typeof(string))
		{
			// Strings pass through unchanged; painter objects are turned into their friendly name.
			if (value.GetType() == typeof(string))
				return value;
			if (value.GetType().IsSubclassOf(typeof(LinkPainter)))
				return ((LinkPainter)value).GetFriendlyName();
		}
		return base.ConvertTo(context, culture, value, destinationType);
	}

	public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
	{
		return true;
	}

	public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	{
		return new StandardValuesCollection(LinkPainterRegistry.GetPaintersFriendlyNames());
	}

	public override bool GetPropertiesSupported(ITypeDescriptorContext context)
	{
		return true;
	}

	public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
	{
		// Lets the grid expand the painter to edit its own properties.
		return TypeDescriptor.GetProperties(value, attributes);
	}
}
}
