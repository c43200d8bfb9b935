/*
 * Link manipulation modes numbered 1 to 3; no member has the value 0.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum LinkManipulations
    {
        Allow = 1,
        Deny = 2,
        AllowJoinTypeChanging =3
    }
}
