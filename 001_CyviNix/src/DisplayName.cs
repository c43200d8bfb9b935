/*
 * Pairs a qualified SQL name with an alias flag that decides how the name prints as text.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal class DisplayName
{
    public SQLQualifiedName Name;
    public bool IsAliased;

    public DisplayName(SQLQualifiedName name, bool isAliased)
    {
        this.Name = name;
        this.IsAliased = isAliased;
    }

    /// <summary>
    /// Unaliased names use the name's own ToString; aliased ones print QualifiedName, then " (" and
    /// a localized string.
    /// </summary>
    public override string ToString()
    {   if (!IsAliased)
            return Name.ToString();
        else
            return Name.QualifiedName + " (" + Helpers.Localizer.GetString(StringResolver.Decode("", 62569), StringResolver.Decode("", 61063));
    }
}
}
