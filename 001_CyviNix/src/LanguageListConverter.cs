/*
 * Gives a string property a drop-down of the language names held in Localizer.Languages.
 */
using System.ComponentModel;
namespace CyviNix.SyveVio
{

class LanguageListConverter : StringConverter
{
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    /// <summary>
    /// Returning true limits the property to the listed values rather than free text.
    /// </summary>
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return true;
    }

    public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        return new TypeConverter.StandardValuesCollection(CyviNix.SyveVio.Helpers.Localizer.Languages);
    }
}
}
